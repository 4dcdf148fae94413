/*
 * Talks to devices over UDP through a UDPSocket that filters loopback packets, wrapping text in
 * WSPacket frames. Only packets from Address count as the connected device: they set the
 * connection, refresh LastConnected and pass each line on as StringReceived. A RESPONSE line from
 * any sender raises onDeviceFound. Find sends FIND to the address getBroadcastAddress derives from
 * Address.
 */
using System;
using System.Collections.Generic;
using Extension.IP;
using WSMeter.Link.Packet;
using Network;
using System.Net;
using System.Linq;

namespace WSMeter.Link
{
  delegate void IPEventHandler(object sender, IPEventArgs e);

  class NetworkLink : Link
  {

    /// <summary>
    /// Refreshed by every packet from Address; Ping measures the silence from it.
    /// </summary>
    private System.DateTime LastConnected;
    private UDP mU;
    private IPAddress mAddress;
    public event IPEventHandler onDeviceFound = (o, e) => { };
    /// <summary>
    /// Senders that answered RESPONSE, each kept once.
    /// </summary>
    private List<IPAddress> mDevices = new List<IPAddress>();

    /// <summary>
    /// Binds port 5554 on the default interface; the other constructors pass Local and Remote on to
    /// UDPSocket.
    /// </summary>
    public NetworkLink()
    {
      mU = new UDPSocket(NetworkSelector.getDefaultInterface(), 5554);
      mU.FilterLoopback = true;
      mU.onPacketReceive += new UDPPacketEventHandler(mU_onPacketReceive);
    }

    public NetworkLink(int Local, int Remote)
    {
      mU = new UDPSocket(NetworkSelector.getDefaultInterface(), Local, Remote);
      mU.FilterLoopback = true;
      mU.onPacketReceive += new UDPPacketEventHandler(mU_onPacketReceive);
    }

    public NetworkLink(string IP, int Local, int Remote)
    {
      mU = new UDPSocket(NetworkSelector.getInterface(IP), Local, Remote);
      mU.FilterLoopback = true;
      mU.onPacketReceive += new UDPPacketEventHandler(mU_onPacketReceive);
    }

    public IPAddress Address
    {
      get
      {
        return mAddress;
      }
      set
      {
        mAddress = value;
      }
    }

    public void Find()
    {
      if (mAddress != null)
      {
        mU.Send(mAddress.getBroadcastAddress(), new WSPacket("FIND\n").getPacket());
      }
    }

    /// <summary>
    /// In Manual mode nothing is sent and the timeout is not checked. The check runs before
    /// sending, so a device last heard 5 s ago is marked disconnected now; its next reply connects
    /// it again.
    /// </summary>
    public void Ping()
    {
      if (Manual) return;

      if (IsConnected)
      {
        if ((DateTime.Now - LastConnected).TotalSeconds > 4)
        {
          IsConnected = false;
          FireDisconnected();
        }
      }

      Send("PING\n");
    }

    /// <summary>
    /// With no Address set, the text is dropped without error.
    /// </summary>
    public override void Send(string Value)
    {
      if (mAddress != null)
        mU.Send(mAddress, new WSPacket(Value).getPacket());
    }

    public void SendBroadcast(string Value)
    {
      if (mAddress != null)
        mU.Send(new WSPacket(Value).getPacket());
    }

    public void SendBroadcast(NetworkInterface I, string Value)
    {
      if (mAddress != null)
        mU.Send(I.Broadcast, new WSPacket(Value).getPacket());
    }

    private void mU_onPacketReceive(object sender, UDPPacketEventArgs E)
    {
      WSPacket wP = new WSPacket(E.Packet);
      // Trimming strips "\r" from "\r\n" endings, and blank lines become empty entries that are
      // skipped below.
      string[] List = wP.Text.Split('\n').Select(T => T.Trim()).ToArray();

      if (E.Sender.Equals(mAddress))
      {

        if (!IsConnected)
        {
          IsConnected = true;
          FireConnected();
        }

        LastConnected = DateTime.Now;

        foreach (String C in List)
        {
          if (C.Length == 0) continue;
          if (C == "RESPONSE")
          {
            onDeviceFound(this, new IPEventArgs(E.Sender));
            if (!mDevices.Contains(E.Sender)) mDevices.Add(E.Sender);
          }
          else
          {
            FireStringReceived(C);
          }
        }
      }
      else
      {
        foreach (String C in List)
        {
          if (C.Length == 0) continue;
          if (C == "RESPONSE")
          {
            onDeviceFound(this, new IPEventArgs(E.Sender));
            if (!mDevices.Contains(E.Sender)) mDevices.Add(E.Sender);
          }
        }
      }

    }

  }

  class IPEventArgs : EventArgs
  {
    public IPAddress IP;

    public IPEventArgs(IPAddress Address)
    {
      IP = Address;
    }

  }
}
