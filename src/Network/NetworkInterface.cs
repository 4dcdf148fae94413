/*
 * Holds one local address with its optional mask and name, and derives from them the IPv4
 * broadcast address and the text shown in lists such as NetworkComboBox.
 */
using System;
using System.Net;

namespace Network
{
    public class NetworkInterface
    {
        public IPAddress Address;
        public IPAddress Mask;
        public string Name;

        public IPAddress Broadcast
        {
            get
            {
                if (Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    byte[] Addr = Address.GetAddressBytes();
                    byte[] NetMask = Mask != null ? Mask.GetAddressBytes() : new byte[4];
                    for (int i = 0; i < 4; i++) Addr[i] |= Convert.ToByte(~NetMask[i] & 0xFF);
                    return new IPAddress(Addr);
                }
                else return null;

            }
        }

        public NetworkInterface(IPAddress A, string N)
        {
            Address = A;
            Name = N;
        }

        public NetworkInterface(IPAddress A, IPAddress M, string N)
        {
            Address = A;
            Mask = M;
            Name = N;
        }

        public override string ToString()
        {
            if (Address == null) return "Non-exists interface";
            // IPAddress.Any, which NetworkSelector uses for its automatic entry, is shown as
            // "Automatic".
            if (Address.Equals(IPAddress.Any)) return "Automatic"; 

            return Address.ToString();
        }
    }
}
