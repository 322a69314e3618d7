// Stand-in for the Windows Runtime buffer types the app calls (Windows.Storage.Streams,
// Windows.Security.Cryptography, Windows.Foundation), over plain byte arrays.
using System;
using System.Collections.Generic;

namespace Windows.Foundation
{
    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);
}

namespace Windows.Storage.Streams
{
    /// <summary>
    /// Empty here, whereas the Windows IBuffer has Capacity and Length properties.
    /// </summary>
    public interface IBuffer
    {
    }

    class ByteBuffer : IBuffer
    {
        public readonly byte[] Bytes;

        public ByteBuffer(byte[] bytes)
        {
            Bytes = bytes;
        }
    }

    public class DataWriter
    {
        private List<byte> bytes = new List<byte>();

        public void WriteByte(byte value)
        {
            bytes.Add(value);
        }

        public void WriteBytes(byte[] value)
        {
            bytes.AddRange(value);
        }

        /// <summary>
        /// Hands over what was written and leaves the writer empty.
        /// </summary>
        public IBuffer DetachBuffer()
        {
            IBuffer buffer = new ByteBuffer(bytes.ToArray());
            bytes.Clear();
            return buffer;
        }
    }

    public class DataReader
    {
        private byte[] bytes;
        private int position;

        public static DataReader FromBuffer(IBuffer buffer)
        {
            return new DataReader { bytes = ((ByteBuffer)buffer).Bytes };
        }

        public void ReadBytes(byte[] value)
        {
            Array.Copy(bytes, position, value, 0, value.Length);
            position += value.Length;
        }
    }
}

namespace Windows.Security.Cryptography
{
    using Windows.Storage.Streams;

    public static class CryptographicBuffer
    {
        public static void CopyToByteArray(IBuffer buffer, out byte[] value)
        {
            value = (byte[])((ByteBuffer)buffer).Bytes.Clone();
        }
    }
}
