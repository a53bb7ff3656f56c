/*
 * Repeats its ordinary children once for each index from the start value up to, but not including,
 * the end value, and counts the finished passes in LoopCount. Start, end, increment and classid
 * children are claimed into fields by AcceptNode. AccumulateMember combines member values found up
 * the parent chain with LoopCount times an increment taken from the increment node.
 */
using LibSMXReport.Handler.Tools;

namespace LibSMXReport.Handler.Xml
{
    class NodeLoop : Node
    {
		protected Node Start = null, End = null, Increment = null, ClassID = null;
        /// <summary>
        /// Index is the current pass value and LoopCount the number of passes done in the last run;
        /// both persist after Proceed returns and feed Trace and AccumulateMember.
        /// </summary>
        protected int Index, LoopCount;
        protected bool debug;

        public NodeLoop(string name, Node parent) : base(name, parent)
        {
            Index = 0;
            LoopCount = 0;
        }

        /// <summary>
        /// Runs End to read its value and multiplies base.GetSteps() by it. Example: a start node
        /// of 1 step, an end node of 1 step with value 3, no increment and base steps 4 give 1 + 1
        /// + 1 + 12 = 15.
        /// </summary>
        public override int GetSteps()
        {
            // Nodes are wrapper functions : +1
            int ret = 1;
            int value = 1;
            if (Start != null)
            {
                ret += Start.GetSteps();
            }
            if (End != null)
            {
                ret += End.GetSteps();
                End.Proceed();
                value = End.GetValue().ToInt();
            }

            if (Increment != null)
            {
                ret += Increment.GetSteps();
            }

            return ret + value * base.GetSteps();
        }

		public override void Proceed()
		{
            if (!GetCondition())
            {
                Tools.ReportProgress();
                return;
            }

			Variant attribute = GetAttribute("debug");
            // debug is only set to true here; a false attribute leaves any earlier value.
            if (attribute != null && attribute.ToBool())
			{
				debug = attribute.ToBool();
			}

            int s, e;
            // Both start and end are required; otherwise no pass runs and LoopCount keeps its
            // previous value.
            if (Start != null && End != null)
            {
                Start.Proceed();
                End.Proceed();
                s = Start.GetValue().ToInt();
                e = End.GetValue().ToInt();

                if (Increment != null)
                    Increment.Proceed();

                LoopCount = 0;
                // The index rises by 1 whatever the increment node holds, since that node is only
                // evaluated. With start 2 and end 5 the children run three times and LoopCount
                // ends at 3; an end of start or less gives zero passes.
                for (Index = s; Index < e; Index++)
                {
                    foreach (Node n in Nodes)
                    {
                        n.Proceed();
                    }
                    LoopCount++;
                }
            }

            Tools.ReportProgress();
        }

		public override long AccumulateMember(string name, int level)
		{
			Node member = null;
			// Accumulate value of found member. Depth of parent nodes decreases by recursion up the parent path.
			long ret = 0, increment = 1; // Loop increment: use Start and End counter

            // Step 1: Member found, add value to accumulated sum. If member
            // found on same node as counter (0) then its value is retrieved
            // already centrally. Otherwise it is either parent or child node
            // value which requires intermediate proceed(). 
            if (GetDepth() < level-1)
            {
			    member = FindMember(name);
            }
			if (member != null)
			{
                ret += member.Value.ToLong();
			}

			// Accumulate parent nodes too
			if (Parent != null)
			{
				// Adds whatever the parent's AccumulateMember returns for the same name and level.
				ret += Parent.AccumulateMember(name, level);
			}

			// Step 2: increment value, defaults to 1
			if (Increment != null)
			{
				member = Increment.GetMember(name);
				if (member != null)
				{
                    increment = member.GetValue().ToLong();
				}
			}

			// Step 2.1: add loop count times increment
			ret += LoopCount * increment;

			// Example: LoopCount 4 with an increment member of 2 adds 8 to the sum; without that
			// member it adds 4.
			return ret;
		}

		protected override bool AcceptNode(string name, Node n)
		{
            if (name.Equals("start"))
            {
                Start = n;
                return true;
            }
            if (name.Equals("end"))
            {
                End = n;
                return true;
            }
            if (name.Equals("increment"))
            {
                Increment = n;
                return true;
            }
            if (name.Equals("classid"))
            {
                ClassID = n;
                return true;
            }
            return base.AcceptNode(name, n);
		}

		public override string ToString()
		{
			string ret;
			string indent = new string('\t', GetDepth());

			// Trace
			ret = indent + "<" + ClassName + ">" + "\n";
			if (Start != null)
				ret += Start.ToString() + "\n";
			if (End != null)
				ret += End.ToString() + "\n";
			if (Increment != null)
				ret += Increment.ToString() + "\n";
			foreach (Node n in Nodes)
				ret += n.ToString() + "\n";
			ret += indent + "</" + ClassName + ">";

			return ret;
		}

		/// <summary>
		/// Also shows Index and LoopCount from the last run.
		/// </summary>
		public override string Trace()
		{
			string ret = "";
			string indent = new string('\t', GetDepth());

			// Trace
			ret = base.Trace();
			if (Start != null)
				ret += indent + Start.ClassName + " (" + Start.GetValue().ToText() + ")\n";
			if (End != null)
				ret += indent + End.ClassName + " (" + End.GetValue().ToText() + ")\n";
			ret += indent + "Index (" + Index.ToString() + ")\n";
			ret += indent + "LoopCount (" + LoopCount.ToString() + ")\n";

			return ret;
		}
    }
}
