using System;
using System.Net.Sockets;
using System.Net;

namespace Network
{
    /// <summary>
    /// Signature for handlers of incoming UDP packets on a UDPSocket.
    /// </summary>
    public delegate void UDPPacketEventHandler(object sender, UDPPacketEventArgs e);

    public class UDPPacketEventArgs
    {
        public IPAddress Sender;
        public byte[] Packet;

        public UDPPacketEventArgs(IPAddress A, byte[] D)
        {
            Sender = A;
            Packet = D;
        }
    }

    /// <summary>
    /// Keeps the bound interface and the default remote port and raises onPacketReceive for each
    /// accepted packet.
    /// </summary>
    public abstract class UDP
    {
        private NetworkInterface mI;
        protected int mPort;

        public event UDPPacketEventHandler onPacketReceive;

        /// <summary>
        /// On by default, so packets whose sender equals the bound address are dropped. With
        /// IPAddress.Any bound, no sender matches and nothing is filtered.
        /// </summary>
        private bool mFilterLocal = true;
        public UDP(NetworkInterface I, int Port)
        {
            mI = I;
            mPort = Port;
        }

        //Get the IP the UDP object is bound to
        public IPAddress getIP()
        {
            return mI.Address;
        }

        //Rebinds UDP object to different IP. Allow controlling listening and sending network
        public void Rebind(NetworkInterface I)
        {
            // The same address is a no-op; the bound port and the remote port stay as they are.
            if (mI.Address.Equals(I.Address)) return;
            // mI changes only after the new bind succeeds, so a failed rebind leaves the old
            // interface reported.
            RebindInternal(I, mPort);
            mI = I;
        }

        public bool FilterLoopback
        {
            get
            {
                return mFilterLocal;
            }
            set
            {
                mFilterLocal = value;
            }
        }

        protected void fireOnPacket(IPAddress A, byte[] Data)
        {
            // Runs on the receive callback's thread, not the UI thread; handlers must marshal to
            // touch controls.
            if (mFilterLocal && mI.Address.Equals(A)) return;
            if (onPacketReceive != null) onPacketReceive(this, new UDPPacketEventArgs(A, Data));
        }

        protected abstract void RebindInternal(NetworkInterface I, int Port);

        //All UDP-classes have to implement methods to transmit UDP packets
        public abstract void Send(IPEndPoint EP, byte[] Packet);
        public abstract void Send(IPAddress IP, byte[] Packet);
        public abstract void Send(IPAddress IP, byte[] Packet, int Port);
        public abstract void Send(byte[] Packet);
    }

    //This class sends and receives broadcast UDP packets
    public class UDPSocket : UDP
    {
        private class UdpState
        {
            public IPEndPoint e;
            public UdpClient u;
            public bool StopRequest;

            public UdpState(IPEndPoint E, UdpClient C)
            {
                e = E;
                u = C;
            }
        }
        private UdpState mState;
        private UdpClient mUDP;
        IPEndPoint mBroadcast;

        //Bind to specific IP address on a separate local port
        public UDPSocket(NetworkInterface I, int BindPort, int Port) : base(I, Port)
        {
            byte[] Addr = I.Address.GetAddressBytes();
            byte[] NetMask = I.Mask != null ? I.Mask.GetAddressBytes() : new byte[4];
            for (int i = 0; i < 4; i++) Addr[i] |= Convert.ToByte(~NetMask[i] & 0xFF);
            // Broadcasts go to the remote Port, while the socket itself is bound to BindPort.
            mBroadcast = new IPEndPoint(new IPAddress(Addr), Port);

            BindClient(I.Address, BindPort);
        }

        //Bind to specific IP, also receive local broadcasts
        public UDPSocket(NetworkInterface I, int Port) : base(I, Port)
        {
            byte[] Addr = I.Address.GetAddressBytes();
            byte[] NetMask = I.Mask != null ? I.Mask.GetAddressBytes() : new byte[4];
            for (int i = 0; i < 4; i++) Addr[i] |= Convert.ToByte(~NetMask[i] & 0xFF);
            mBroadcast = new IPEndPoint(new IPAddress(Addr), Port);

            BindClient(I.Address, Port);
        }

        private void BindClient(IPAddress A, int Port)
        {
            IPEndPoint EP = new IPEndPoint(A, Port);
            UdpClient U = new UdpClient();
            // Port sharing is required because a rebind opens a new client on the same port while
            // the old one is still open.
            U.ExclusiveAddressUse = false;
            // Needed before sending to the subnet broadcast address.
            U.EnableBroadcast = true;
            U.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            try
            {
                U.Client.Bind(EP);
            }
            catch
            {
                U.Close();
                throw;
            }
            // mState always points to the newest client; older states only keep their StopRequest
            // flag.
            mState = new UdpState(EP, U);
            U.BeginReceive(new AsyncCallback(DataReceived), mState);
            mUDP = U;
        }

        //Send UDP packet to specific IP
        public override void Send(IPEndPoint EP, byte[] Packet)
        {
            mUDP.Send(Packet, Packet.Length, EP);
        }

        //Sent packet on specific network via port
        public override void Send(IPAddress IP, byte[] Packet)
        {
            mUDP.Send(Packet, Packet.Length, new IPEndPoint(IP, mPort));
        }

        //Sent packed new IP
        public override void Send(IPAddress IP, byte[] Packet, int Port)
        {
            mUDP.Send(Packet, Packet.Length, new IPEndPoint(IP, Port));
        }

        //Sent packed to broadcast
        public override void Send(byte[] Packet)
        {
            mUDP.Send(Packet, Packet.Length, mBroadcast);
        }

        protected override void RebindInternal(NetworkInterface I, int Port)
        {
            UdpState Old = mState;
            // The new client keeps the local port of the old one, which is BindPort when the
            // socket was built with one; broadcasts go to the new network on the remote Port.
            BindClient(I.Address, ((IPEndPoint)mUDP.Client.LocalEndPoint).Port);
            mBroadcast = new IPEndPoint(I.Broadcast, Port);
            if (Old != null)
            {
                // The old client is closed once the new one is bound; its pending receive ends.
                Old.StopRequest = true;
                Old.u.Close();
            }
        }

        //UDP-packet received
        private void DataReceived(IAsyncResult R)
        {
            UdpState S = R.AsyncState as UdpState;
            byte[] Ret = null;
            try
            {
                if (S.u != null)
                {
                    // EndReceive overwrites S.e with the sender's endpoint.
                    Ret = S.u.EndReceive(R, ref S.e);
                    if (S.StopRequest)
                    {
                        S.u.Close();
                        return;
                    }
                    else
                    {
                        //Start listening next packet
                        S.u.BeginReceive(new AsyncCallback(DataReceived), S);
                        //Send the packet to packet processor
                        if (Ret != null) fireOnPacket(S.e.Address, Ret);
                    }
                }
            }
            catch (ObjectDisposedException)
            {

            } 
            catch (Exception)
            {
                // A socket error ends only this receive; a client that is still in use listens on.
                if (!S.StopRequest) S.u.BeginReceive(new AsyncCallback(DataReceived), S);
            }
        }

    }
}
