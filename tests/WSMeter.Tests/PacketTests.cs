/*
 * Checks that WSPacket writes a Cyrillic line as one 1251 byte per character plus a closing zero,
 * and reads it back whole.
 */
using WSMeter.Link.Packet;
using Xunit;

namespace WSMeter.Tests
{
  public class PacketTests
  {
    [Fact]
    public void RussianLineSurvivesTheRoundTrip()
    {
      byte[] Raw = new WSPacket("NOTSTARTED=Нет посылки\n").getPacket();

      Assert.Equal(24, Raw.Length);
      Assert.Equal(0xCD, Raw[11]);
      Assert.Equal(0, Raw[23]);
      Assert.Equal("NOTSTARTED=Нет посылки\n\0", new WSPacket(Raw).Text);
    }
  }
}
