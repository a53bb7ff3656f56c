using System;
using System.Runtime.InteropServices;

namespace Diagnosis
{
    /// <summary>
    /// A function block handed in by the host (AddFunctionBlock); the diagnosis shows the state of
    /// its symbol address and reports it back through FunctionBlockEvent.
    /// </summary>
    [ComVisible(true)]
    public struct FunctionBlockStruct
    {
        /// <summary>
        /// A block is listed once per BlockID.
        /// </summary>
        public Int32 BlockID;
        /// <summary>
        /// "NAME.VALUE", for example "EMU.2" (compact) or "EAE12.3" (modular).
        /// </summary>
        public String SymbolAddress;
        public String Description;
        /// <summary>
        /// State of the symbol address: 0 or 1, -1 = no value.
        /// </summary>
        public Int16 Value;
        public Int32 ConnectorCount;
    }
}
