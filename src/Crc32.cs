using System;

namespace AtherisCustomerFWU
{
    /// <summary>
    /// Running CRC-32 (reflected polynomial 0xEDB88320, initial and final value 0xFFFFFFFF), as the
    /// DFU service of the mouse computes it over the bytes it holds.
    /// </summary>
    public class Crc32
    {
        private static readonly UInt32[] table = MakeTable();
        private UInt32 crc = 0xFFFFFFFF;

        private static UInt32[] MakeTable()
        {
            UInt32[] t = new UInt32[256];
            for (UInt32 n = 0; n < 256; n++)
            {
                UInt32 c = n;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                t[n] = c;
            }
            return t;
        }

        public void ResetCRC()
        {
            crc = 0xFFFFFFFF;
        }

        public void AddData(byte[] data)
        {
            AddData(data, 0, (uint)data.Length);
        }

        public void AddData(byte[] data, uint offset, uint count)
        {
            for (uint i = offset; i < offset + count; i++)
                crc = table[(crc ^ data[i]) & 0xFF] ^ (crc >> 8);
        }

        /// <summary>
        /// The CRC of everything added since the last reset; more data may still be added.
        /// </summary>
        public UInt32 FinishedValue
        {
            get { return crc ^ 0xFFFFFFFF; }
        }
    }
}
