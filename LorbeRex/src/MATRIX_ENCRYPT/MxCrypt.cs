namespace MATRIX_ENCRYPT
{
    public class MxCrypt
    {
        public MxCrypt()
        {
        }

        /// <summary>
        /// Encrypts Data[0..1] in place with Key[0..3] over 32 rounds; uint arithmetic wraps modulo
        /// 2^32.
        /// </summary>
        public static void MxApp_Encrypt(uint[] Data, uint[] Key)
        {
            /* data is 64 bits, pass it in in 32bit chunks. "k" is a 128b key, pass the key in in 32bit chunks. */
            uint sum = 0;
            uint delta = 0x9e3779b9;
            uint n = 32;  /* rounds */

            while (n-- != 0)
            {
                Data[0] += (((Data[1] << 4) ^ (Data[1] >> 5)) + Data[1]) ^ (sum + Key[sum & 3]);
                sum += delta;
                Data[1] += (((Data[0] << 4) ^ (Data[0] >> 5)) + Data[0]) ^ (sum + Key[(sum >> 11) & 3]);
            }

            /* data is now encrypted */
        }

        public static void MxApp_Decrypt(uint[] Data, uint[] Key)
        {
            // 0xC6EF3720 = 32 × 0x9E3779B9 mod 2^32, the sum left after encryption.
            uint sum = 0xC6EF3720;
            uint delta = 0x9e3779b9;
            uint n = 32; /* rounds */

            while (n-- != 0)
            {
                // The steps run in reverse order to encryption: Data[1] first, then sum, then
                // Data[0].
                Data[1] -= (((Data[0] << 4) ^ (Data[0] >> 5)) + Data[0]) ^ (sum + Key[((sum >> 11) & 3)]);
                sum -= delta;
                Data[0] -= (((Data[1] << 4) ^ (Data[1] >> 5)) + Data[1]) ^ (sum + Key[(sum & 3)]);
            }
            /* data is now decrypted */
        }

    }
}
