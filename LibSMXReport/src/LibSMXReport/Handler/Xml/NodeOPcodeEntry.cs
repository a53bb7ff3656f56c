/*
 * Builds one PLC address-offset descriptor from named child nodes and registers it in the shared
 * PLCAdressesTOC2 table under the integer value of the address child. Proceed chooses the
 * descriptor kind from which children are present: split gives a split pair of names, device gives
 * an input or output variant chosen by the special child's direction, and otherwise a plain offset
 * with a dynamic flag. A semicolon in the name without split turns it into an array entry. Proceed
 * reads the children's Value without evaluating them first, and only the first entry for an
 * address is kept.
 */
using System;

namespace LibSMXReport.Handler.Xml
{
	class NodeOPcodeEntry: Node
	{
		/// <summary>
		/// Children captured by AcceptNode by element name; Type is counted, printed and traced but
		/// plays no part in Proceed.
		/// </summary>
		protected Node Name;
		protected Node Address;
		protected Node Special;
		protected Node Offset;
		protected Node Type;
		protected Node Split;
		protected Node Device;
		protected Node Dynamic;
		
        public NodeOPcodeEntry(string name, Node parent)
            : base(name, parent)
        {
        	
        }

        /// <summary>
        /// One step for this node plus each present child's own step count.
        /// </summary>
        public override int GetSteps()
        {
            int i = 1;
            if (Name != null)
                i += Name.GetSteps();
            if (Address != null)
                i += Address.GetSteps();
            if (Special != null)
                i += Special.GetSteps();
            if (Offset != null)
                i += Offset.GetSteps();            
            if ( Type != null)
                i += Type.GetSteps();
            if( Split != null)
            	i += Split.GetSteps();
            if( Device != null)
            	i += Device.GetSteps();
            if( Dynamic != null)
            	i += Dynamic.GetSteps();
            return i;
        }

        public override void Proceed()
        {
        	
        	// A false condition reports progress and registers nothing.
        	if( !GetCondition() )
        	{
        		Tools.ReportProgress();
        		return;
        	}
        	
        	LibSMXReport.Handler.PLC.PLCDictionary.IO_TYPE io_type = LibSMXReport.Handler.PLC.PLCDictionary.IO_TYPE.IO_NONE;
        	LibSMXReport.Handler.PLC.PLCDictionary.PLCAddressOffset ad = null;
        	
        	int offset = 0;
        	int device = 0;
        	int split = 0;
        	
        	
        	// Both name and address are required; without them nothing is registered, though
        	// progress is still reported.
        	if( Name != null && Address != null ){
        		
        		// Special text other than input, output or bidirectional leaves io_type at
        		// IO_NONE, and the match is case-sensitive.
        		if(Special !=null)
        		{
	        		switch( Special.Value.ToText() ){
	        			case "input":
	        				io_type = LibSMXReport.Handler.PLC.PLCDictionary.IO_TYPE.IO_INPUT;
	        				break;
	        			case "output":
	        				io_type = LibSMXReport.Handler.PLC.PLCDictionary.IO_TYPE.IO_OUTPUT;
	        				break;
	        			case "bidirectional":
	        				io_type = LibSMXReport.Handler.PLC.PLCDictionary.IO_TYPE.IO_BIDIRECTIONAL;
	        				break;
        			}
        		}
        		// Offset defaults to 0 when absent.
        		if( Offset != null){
        			offset = Offset.Value.ToInt();
        		}
        		if(Split != null)
        			
        		{
        			// Split expects the name as two parts separated by ';', e.g. 'A;B' gives A and
        			// B for the split descriptor.
        			string[] name = new string[2];
        			
        			split = Split.Value.ToInt();
        			if( Name.Value.ToText().Contains(";"))
        			{
	        			name = Name.Value.ToText().Split(';');
        			}
        			ad = new LibSMXReport.Handler.PLC.PLCDictionary.PLCAddressOffsetSplit(name[0],name[1],offset,split);
        		}
        		else
        			
        		{
	        		if( Device != null){
	        			device = Device.Value.ToInt();
	        			// Bidirectional entries use the input descriptor with io_type passed
	        			// through; with IO_NONE no descriptor is created here, so ad stays null.
	        			switch(io_type)
	        			{
		        			case LibSMXReport.Handler.PLC.PLCDictionary.IO_TYPE.IO_INPUT:
		        				 ad = new LibSMXReport.Handler.PLC.PLCDictionary.PLCAddressOffsetInput(Name.Value.ToText(),offset,device,io_type);
		        				 break;
		        			case LibSMXReport.Handler.PLC.PLCDictionary.IO_TYPE.IO_OUTPUT:
		        				ad = new LibSMXReport.Handler.PLC.PLCDictionary.PLCAddressOffsetOutput(Name.Value.ToText(),offset,device);
		        				break;
		        			case LibSMXReport.Handler.PLC.PLCDictionary.IO_TYPE.IO_BIDIRECTIONAL:
		        				 ad = new LibSMXReport.Handler.PLC.PLCDictionary.PLCAddressOffsetInput(Name.Value.ToText(),offset,device,io_type);
		        				 break;
	        			}
	        		}
	        		else
	        		{
	        			// Dynamic counts as set only for the exact lowercase text 'true'.
	        			if( Dynamic != null && Dynamic.Value.ToText() == "true")
	        				ad = new LibSMXReport.Handler.PLC.PLCDictionary.PLCAddressOffset(Name.Value.ToText(),offset,io_type, true);
	        			else
	        				ad = new LibSMXReport.Handler.PLC.PLCDictionary.PLCAddressOffset(Name.Value.ToText(),offset,io_type, false);
	        		}
        		
        		}
        		
        		
        		
        	// Without split, this replaces whatever descriptor was built above with an array
        	// descriptor that carries the full name and io_type.
        	if ( Name.Value.ToText().Contains(";") && Split == null ) // arrayの場合
        		{
        			ad = new LibSMXReport.Handler.PLC.PLCDictionary.PLCAddressOffsetArray(Name.Value.ToText(), io_type);
		        	// The first descriptor registered for an address wins; later entries with the
		        	// same address are dropped.
		        	if( !LibSMXReport.Handler.PLC.PLCDictionary.PLCAdressesTOC2.ContainsKey(Address.Value.ToInt()))
		        		LibSMXReport.Handler.PLC.PLCDictionary.PLCAdressesTOC2.Add(Address.Value.ToInt(),ad);
        		}
        		else
        		{
		        	if( !LibSMXReport.Handler.PLC.PLCDictionary.PLCAdressesTOC2.ContainsKey(Address.Value.ToInt()))
		        		LibSMXReport.Handler.PLC.PLCDictionary.PLCAdressesTOC2.Add(Address.Value.ToInt(),ad);
        		}
        	}
        	Tools.ReportProgress();
        }
		
