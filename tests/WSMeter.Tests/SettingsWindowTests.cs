/*
 * Exercises the settings dialog through Station.Settings, which runs each body inside the dialog's
 * own message loop. The tests cover save and cancel, device search, reading the device, the
 * password lock on service controls, service commands, the manual console and label templates,
 * plus helpers for parameter lines, label commands and XML files. Controls are reached by their
 * private field names.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Windows.Forms;
using DeviceStub;
using Extension.Parameter;
using WSMeter.LabelConfig;
using WSMeter.Link;
using Xunit;

namespace WSMeter.Tests
{
  public class SettingsWindowTests
  {
    // The test's own password; its hash goes into the test's own config.xml only.
    const string Password = "test-only-password";

    static string HashOf(string Text)
    {
      // Lowercase hex MD5 of the UTF-8 text set between two fixed strings. It must match the
      // program's own check, or Unlock never enables anything.
      return string.Concat(MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes("Measure" + Text + "Brivodor")).Select(B => B.ToString("x2")));
    }

    static T Get<T>(fSettings F, string Name)
    {
      return Station.Field<T>(F, Name);
    }

    /// <summary>
    /// Shows the button's tab first, as a user does: a button on a hidden tab takes no click.
    /// </summary>
    static void Press(fSettings F, string Button)
    {
      Button B = Get<Button>(F, Button);
      // Only the parent and the grandparent are checked, so this covers a button on a tab page or
      // in a box on one.
      if (B.Parent is TabPage) Get<TabControl>(F, "tPages").SelectedTab = (TabPage)B.Parent;
      if (B.Parent.Parent is TabPage) Get<TabControl>(F, "tPages").SelectedTab = (TabPage)B.Parent.Parent;
      B.PerformClick();
    }

    static void Unlock(fSettings F, string Text)
    {
      Get<TextBox>(F, "tPassword").Text = Text;
      Press(F, "bUnlock");
    }

    /// <summary>
    /// Controls that only a correct password enables; the unlock tests check them all together.
    /// </summary>
    static string[] Locked = { "gbService", "gbScaleCal", "gbVolume", "gbTable", "gbUZMul", "gbLabelParams", "bSaveCalData", "ckManual" };

    [Fact]
    public void SaveWritesConfigAndTheMainWindowFollowsWhileCancelChangesNothing()
    {
      using (Station S = new Station(null))
      {
        S.Settings(F =>
        {
          Get<TextBox>(F, "tUser1").Text = "Заказ";
          Get<TextBox>(F, "tCSVDir").Text = "out/";
          Get<TextBox>(F, "tDevIP").Text = "127.0.0.5";
          Get<CheckBox>(F, "ckAutosave").Checked = true;
          Press(F, "bSave");
        });
        Assert.Equal("Заказ:", S.Get<Label>("lUser1").Text);
        // The link takes the saved device address at once, without a restart.
        Assert.Equal(IPAddress.Parse("127.0.0.5"), S.Get<NetworkLink>("NL").Address);
        Config Saved = Config.Load();
        Assert.Equal(new object[] { "Заказ", "out/", "127.0.0.5", true }, new object[] { Saved.User1, Saved.CSVDir, Saved.DeviceIP, Saved.AutoSave });

        // Cancel leaves the label, the window's config and config.xml as they were saved.
        S.Settings(F =>
        {
          Get<TextBox>(F, "tUser1").Text = "Другое";
          Press(F, "bCancel");
        });
        Assert.Equal("Заказ:", S.Get<Label>("lUser1").Text);
        Assert.Equal("Заказ", S.C.User1);
        Assert.Equal("Заказ", Config.Load().User1);

        // For a truncated config.xml, Load gives User1 Art.nr instead of throwing; Save then
        // rewrites the file from the window's config.
        File.WriteAllText("config.xml", "<Config><User1>Заказ");
        Assert.Equal("Art.nr", Config.Load().User1);
        S.C.Save();
        Assert.Equal("Заказ", Config.Load().User1);
      }
    }

    [Fact]
    public void FindFillsTheAddressOfTheFirstDeviceThatResponds()
    {
      using (Station S = new Station(C => C.DeviceIP = "127.0.0.9"))
      {
        new Device(S.RemotePort, new string[0], TextWriter.Null);
        S.Settings(F =>
        {
          Network.Control.NetworkComboBox Networks = Get<Network.Control.NetworkComboBox>(F, "cbNetwork");
          Networks.SelectedItem = Networks.Items.Cast<Network.NetworkInterface>().First(N => IPAddress.IsLoopback(N.Address));
          Press(F, "bFind");
          Assert.True(Station.WaitFor(() => Get<TextBox>(F, "tDevIP").Text == "127.0.0.1"));
        });
      }
    }

    [Fact]
    public void OpeningWhileConnectedReadsTheDevice()
    {
      using (Station S = new Station(null))
      {
        new Device(S.RemotePort, new string[0], TextWriter.Null);
        Assert.True(Station.WaitFor(() => S.Status == "Статус: Готовность"));
        // With no label templates left, handling the PRINTER line must leave cbLabel empty.
        Directory.Delete("Labels", true);
        S.Settings(F =>
        {
          Assert.True(Station.WaitFor(() => Get<Label>(F, "lVersion").Text == "Версия устройства: DeviceStub 1.0"));
          string[] Boxes = { "tLength", "tWidth", "tHeight", "tTare", "tMultiply", "tVolWeight", "tKX", "tKY", "tKZ" };
          // The Device's default settings, one box each, in the order SETTINGS lists them.
          Assert.Equal(new[] { "1200", "800", "1000", "0", "1", "167", "1", "1", "1" }, Boxes.Select(N => Get<TextBox>(F, N).Text));
          // Mono drops what a BeginInvoke'd handler throws, so InitLabel, which the PRINTER line
          // ran, is called here again where a throw shows.
          typeof(fSettings).GetMethod("InitLabel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(F, null);
          Assert.Empty(Get<ComboBox>(F, "cbLabel").Items);
        });
      }
    }

    [Fact]
    public void ServiceUnlocksOnlyWithThePasswordOfTheConfigHash()
    {
      using (Station S = new Station(C => C.Hash = HashOf(Password)))
      {
        new Device(S.RemotePort, new string[0], TextWriter.Null);
        Assert.True(Station.WaitFor(() => S.Status == "Статус: Готовность"));
        S.Settings(F =>
        {
          // The one template copied into Labels becomes the one item once the device's answers are
          // handled.
          Assert.True(Station.WaitFor(() => Get<ComboBox>(F, "cbLabel").Items.Count == 1));
          Unlock(F, "wrong");
          Assert.All(Locked, N => Assert.False(Get<Control>(F, N).Enabled));
          Unlock(F, Password);
          Assert.All(Locked, N => Assert.True(Get<Control>(F, N).Enabled));
          Unlock(F, "wrong");
          Assert.All(Locked, N => Assert.False(Get<Control>(F, N).Enabled));
        });
      }
    }

    [Fact]
    public void ServiceButtonsSendTheirCommandsBehindTheUnlock()
    {
      using (Station S = new Station(C => C.Hash = HashOf(Password)))
      using (Peer P = new Peer("127.0.0.1", S.RemotePort))
      {
        P.Connect(S);
        S.Settings(F =>
        {
          Press(F, "bZeroTable");
          // While locked, the button sends nothing within a second.
          Assert.Null(P.WaitFor("ZEROTABLE", 1));

          Unlock(F, Password);
          Press(F, "bZeroTable");
          Assert.NotNull(P.WaitFor("ZEROTABLE"));
          Press(F, "bSwitchService");
          Assert.NotNull(P.WaitFor("SERVICE"));
          Get<TextBox>(F, "tLength").Text = "1300";
          Press(F, "bSaveCalData");
          Assert.NotNull(P.WaitFor("SAVE"));
          // The saved packet carries all nine values (the edited 1300, and ? for the others, since
          // this Peer never answered SETTINGS), then SAVE and the zero byte.
          Assert.Equal("TBLLENGTH=1300\nTBLWIDTH=?\nTBLHEIGHT=?\nSCLTARE=?\nSCLMUL=?\nVOLWEIGHT=?\nKX=?\nKY=?\nKZ=?\nSAVE\n\0", P.Last);
        });
      }
    }

    [Fact]
    public void ManualConsolePausesPingsAndParsingAndShowsTheAnswers()
    {
      using (Station S = new Station(C => C.Hash = HashOf(Password)))
      using (Peer P = new Peer("127.0.0.1", S.RemotePort))
      {
        IPEndPoint Program = P.Connect(S);
        S.Settings(F =>
        {
          Unlock(F, Password);
          Get<TabControl>(F, "tPages").SelectedTab = Get<TabPage>(F, "tConsole");
          Get<CheckBox>(F, "ckManual").Checked = true;
          // No packet holds this line, so the call only discards packets for 0.6 s; the next wait
          // then sees only pings sent after manual mode began.
          P.WaitFor("(drain what came before)", 0.6);
          Assert.Null(P.WaitFor("PING", 1.5));

          Get<TextBox>(F, "tSend").Text = "SETTINGS";
          // Enter in tSend sends its text; the handler is invoked directly with a carriage return.
          typeof(fSettings).GetMethod("tSend_KeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(F, new object[] { null, new KeyPressEventArgs('\r') });
          Assert.NotNull(P.WaitFor("SETTINGS"));
          P.Send(Program, "TBLLENGTH=1200\nLENGTH=40\n");
          Assert.True(Station.WaitFor(() => Get<RichTextBox>(F, "rtConsole").Text.Contains("LENGTH=40")));
          Assert.Contains("TBLLENGTH=1200", Get<RichTextBox>(F, "rtConsole").Text);
          // The console shows the answers, but neither window parses them: the dialog's box keeps
          // ? and the main box stays empty.
          Assert.Equal("?", Get<TextBox>(F, "tLength").Text);
          Assert.Equal("", S.Get<TextBox>("tLength").Text);
        });
      }
    }

    [Fact]
    public void LabelTemplateGoesToThePrinter()
    {
      using (Station S = new Station(C => C.Hash = HashOf(Password)))
      {
        Device D = new Device(S.RemotePort, new string[0], TextWriter.Null);
        Assert.True(Station.WaitFor(() => S.Status == "Статус: Готовность"));
        S.Settings(F =>
        {
          Assert.True(Station.WaitFor(() => Get<ComboBox>(F, "cbLabel").Text == "58x78 mm"));
          Unlock(F, Password);
          Press(F, "bSendLabel");
          Assert.True(Station.WaitFor(() => Get<Label>(F, "lLabelStatus").Text == "Параметры записаны"));
          Assert.Equal(Color.Green, Get<Label>(F, "lLabelStatus").ForeColor);
          // The Device keeps any PR. setting it is sent, so this shows the template's BARSIZE line
          // arrived.
          Assert.Equal("3", D.Settings["PR.BARSIZE"]);
        });
      }
    }

    [Fact]
    public void ParameterSplitsAtTheFirstEqualsSign()
    {
      // The name ends at the first equals sign. With none, or with one at index 0 as in =5, the
      // whole line is the name and the default is the value.
      Assert.Equal(new[] { "NOTSTARTED", "a=b" }, new[] { "NOTSTARTED=a=b".getParameterName(), "NOTSTARTED=a=b".getStringValue("") });
      Assert.Equal(new[] { "=5", "none" }, new[] { "=5".getParameterName(), "=5".getStringValue("none") });
      Assert.Equal(new[] { "PING", "none" }, new[] { "PING".getParameterName(), "PING".getStringValue("none") });
      Assert.Equal(5554, "port=5554".getIntegerValue(0));
      Assert.Equal(7, "port".getIntegerValue(7));
    }

    [Fact]
    public void LabelCommandIsHeadedByItsIdAndEndedBySave()
    {
      string[] Lines = new LabelCfg { BarcodeSize = 4, Font = "UA" }.GetCommand().Split('\n');

      // Fifteen parts: ID=PRINTER, LBLBLOCKSIZE at its default 200, nine more lines, BARSIZE,
      // FONT, SAVE, and the empty part after the closing newline.
      Assert.Equal(15, Lines.Length);
      Assert.Equal(new[] { "ID=PRINTER", "PR.LBLBLOCKSIZE=200" }, Lines.Take(2));
      Assert.Equal(new[] { "PR.BARSIZE=4", "PR.FONT=UA", "SAVE", "" }, Lines.Skip(11));
    }

    [Fact]
    public void XmlFileSavesIntoANewFolderAndLoadsBack()
    {
      string Dir = Path.Combine(Path.GetTempPath(), "wsmeter-xml-" + System.Guid.NewGuid().ToString("N"));
      string Name = Path.Combine(Dir, "Labels", "big.xml");

      // SaveXML creates the missing folders; LabelBlockSize, never set, comes back as its default
      // 200.
      XMLFile.XMLFile.SaveXML(new LabelCfg { Name = "100x150 мм", XStep = 90 }, Name);
      LabelCfg Loaded = XMLFile.XMLFile.LoadXML<LabelCfg>(Name);

      Assert.Equal(new object[] { "100x150 мм", 90, 200 }, new object[] { Loaded.Name, Loaded.XStep, Loaded.LabelBlockSize });
      Directory.Delete(Dir, true);
    }
  }
}
