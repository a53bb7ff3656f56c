/*
 * Evaluates an arithmetic, logical, comparison, bit or rounding expression built from child nodes.
 * AcceptNode stores the child named op as the operator and the first other child as the first
 * operand, and hands later children to the base, where Proceed reads them from Nodes as further
 * operands. Proceed evaluates the operator, maps its text to an Operation, then either transforms
 * the first operand alone or folds each further operand into it left to right. The result becomes
 * this node's Value before DoAccumulate; a missing first operand counts as zero.
 */
using System;
using System.Xml.Linq;
using Variant = LibSMXReport.Handler.Tools.Variant;

namespace LibSMXReport.Handler.Xml
{
    class NodeMath : Node
    {
    	/// <summary>
    	/// Operation codes that GetOperation derives from the operator's lowercase text; NONE
    	/// stands for unknown text and for having no operator at all.
    	/// </summary>
    	private enum Operation
    	{
    		NONE,
    		ADD,
    		SUB,
    		MUL,
    		DIV,
    		AND,
    		OR,
    		MOD,
    		GREATER,
    		EQUAL,
    		LESS,
    		GREATER_EQUAL,
    		LESS_EQUAL,
    		NOT_EQUAL,
    		INCREMENT,
    		DECREMENT,
    		NOT,
    		SHIFT_LEFT,
    		SHIFT_RIGHT,
    		BIT_COUNT,
    		BIT_TODEC,
    		BIT_STRING8,
    		BIT_STRING16,
    		BIT_BITFIELD,
    		POW,
    		FLOOR,
    		CEIL,
    		TRUNC,
    		ROUND,
    		HEX
    	}
    	
        /// <summary>
        /// Child named op; its evaluated text selects the operation.
        /// </summary>
        protected Node Operator;
        /// <summary>
        /// First non-op child, used as the left operand and as the running result of the fold.
        /// </summary>
        protected Node FirstOperand;

        public NodeMath(string name, Node parent)
            : base(name, parent)
        {
            FirstOperand = null;
        }

        /// <summary>
        /// Adds a fixed two steps to the count the base class gives.
        /// </summary>
        public override int GetSteps()
        {
            int i = 2;
            i += base.GetSteps();
            return i;
        }

