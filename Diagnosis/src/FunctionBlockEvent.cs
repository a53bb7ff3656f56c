using System.Runtime.InteropServices;

namespace Diagnosis
{
    /// <summary>
    /// Listener the host hands in with BlockValueAddListener.
    /// </summary>
    [ComVisible(true)]
    public interface FunctionBlockEvent
    {
        /// <summary>
        /// New value of a listed block (Value -1 when the value is gone or the block is removed).
        /// </summary>
        void OnValueReceive(FunctionBlockStruct FB);
        /// <summary>
        /// A block was chosen by double-click or Enter in the grid.
        /// </summary>
        void OnSelectBlock(FunctionBlockStruct FB);
    }
}
