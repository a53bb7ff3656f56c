/*
 * Alarm node whose children each register a pair of texts in a static table shared by all
 * NodeAlarm instances, keyed by the child's name minus its first character.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using LorbeRex.Tools;

namespace LorbeRex.Tools
{
	class NodeAlarm : Node
{
	public StructOfAlarms structofalarms = new StructOfAlarms();
   
    //deutsch und englisch
	public static Dictionary<String,StructOfAlarms> ListOfAlarms = 
                new Dictionary<string, StructOfAlarms>();

	public NodeAlarm(string name, Node parent) : base(name, parent) {}

	/// <summary>
	/// The parsed text is captured before the condition check. Each child proceeds, and its first
	/// two children supply the DEU and ENG texts; a child "a12" registers under "12". Value becomes
	/// the text plus an empty string.
	/// </summary>
	public override void Proceed()
	{

        Variant value = GetOriginalValue();
		string [] sSimpsonValues = new string[] {"",""};
        
		if(!value.IsNull())	sSimpsonValues[0] = value.ToText();
		
		//Alarm nicht ausgewählt, oder dazugehörige XMLAttribute und 
		//TestDependencies entsprechen nicht
		if(!(GetCondition()))
		{
			return;
		}
		foreach(Node m in Nodes)
		{
			m.Proceed();
			if(m.Nodes[0].Value != null && m.Nodes[1].Value != null)
				FillListOfAlarms(m.ClassName.Remove(0,1), m.Nodes[0].Value.ToText(), m.Nodes[1].Value.ToText()); 
		}		
		
		Value = new Variant(sSimpsonValues);
		
		DoAccumulate();
	}

	/// <summary>
	/// Only the first entry for an id is stored; later ones are ignored.
	/// </summary>
	private void FillListOfAlarms(string id, string deu, string eng)
	{
		if(!ListOfAlarms.ContainsKey(id))
		{
			structofalarms.DEU = deu;
			structofalarms.ENG = eng;
			ListOfAlarms.Add(id,structofalarms); 
		}			
	}
}
}
