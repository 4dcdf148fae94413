/*
 * Drives the main window end to end: Station starts fMain in a folder of its own, and either a
 * Peer sending hand-written lines or the DeviceStub Device answers as the device. Checks read the
 * status label, title, input boxes and CSV folder, and WaitFor pumps window messages so updates
 * from the link can run.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DeviceStub;
using Xunit;

namespace WSMeter.Tests
{
  public class MainWindowTests
  {
    /// <summary>
    /// One whole measurement from STARTED to COMPLETED. 40x30x20 cm is 0.024 m³, and 0.024 × 167
    /// (the Device's default VOLWEIGHT) is 4.008.
    /// </summary>
    const string Measured = "STARTED\nLENGTH=40\nWIDTH=30\nHEIGHT=20\nVOLUME=0.024\nWEIGHT=5.2\nVOLWGHT=4.008\nBAR=4601234567890\nCOMPLETED\n";

    static string[] Inputs(Station S)
    {
      return S.Get<TextBox[]>("Inputs").Select(T => T.Text).ToArray();
    }

    [Fact]
    public void ConnectsWhileTheDeviceAnswersAndDropsAfterFourSilentSeconds()
    {
      using (Station S = new Station(null))
      using (Peer P = new Peer("127.0.0.1", S.RemotePort))
      {
        Assert.Equal("Статус: Не подключено", S.Status);
        P.Send(P.WaitFor("PING"), "PONG\n");
        Assert.True(Station.WaitFor(() => S.Status == "Статус: Готовность"));
        Assert.Equal("WSMeter - Подключено", S.Form.Text);

        S.Get<TextBox>("tBar").Text = "4601234567890";
        // Only the first PING got a PONG, so the status must fall back within 7 seconds, and the
        // drop also clears the barcode typed just before.
        Assert.True(Station.WaitFor(() => S.Status == "Статус: Не подключено", 7));
        Assert.Equal("WSMeter", S.Form.Text);
        Assert.Equal("", S.Get<TextBox>("tBar").Text);
      }
    }

    [Fact]
    public void BindsTheLinkToTheAddressGivenWithN()
    {
      using (Station S = new Station(null, "-n", "ip=127.0.0.2"))
      using (Peer P = new Peer("127.0.0.1", S.RemotePort))
      {
        IPEndPoint Program = P.WaitFor("PING");
        Assert.Equal(IPAddress.Parse("127.0.0.2"), Program.Address);
        P.Send(Program, "PONG\n");
        Assert.True(Station.WaitFor(() => S.Status == "Статус: Готовность"));
      }
    }

    [Fact]
    public void ArgumentsAreSwitchesWithValuesAndSubArguments()
    {
      // "lost" comes before any switch and is dropped. -p5554 is switch p with value 5554 and
      // takes the next two bare words as sub-arguments. A backslash also starts a switch, so \n
      // gives n with an empty value.
      var A = new ArgumentParser(new[] { "lost", "-p5554", "ip=127.0.0.2", "quiet", "\\n" }).Arguments;

      Assert.Equal(new[] { "p", "n" }, A.Select(X => X.Name));
      Assert.Equal(new[] { "5554", "" }, A.Select(X => X.Value));
      Assert.Equal(new[] { "ip", "quiet" }, A[0].Arguments.Select(X => X.Name));
      Assert.Equal(new[] { "127.0.0.2", "" }, A[0].Arguments.Select(X => X.Value));
      Assert.Empty(A[1].Arguments);
    }

    [Fact]
    public void MeasuresAParcelIntoEditableBoxes()
    {
      using (Station S = new Station(null))
      {
        new Device(S.RemotePort, new[] { "40x30x20:5.2:4601234567890" }, TextWriter.Null);
        Assert.True(Station.WaitFor(() => S.Status == "Статус: Готовность"));

        S.Click("bRegister");
        Assert.True(Station.WaitFor(() => S.Status == "Статус: Регистрация"));
        // The boxes in window order: the Device's numbers as sent, three empty boxes, then the
        // barcode.
        Assert.Equal(new[] { "40", "30", "20", "0.024", "5.2", "4.008", "", "", "", "4601234567890" }, Inputs(S));
        Assert.True(S.Get<TextBox>("tUser1").Enabled);
      }
    }

    [Fact]
    public void RegistersTheMeasuredParcelIntoACsvFile()
    {
      Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
      using (Station S = new Station(null))
      using (Peer P = new Peer("127.0.0.1", S.RemotePort))
      {
        IPEndPoint Program = P.Connect(S);
        S.Click("bRegister");
        Assert.NotNull(P.WaitFor("START"));
        P.Send(Program, Measured);
        Assert.True(Station.WaitFor(() => S.Status == "Статус: Регистрация"));

        S.Get<TextBox>("tUser1").Text = "A-1";
        // The weight is typed with a comma yet reaches the file as 5.30 under the invariant
        // culture, so a comma counts as a decimal separator.
        S.Get<TextBox>("tWeight").Text = "5,3";
        S.Click("bRegister");
        Assert.NotNull(P.WaitFor("READY"));
        Assert.Equal("Статус: Готовность", S.Status);
        Assert.All(Inputs(S), T => Assert.Equal("", T));
        string File = Directory.GetFiles(Path.Combine(S.Dir, "csv")).Single();
        // Row number 1, then numbers to two places (0.024 to 0.02, 4.008 to 4.01), then the
        // barcode and user fields in quotes, joined by semicolons.
        Assert.Equal("1;40.00;30.00;20.00;0.02;5.30;4.01;\"4601234567890\";\"A-1\";\"\";\"\"", System.IO.File.ReadAllText(File));
      }
    }

    [Fact]
    public void AutoSaveWritesOnCompletedAndIsReadyAgain()
    {
      using (Station S = new Station(C => C.AutoSave = true))
      using (Peer P = new Peer("127.0.0.1", S.RemotePort))
      {
        IPEndPoint Program = P.Connect(S);

        S.Click("bRegister");
        Assert.NotNull(P.WaitFor("START"));
        P.Send(Program, Measured);
        // With AutoSave, the COMPLETED line alone saves the row and sends READY, with no second
        // click.
        Assert.NotNull(P.WaitFor("READY"));
        Assert.Single(Directory.GetFiles(Path.Combine(S.Dir, "csv")));
        Assert.Equal("Статус: Готовность", S.Status);
      }
    }

    [Fact]
    public void ZeroesTheScaleAndErrorEndsOnlyTheZeroing()
    {
      using (Station S = new Station(null))
      using (Peer P = new Peer("127.0.0.1", S.RemotePort))
      {
        IPEndPoint Program = P.Connect(S);

        S.Click("bTare");
        Assert.NotNull(P.WaitFor("ZEROWEIGHT"));
        Assert.Equal("Статус: Калибровка", S.Status);
        P.Send(Program, "ZWSET\n");
        Assert.True(Station.WaitFor(() => S.Status == "Статус: Готовность"));

        S.Click("bTare");
        P.Send(Program, "ERROR\n");
        Assert.True(Station.WaitFor(() => S.Status == "Статус: Готовность"));

        S.Click("bRegister");
        P.Send(Program, Measured);
        Assert.True(Station.WaitFor(() => S.Status == "Статус: Регистрация"));
        // Unlike ERROR while zeroing, ERROR during registration leaves the status unchanged for at
        // least a second.
        P.Send(Program, "ERROR\n");
        Assert.False(Station.WaitFor(() => S.Status != "Статус: Регистрация", 1));
      }
    }
  }
}
