/*
 * Holds a list of integers parsed from a comma-separated value, so "3,7" gives 3 and 7. It also
 * holds an optional ValueResult built from a node's "condition" attribute, and Condition stays
 * null when that attribute is absent.
 */
using LibSMXReport.Handler.Tools;
using System;
using System.Collections.Generic;

namespace LibSMXReport.Handler.OffsetTable
{
    class Dependency
    {
        public List<int> Value { get; set; }
        public ValueResult Condition { get; set; }

        public Dependency(Variant values)
        {
            Value = new List<int>();
            ReadVariant(values);
            Condition = null;
        }

        public Dependency(NodeOffsetBase node)
        {
            Value = new List<int>();
            ReadVariant(node.GetValue());
            Variant cond = node.GetAttribute("condition");
            if (cond != null)
            {
                Condition = new ValueResult(cond);
            }
            else
                Condition = null;
        }

        /// <summary>
        /// A null variant leaves Value empty. Otherwise each comma-separated part is converted with
        /// ToInt and added in order.
        /// </summary>
        private void ReadVariant(Variant values)
        {
            if (values == null)
                return;
            Variant[] v = values.Split(',');
            foreach (Variant si in v)
            {
                Value.Add(si.ToInt());
            }
        }
    }
}
