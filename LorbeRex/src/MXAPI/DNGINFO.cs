using System;
namespace MXAPI
{
    //number of DNGs per LP over a neighboring host,  SMX user setting
     public struct DNGINFO {
        /// <summary>
        /// Three Int16 fields laid out in sequence, six bytes in all.
        /// </summary>
        public Int16 LPT_Nr;
        public Int16 LPT_Adr;
        public Int16 DNG_Cnt;
    }
}
