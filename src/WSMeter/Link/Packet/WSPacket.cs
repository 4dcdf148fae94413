/*
 * Frames text as a packet one byte longer than the text, with a zero byte after the characters;
 * "PING\n" takes six bytes.
 */
using System;
using Network;
using Extension.Packet;

namespace WSMeter.Link.Packet
{
  class WSPacket : RawPacket
  {

    public WSPacket(byte[] Raw) : base(Raw) { }

    public WSPacket(String Text) : base(Text.Length + 1)
    {
      WriteANSIString(0, Text, Text.Length);
      WriteByte(Text.Length, (byte)0);
    }

    public string Text
    {
      get
      {
        return ReadANSIString(0, (int)getLength());
      }
    }

  }

}
