// Stand-in for the measuring device (a dimensioner with scale and label printer) that WSMeter
// talks to over UDP. It is not the device: it answers the program's lines from memory and measures
// the parcels given on its command line, so that the program can be run and tested on this machine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceStub
{
  public class Device
  {
    static readonly Encoding ANSI = Encoding.GetEncoding(1251);
    static readonly string[] Names = { "TBLLENGTH", "TBLWIDTH", "TBLHEIGHT", "SCLTARE", "SCLMUL", "VOLWEIGHT", "KX", "KY", "KZ" };

    public Dictionary<string, string> Settings = new Dictionary<string, string>();
    Queue<string> mParcels;
    UdpClient mU;
    TextWriter mLog;

    /// <summary>
    /// Listens on Port of all local addresses. A parcel is LxWxH:WEIGHT:BARCODE (cm, kg).
    /// </summary>
    public Device(int Port, IEnumerable<string> Parcels, TextWriter Log)
    {
      string[] Values = { "1200", "800", "1000", "0", "1", "167", "1", "1", "1" };
      for (int I = 0; I < Names.Length; I++) Settings[Names[I]] = Values[I];
      mParcels = new Queue<string>(Parcels);
      mLog = Log;
      mU = new UdpClient(new IPEndPoint(IPAddress.Any, Port));
      new Thread(Run) { IsBackground = true }.Start();
    }

    /// <summary>
    /// A packet is code page 1251 text and one zero byte; its lines are answered in one packet to
    /// the sender.
    /// </summary>
    void Run()
    {
      while (true)
      {
        IPEndPoint Sender = null;
        byte[] Data = mU.Receive(ref Sender);
        StringBuilder Reply = new StringBuilder();
        foreach (string Line in ANSI.GetString(Data).TrimEnd('\0').Split('\n').Select(T => T.Trim()).Where(T => T.Length > 0))
        {
          mLog.WriteLine("<< " + Line);
          foreach (string A in Answer(Line))
          {
            mLog.WriteLine(">> " + A);
            Reply.Append(A + "\n");
          }
        }
        if (Reply.Length == 0) continue;
        byte[] Packet = ANSI.GetBytes(Reply.Append('\0').ToString());
        mU.Send(Packet, Packet.Length, Sender);
      }
    }

    IEnumerable<string> Answer(string Line)
    {
      int I = Line.IndexOf('=');
      string Name = I > 0 ? Line.Substring(0, I) : Line;
      switch (Name)
      {
        case "PING": return new[] { "PONG" };
        case "FIND": return new[] { "RESPONSE" };
        case "ZEROWEIGHT": return new[] { "ZWSET" };
        case "ID": return new[] { Line };
        case "VERSION": return new[] { "VERSION=DeviceStub 1.0" };
        case "START": return Measure();
        case "SETTINGS": return Names.Select(N => N + "=" + Settings[N]).Concat(new[] { "PRINTER" });
      }
      if (I > 0 && (Settings.ContainsKey(Name) || Name.StartsWith("PR."))) Settings[Name] = Line.Substring(I + 1);
      return new string[0];
    }

    IEnumerable<string> Measure()
    {
      if (mParcels.Count == 0) return new[] { "NOTSTARTED=Нет посылки на столе" };

      string[] Parcel = mParcels.Dequeue().Split(':');
      double[] Size = Parcel[0].Split('x').Select(Number).ToArray();
      double Volume = Size[0] * Size[1] * Size[2] / 1000000;
      return new[] {
        "STARTED",
        "LENGTH=" + Text(Size[0]),
        "WIDTH=" + Text(Size[1]),
        "HEIGHT=" + Text(Size[2]),
        "VOLUME=" + Text(Volume),
        "WEIGHT=" + Text(Number(Parcel[1])),
        "VOLWGHT=" + Text(Volume * Number(Settings["VOLWEIGHT"])),
        "BAR=" + Parcel[2],
        "COMPLETED" };
    }

    static double Number(string Value)
    {
      double Ret;
      return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out Ret) ? Ret : 0;
    }

    static string Text(double Value)
    {
      return Value.ToString("0.######", CultureInfo.InvariantCulture);
    }
  }

  static class Program
  {
    /// <summary>
    /// DeviceStub.exe [PORT [PARCEL ...]]: PORT defaults to 5554.
    /// </summary>
    static void Main(string[] args)
    {
      int Port = args.Length > 0 ? int.Parse(args[0]) : 5554;
      new Device(Port, args.Skip(1), Console.Out);
      Console.WriteLine("Stand-in for the measuring device on UDP port {0}", Port);
      Thread.Sleep(Timeout.Infinite);
    }
  }
}
