using System;
using System.Windows.Forms;
using System.Net.Sockets;

namespace LorbeRex.Tools
{
    // struct for the definition of alarm messages
    public struct StructOfAlarms
    {
        /// <summary>
        /// One alarm text per language: ENG for English, DEU for German.
        /// </summary>
        public String ENG;
        public String DEU;
    }

}
