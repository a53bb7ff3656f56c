/*
 * Declares lookups by number or string index and loading, appending and filling from int arrays.
 */
namespace LibSMXReport.Handler.PLC.EADef
{
    interface EADef
    {
        int Get(uint index);
        int Get(string index);

        void Deserialize(ref int[] eadef);

        void Append(ref int[] eadef);

        void Fill(ref int[] eadef);
    }
}
