/*
 * Runs NetworkLink and UDPSocket over real UDP sockets on loopback addresses, with Peer sockets
 * playing the device or another sender. The tests check which sender the link takes as its device,
 * how it trims and routes lines, when it drops a stale connection, and where a rebound socket
 * listens and broadcasts; packets land on other threads, so each check polls with Station.WaitFor.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Extension.IP;
using Network;
using WSMeter.Link;
using WSMeter.Output;
using Xunit;

namespace WSMeter.Tests
{
  public class LinkTests
  {
    [Fact]
    public void OnlyTheDeviceAddressConnectsWhileAnySenderMayRespond()
    {
      int Local = Station.FreePort();
      NetworkLink L = new NetworkLink(Local, Station.FreePort());
      L.Address = IPAddress.Loopback;
      List<string> Lines = new List<string>();
      List<IPAddress> Found = new List<IPAddress>();
      L.StringReceived += (s, e) => Lines.Add(e.Text);
      L.onDeviceFound += (s, e) => Found.Add(e.IP);
      IPEndPoint Target = new IPEndPoint(IPAddress.Loopback, Local);

      using (Peer Other = new Peer("127.0.0.3", 0))
      using (Peer Device = new Peer("127.0.0.1", 0))
      {
        Other.Send(Target, "LENGTH=1\nRESPONSE\n");
        Assert.True(Station.WaitFor(() => Found.Count == 1));
        Assert.Equal(IPAddress.Parse("127.0.0.3"), Found[0]);
        Assert.False(L.IsConnected);

        // The spaces around LENGTH=40 and the blank line show that lines arrive trimmed and empty
        // ones are dropped, and RESPONSE goes only to onDeviceFound.
        Device.Send(Target, " LENGTH=40 \n\nRESPONSE\n");
        Assert.True(Station.WaitFor(() => Found.Count == 2));
        Assert.True(L.IsConnected);
        Assert.Contains("LENGTH=40", Lines);
        Assert.DoesNotContain("LENGTH=1", Lines);
        Assert.DoesNotContain("RESPONSE", Lines);
        Assert.DoesNotContain("", Lines);
      }
    }

    [Fact]
    public void StaleLinkIsDroppedBeforeThePingThatReconnectsIt()
    {
      int Local = Station.FreePort(), Remote = Station.FreePort();
      NetworkLink L = new NetworkLink(Local, Remote);
      L.Address = IPAddress.Loopback;

      using (Peer Device = new Peer("127.0.0.1", Remote))
      {
        Device.Send(new IPEndPoint(IPAddress.Loopback, Local), "PONG\n");
        Assert.True(Station.WaitFor(() => L.IsConnected));
        // Moving the private LastConnected five seconds back makes the link stale at once; this
        // reflection breaks if that field is renamed.
        typeof(NetworkLink).GetField("LastConnected", BindingFlags.NonPublic | BindingFlags.Instance)
          .SetValue(L, DateTime.Now.AddSeconds(-5));
        bool? PingWaiting = null;
        // Assert.False fails on null, so Disconnected must run inside Ping; after its 100 ms
        // pause, an empty device socket shows the drop came before the PING.
        L.Disconnected += (s, e) =>
        {
          Thread.Sleep(100);
          PingWaiting = Device.U.Available > 0;
        };

        L.Ping();

        Assert.False(PingWaiting);
        Assert.NotNull(Device.WaitFor("PING"));
      }
    }

    [Fact]
    public void RebindKeepsTheBindPortAndBroadcastsOnTheNewNetwork()
    {
      int BindPort = Station.FreePort(), Port = Station.FreePort();
      IPAddress Mask = IPAddress.Parse("255.255.255.0"), Next = IPAddress.Parse("127.0.1.1");
      UDPSocket U = new UDPSocket(new NetworkInterface(IPAddress.Loopback, Mask, "lo"), BindPort, Port);
      int Received = 0;
      U.onPacketReceive += (s, e) => Interlocked.Increment(ref Received);

      U.Rebind(new NetworkInterface(Next, Mask, "lo"));

      using (Peer Other = new Peer("127.0.1.255", Port))
      {
        Other.Send(new IPEndPoint(Next, BindPort), "PONG\n");
        Assert.True(Station.WaitFor(() => Received == 1));
        U.Send(Encoding.ASCII.GetBytes("FIND\n\0"));
        Assert.NotNull(Other.WaitFor("FIND"));
      }
    }

    [Fact]
    public void SimilarLengthCountsOnlyTheLeadingBitsTheAddressesShare()
    {
      // 127 is 01111111 and 126 is 01111110 in binary: the first seven bits match and the eighth
      // differs, which gives 7.
      Assert.Equal(7, IPAddress.Parse("127.0.0.1").GetSimilarLength(IPAddress.Parse("126.0.0.1")));
    }

    [Fact]
    public void CsvLineIsEmptyWithoutCells()
    {
      Assert.Equal("", new CSV().GetLine());
    }
  }
}