        /// <summary>
        /// Each recognised element name fills its field, and a repeat replaces the earlier child;
        /// other names go to the base.
        /// </summary>
        protected override bool AcceptNode(string name, Node n)
        {
            if( name.Equals("name"))
            {
                Name = n;
                return true;
            }
            else if( name.Equals("address"))
            {
                Address = n;
                return true;
            }
            else if( name.Equals("special"))
            {
                Special= n;
            	return true;
            }
            else if( name.Equals("offset"))
            {
                Offset= n;
            	return true;
            }
            else if( name.Equals("type"))
            {
                Type= n;
            	return true;
            }
            else if( name.Equals("split"))
            {
                Split= n;
            	return true;
            }
            else if( name.Equals("device"))
            {
                Device= n;
            	return true;
            }
            else if( name.Equals("dynamic"))
            {
                Dynamic= n;
            	return true;
            }
            return base.AcceptNode(name, n);
        }

        public override string ToString()
        {
            string ret;
            string preTabs = new string('\t', GetDepth());
            ret = preTabs + "<" + ClassName + ">\n";
            if (Name != null)
                ret += Name.ToString() + "\n";
            if (Address != null)
                ret += Address.ToString() + "\n";
            if (Special!= null)
                ret += Special.ToString() + "\n";
            if (Offset != null)
                ret += Offset.ToString() + "\n";
            if ( Type != null)
                ret += Type .ToString()+ "\n";
            if ( Split != null)
            	ret += Split.ToString() + "\n";
            if ( Device != null)
            	ret += Device.ToString() + "\n";
            if ( Dynamic != null)
            	ret += Dynamic.ToString() + "\n";
            
            ret += preTabs + "</" + ClassName + ">";
            return ret;
        }

        /// <summary>
        /// Lists each present child with its current value; the order here puts offset before
        /// special, unlike ToString.
        /// </summary>
        public override string Trace()
        {
            string ret = "";
            string preTabs = new string('\t', GetDepth());
            ret = base.Trace();
            if (Name != null)
                ret += preTabs + Name.ClassName + " (" + Name.GetValue().ToText() + ")\n";
            if (Address != null)
                ret += preTabs + Address.ClassName + " (" + Address.GetValue().ToText() + ")\n";
            if (Offset != null)
                ret += preTabs + Offset.ClassName + " (" + Offset.GetValue().ToText() + ")\n";
            if (Special!= null)
                ret += preTabs + Special .ClassName+ " (" + Special.GetValue().ToText() + ")\n";
            if ( Type != null)
                ret += preTabs + Type .ClassName+ " (" + Type.GetValue().ToText() + ")\n";
            if ( Split != null)
                ret += preTabs + Split .ClassName+ " (" + Split.GetValue().ToText() + ")\n";
            if ( Device != null)
                ret += preTabs + Device .ClassName+ " (" + Device.GetValue().ToText() + ")\n";
            if ( Dynamic != null)
                ret += preTabs + Dynamic.ClassName+ " (" + Dynamic.GetValue().ToText() + ")\n";

            return ret;
        }
	}
}
