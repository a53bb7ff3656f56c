/*
 * Holds the parsed elements of one block in the order they were added, sets flags on them in bulk
 * and prints them. SetStartTest changes only elements whose IsInput is true, while SetClosing
 * gives every element the same closing element.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LibSMXReport.Handler.Devices;

namespace LibSMXReport.Handler.PLC
{
    class PLCBlock
    {
        protected List<PLCElement> AWL;

        public PLCBlock() {
            AWL = new List<PLCElement>();
        }

        public void AddElement(PLCElement e) {
            AWL.Add(e);
        }

        public void SetStartTest(bool value)
        {
            foreach (PLCElement e in AWL)
            {
                if (e.IsInput())
                    e.StartTest = value;
            }
        }

        public void SetClosing(PLCElement closing)
        {
            foreach (PLCElement e in AWL)
            {
                e.Closing = closing;
            }
        }

        public override string ToString()
        {
            String s = "";
            foreach (PLCElement e in AWL)
            {
                // Each element's text is followed by a newline, and an empty block yields an empty
                // string.
                s = s + e.ToString() + "\n";
            }
            return s;
        }
    }
}
