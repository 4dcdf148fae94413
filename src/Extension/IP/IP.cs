/*
 * Extension methods on IPv4 address bytes: a count of leading equal bits, which NetworkSelector
 * uses to pick the local address closest to a remote one, a packing of the bytes into one number,
 * and a last-octet broadcast address.
 */
using System.Net;

namespace Extension.IP
{
    public static class IP
    {
        //Get score of 'similarity' between two IP adresses. 
        public static int GetSimilarLength(this IPAddress A, IPAddress B)
        {
            byte[] Src = A.GetAddressBytes();
            byte[] Dst = B.GetAddressBytes();
            int Ret = 0;
            for (int i = 0; i < 4; i++)
            {
                int V = Src[i];
                int C = Dst[i];
                for (int k = 0; k < 8; k++)
                {
                    if ((C & (0x80 >> k)) != (V & (0x80 >> k)))
                    {
                        return Ret;
                    }
                    else Ret++;
                }
            }
            return Ret;
        }

        public static ulong getLong(this IPAddress A)
        {
            ulong Ret = 0;
            byte[] B = A.GetAddressBytes();
            for (int i = 0; i < B.Length; i++)
            {
                // Byte i is shifted by i*8 bits, so the first address byte lands in the lowest
                // bits.
                Ret = Ret | ((ulong)B[i] << i * 8);
            }
            return Ret;
        }

        public static IPAddress getBroadcastAddress(this IPAddress A)
        {
            byte[] Addr = A.GetAddressBytes();
            Addr[3] = 255;
            return new IPAddress(Addr);
        }
        
    }
}
