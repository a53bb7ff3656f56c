// Stand-in for the managed wrapper of the Matrix dongle driver (MXAPI.Matrix, normally shipped
// with the dongle's driver library). No dongle driver is available here, so this stand-in never
// finds a dongle: every search and count reports none, and no data is ever read.
using System;

namespace MXAPI
{
    public static class Matrix
    {
        /// <summary>
        /// Initialises the driver. Returns 0: no driver present.
        /// </summary>
        public static int Init_MatrixAPI()
        {
            return 0;
        }

        /// <summary>
        /// Searches the ports for a dongle. Returns the port, or 0 when none is found (always).
        /// </summary>
        public static short Dongle_Find()
        {
            return 0;
        }

        /// <summary>
        /// Number of dongles on the given port: 0.
        /// </summary>
        public static short Dongle_Count(short port)
        {
            return 0;
        }

        /// <summary>
        /// Reads count words of user data from dongle dngNr on port. Without a dongle nothing is
        /// written to data and the result is a negative error code.
        /// </summary>
        public static short Dongle_ReadData(int userCode, ref int data, int count, short dngNr, short port)
        {
            return -1;
        }
    }
}