        public override void Proceed()
        {
            Operation operation = Operation.NONE;
            Variant operand1 = null;
            Variant operand2 = null;

            // With a false condition, progress is still reported and Value keeps whatever it held
            // before.
            if( !GetCondition() )
            {
            	Tools.ReportProgress();
            	return;
            }

            // Value starts as the original value and is overwritten with the result at the end.
            Value = GetOriginalValue();

            if( Operator != null )
            {
	            Operator.Proceed();
	            // GetOperation reads the operator's value, so the operator has to be evaluated
	            // first.
	            operation = GetOperation();
            }

            if( FirstOperand != null )
            {
		        FirstOperand.Proceed();
		        operand1 = FirstOperand.GetValue();
            }
            
            // A missing or null first operand defaults to 0, so '++' with no operand yields 1.
            if( operand1 == null )
            {
            	operand1 = new Variant(0);
            }

            // Operator text that maps to no Operation gets one more check here: 'arccos' turns the
            // first operand into its arc cosine in degrees, e.g. 0.5 gives 60. Any other unknown
            // text leaves operand1 as it is and reaches the fold loop below, where no case
            // matches, so the further children are evaluated but change nothing.
            if( operation == Operation.NONE && Operator != null )
            {
	            switch( Operator.Value.ToText() )
	            {
	                case "arccos":
	                    operand1 = new Variant(Math.Acos(operand1.ToDouble())*(180/Math.PI)); 
	                    
	                    break;
	            }
                
            }
            // The branches from here to HEX act on operand1 alone and don't evaluate the children
            // in Nodes, apart from round2.
            if( operation == Operation.DECREMENT )
            {
            	operand1 = new Variant( operand1.ToLong()-1L );
            }
            else if( operation == Operation.INCREMENT )
            {
            	operand1 = new Variant( operand1.ToLong()+1L );
            }
            else if ( operation == Operation.NOT)
            {
                // NOT is logical for booleans and bitwise on a 64-bit integer otherwise, e.g. 5
                // becomes -6.
                if (operand1.IsBool())
                    operand1 = new Variant(!operand1.ToBool());
                else
                    operand1 = new Variant(~operand1.ToLong());
            }
            else if ( operation == Operation.BIT_COUNT )
            {
            	operand1 = new Variant( operand1.ToBitCount());
            }
            else if ( operation == Operation.BIT_TODEC )
            {
            	operand1 = new Variant( operand1.ToBitIndex() );
            }
            else if ( operation == Operation.BIT_STRING8 )
            {
            	operand1 =  new Variant( operand1.ToStringBitMask( 8 )  );
            }
            else if ( operation == Operation.BIT_STRING16 )
            {
            	operand1 =  new Variant( operand1.ToStringBitMask( 16 ) );
            }
            
            else if(operation == Operation.CEIL ){
            	operand1 = new Variant( Math.Ceiling(operand1.ToDouble()));
            }
            else if(operation == Operation.FLOOR){
            	operand1 = new Variant( Math.Floor(operand1.ToDouble()));
            }
            else if(operation == Operation.TRUNC){
            	operand1 = new Variant( Math.Truncate(operand1.ToDouble()));
            }
            else if(operation == Operation.ROUND){        
            	// Three operator texts all map to ROUND, so the exact text is checked again here
            	// to choose the variant.
            	if(Operator.Value.ToText() == "round2")
                {
          			// round2 rounds to the number of decimals given by each further child in turn,
          			// with halves away from zero, e.g. 1.25 with 1 gives 1.3.
          			foreach(Node node in Nodes){
          				node.Proceed();
          				operand2 = node.GetValue();
          				operand1 = new Variant(Math.Round(operand1.ToDouble(), operand2.ToInt(), MidpointRounding.AwayFromZero));
          			}
            	}
            	else if(Operator.Value.ToText() == "rounddown")
            	{
            		// rounddown takes the integer conversion and subtracts one when the value lies
            		// below it, so a conversion that lands above the value is pulled down by one.
            		int i = operand1.ToInt();
            		
            		if(operand1.ToDouble() < i)
            		{
            			operand1 = new Variant ( operand1.ToInt() - 1);
            		}
            		else
            		{
            			operand1 = new Variant ( operand1.ToInt());
            		}
            	}
            	else
            	{
            		// Plain round uses Math.Round's default round-half-to-even, e.g. 2.5 gives 2
            		// and 3.5 gives 4.
            		operand1 = new Variant( Math.Round (operand1.ToDouble()));
            	}
            }
            else if(operation == Operation.HEX)
            {
            	// HEX converts to a 64-bit integer and formats it as uppercase hexadecimal text,
            	// e.g. 255 gives FF.
            	operand1 = new Variant( operand1.ToLong().ToString("X"));
            }
            
            else
            {
            	// Binary operations fold every further child into operand1 from left to right,
            	// e.g. operator - with operands 10, 3 and 2 gives (10-3)-2 = 5.
            	foreach( Node nodes in Nodes )
            	{
            		nodes.Proceed();
            		operand2 = nodes.GetValue();
            		
            		switch( operation ) 
            		{
            		    // ADD and SUB go through double and always build a double Variant, whereas
            		    // MUL, DIV and MOD use the Variant operators directly.
            		    case Operation.ADD:
            		        operand1 = new Variant( operand1.ToDouble() + operand2.ToDouble() );
            		        break;
						case Operation.SUB:
            		        operand1 = new Variant( operand1.ToDouble() - operand2.ToDouble() );
							break;
						case Operation.MUL:
            		        operand1 = operand1 * operand2;
							break;
							
						case Operation.DIV:
            		        operand1 = operand1 / operand2;
							break;
							
						case Operation.MOD:
            		        operand1 = operand1 % operand2;
							break;
							
						// Booleans are turned into integers first, so AND and OR work bitwise even
						// on mixed boolean and numeric inputs.
						case Operation.AND:
							if ( operand1.IsBool())
								operand1 = new Variant( operand1.BoolToInt());
                            if (operand2.IsBool())
                                operand2 = new Variant(operand2.BoolToInt());
            		        operand1 = operand1 & operand2;
							break;
						case Operation.OR:
							if ( operand1.IsBool())
								operand1 = new Variant( operand1.BoolToInt());
                            if (operand2.IsBool())
                                operand2 = new Variant(operand2.BoolToInt());
            		        operand1 = operand1 | operand2;
							break;
						// Comparisons replace operand1 with a boolean, so a third operand is
						// compared against that boolean, e.g. a < b < c compares (a < b) with c.
						case Operation.EQUAL:
							operand1 = new Variant(operand1 == operand2);
							break;
						case Operation.NOT_EQUAL:
							operand1 = new Variant(operand1 != operand2);
							break;
						case Operation.GREATER:
							operand1 = new Variant(operand1 > operand2);
							break;
						case Operation.GREATER_EQUAL:
							operand1 = new Variant(operand1 >= operand2);
							break;
						case Operation.LESS:
							operand1 = new Variant(operand1 < operand2);
							break;
						case Operation.LESS_EQUAL:
							operand1 = new Variant(operand1 <= operand2);
							break;
						// Shifts and POW leave operand1 unchanged when the operand is not numeric.
						case Operation.SHIFT_LEFT:
							if ( operand2.IsNumeric())
							{
								int i = operand2.ToInt();
            		        	operand1 <<= i;
							}
							break;
							
						case Operation.SHIFT_RIGHT:
							if ( operand2.IsNumeric())
							{
								int i = operand2.ToInt();
            		        	operand1 >>= i;
							}
							break;
							
						case Operation.POW:
							if ( operand2.IsNumeric())
							{
								double i = operand2.ToDouble();
            		        	operand1 = new Variant( Math.Pow( operand1.ToDouble(), i ) );
							}
							break;
							
						// Treats operand1 as a byte number and operand2 as a bit within it, e.g. 3
						// and 5 give 3*8+5 = 29.
						case Operation.BIT_BITFIELD:
						    {
						        operand1 = new Variant( operand1.ToInt() * 8 + operand2.ToInt());
						        break;
						    }
            		}
            	}
            }
            // The result is stored and accumulated only on this path, not when the condition is
            // false.
            Value = operand1;
            DoAccumulate();
            Tools.ReportProgress();
        }

