/*
 * Lists the machine's IPv4 unicast addresses as NetworkInterface objects, optionally preceded by
 * an automatic entry bound to IPAddress.Any. It also offers lookups on that list: the local
 * address that shares the longest leading bit run with a remote one, and a search by address text.
 * Each lookup enumerates the adapters again.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace Network
{
    //Class helping find network interfaces
    public static class NetworkSelector
    {
        public static List<NetworkInterface> getInterfaces(bool AddAuto)
        {
            List<NetworkInterface> Ret = new List<NetworkInterface>();
            if (AddAuto)
                Ret.Add(new NetworkInterface(IPAddress.Any, IPAddress.Any, "Автоматически"));

            foreach (System.Net.NetworkInformation.NetworkInterface I in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation A in I.GetIPProperties().UnicastAddresses)
                {
                    if (A.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        Ret.Add(new NetworkInterface(A.Address, A.IPv4Mask, I.Name));
                    }
                }
            }
            return Ret;
        }

        public static List<NetworkInterface> getInterfaces()
        {
            return getInterfaces(true);
        }

        public static IPAddress getMyIPFromNet(IPAddress Remote)
        {
            List<NetworkInterface> Local = getInterfaces();
            // Starting from 0 and IPAddress.Any means that a remote address sharing no leading bit
            // with any entry yields Any.
            int MaxScore = 0;
            IPAddress Ret = IPAddress.Any;
            foreach (NetworkInterface I in Local)
            {
                int Score = Extension.IP.IP.GetSimilarLength(Remote, I.Address);
                if (Score > MaxScore)
                {
                    MaxScore = Score;
                    Ret = I.Address;
                }
            }
            return Ret;
        }

        public static NetworkInterface getDefaultInterface()
        {
            return new NetworkInterface(IPAddress.Any, "Автоматически");
        }

        public static NetworkInterface getInterface(string IP)
        {
            if (HasSuchInterface(IP))
            {
                foreach (NetworkInterface N in getInterfaces()) if (N.Address.ToString().CompareTo(IP) == 0) return N;
            }
            // An unknown address gets a NetworkInterface named by its own text and with no mask;
            // IPAddress.Parse throws on text that is not an address.
            return new NetworkInterface(IPAddress.Parse(IP), IP);
        }

        public static bool HasSuchInterface(string IP)
        {
            foreach (NetworkInterface N in getInterfaces()) if (N.Address.ToString().CompareTo(IP) == 0) return true;
            return false;
        }
    }
}
