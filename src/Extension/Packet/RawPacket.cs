using System.Text;

namespace Extension.Packet
{
    //Packet bytes with ANSI text: Windows code page 1251, as the device speaks it
    public class RawPacket
    {
        private static readonly Encoding ANSI = Encoding.GetEncoding(1251);
        private byte[] mData;

        public RawPacket(byte[] Raw)
        {
            mData = Raw;
        }

        public RawPacket(int Length)
        {
            mData = new byte[Length];
        }

        public long getLength()
        {
            return mData.Length;
        }

        public byte[] getPacket()
        {
            return mData;
        }

        public void WriteByte(int Offset, byte Value)
        {
            mData[Offset] = Value;
        }

        public void WriteANSIString(int Offset, string Text, int Length)
        {
            ANSI.GetBytes(Text, 0, Length, mData, Offset);
        }

        //Decodes the bytes of the range as they are, zero bytes included
        public string ReadANSIString(int Offset, int Length)
        {
            return ANSI.GetString(mData, Offset, Length);
        }
    }
}