        /// <summary>
        /// Maps the operator's lowercase text to an Operation. Several spellings share one code,
        /// e.g. '/' and 'div', '&amp;' and 'and', '^' and 'pow', while round, round2 and rounddown
        /// all give ROUND; unknown text yields NONE.
        /// </summary>
        private Operation GetOperation()
        {
            Operation operation = Operation.NONE;
            if ( Operator != null)
                switch (Operator.GetValue().ToTextLower())
                {
                    case "+":
                        operation = Operation.ADD;
                        break;
                    case "-":
                        operation = Operation.SUB;
                        break;
                    case "*":
                        operation = Operation.MUL;
                        break;
                    case "/":
                        operation = Operation.DIV;
                        break;
                    case "div":
                        operation = Operation.DIV;
                        break;
                    case "and":
                        operation = Operation.AND;
                        break;
                    case "&":
                        operation = Operation.AND;
                        break;
                    case "or":
                        operation = Operation.OR;
                        break;
                    case "mod":
                        operation = Operation.MOD;
                        break;
                    case "==":
                        operation = Operation.EQUAL;
                        break;
                    case "!=":
                        operation = Operation.NOT_EQUAL;
                        break;
                    case ">":
                        operation = Operation.GREATER;
                        break;
                    case "<":
                        operation = Operation.LESS;
                        break;
                    case ">=":
                        operation = Operation.GREATER_EQUAL;
                        break;
                    case "<=":
                        operation = Operation.LESS_EQUAL;
                        break;
                    case "++":
                        operation = Operation.INCREMENT;
                        break;
                    case "--":
                        operation = Operation.DECREMENT;
                        break;
                    case "not":
                        operation = Operation.NOT;
                        break;
                    case "<<":
                        operation = Operation.SHIFT_LEFT;
                        break;
                    case ">>":
                        operation = Operation.SHIFT_RIGHT;
                        break;
                    case "#":
                        operation = Operation.BIT_COUNT;
                        break;
                    case "bit":
                        operation = Operation.BIT_TODEC;
                        break;
                    case "bstr8":
                        operation = Operation.BIT_STRING8;
                        break;
                    case "bstr16":
                        operation = Operation.BIT_STRING16;
                        break;
                    case "bbfield":
                        operation = Operation.BIT_BITFIELD;
                        break;
                    case "pow":
                        operation = Operation.POW;
                        break;
                    case "^":
                        operation = Operation.POW;
                        break;
                    case "floor":
                        operation = Operation.FLOOR;
                        break;
                    case "ceil":
                        operation = Operation.CEIL;
                        break;
                    case "trunc":
                        operation = Operation.TRUNC;
                        break;
                    case "round":
                        operation = Operation.ROUND;
                        break;    
                   case "round2":
                        operation = Operation.ROUND;
                        break;                   
                   case "rounddown":
                        operation = Operation.ROUND;
                        break;
                   case "hex":
                        operation = Operation.HEX;
                        break;
                    default:
                        operation = Operation.NONE;
                        break;
                }
            return operation;
        }

        /// <summary>
        /// A child named op always becomes the operator, replacing an earlier one; only the first
        /// non-op child becomes FirstOperand, and every later one is handed to the base class.
        /// </summary>
        protected override bool AcceptNode(string name, Node n)
        {
            if (name.Equals("op"))
            {
                Operator = n;
                return true;
            }
            else if (FirstOperand == null)
            {
                FirstOperand = n;
                return true;
            }
            return base.AcceptNode(name, n);
        }

        /// <summary>
        /// Prints the operator, the first operand, then each node in Nodes, between tags indented
        /// by GetDepth tabs.
        /// </summary>
        public override string ToString()
        {
            string ret;
            string preTabs = new string('\t', GetDepth());
            ret = preTabs + "<" + ClassName + ">\n";
            if (Operator != null)
                ret += Operator.ToString() + "\n";
            if (FirstOperand != null)
                ret += FirstOperand.ToString() + "\n";

            foreach (Node node in Nodes)
                ret += node.ToString() + "\n";
            ret += preTabs + "</" + ClassName + ">";
            return ret;
        }

        /// <summary>
        /// Appends the operator and first operand with their current values to the base trace;
        /// further operands are not listed here.
        /// </summary>
        public override string Trace()
        {
            string ret = "";
            string preTabs = new string('\t', GetDepth());
            ret = base.Trace();
            if (Operator != null)
                ret += preTabs + Operator.ClassName + " (" + Operator.GetValue().ToText() + ")\n";
            if (FirstOperand != null)
                ret += preTabs + FirstOperand.ClassName + " (" + FirstOperand.GetValue().ToText() + ")\n";

            return ret;
        }

    }
}
