using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share the process's working folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WSMeter.Tests
{
  /// <summary>
  /// Starts fMain as Program.Main does, in a temp working folder with a config.xml of the test's
  /// own that points the link at 127.0.0.1 on ports of its own.
  /// </summary>
  class Station : IDisposable
  {
    public fMain Form;
    public Config C;
    public int RemotePort = FreePort();
    public string Dir = Path.Combine(Path.GetTempPath(), "wsmeter-" + Guid.NewGuid().ToString("N"));
    string mOldDir = Environment.CurrentDirectory;

    public Station(Action<Config> Setup, params string[] Args)
    {
      Directory.CreateDirectory(Path.Combine(Dir, "Labels"));
      foreach (string F in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Labels")))
        File.Copy(F, Path.Combine(Dir, "Labels", Path.GetFileName(F)));
      Environment.CurrentDirectory = Dir;

      C = new Config { DeviceIP = "127.0.0.1", LocalPort = FreePort(), RemotePort = RemotePort, CSVDir = "csv/" };
      if (Setup != null) Setup(C);
      C.Save();

      FieldInfo Bind = typeof(Program).GetField("BindAddress", BindingFlags.NonPublic | BindingFlags.Static);
      Bind.SetValue(null, null);
      typeof(Program).GetMethod("ParseArgs", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { Args });
      string Address = (string)Bind.GetValue(null);
      Form = Address != null ? new fMain(Address) : new fMain();
      Form.Show();
      C = Get<Config>("C");
    }

    public T Get<T>(string Name)
    {
      return Field<T>(Form, Name);
    }

    public string Status
    {
      get { return Get<Label>("lStatus").Text; }
    }

    public void Click(string Button)
    {
      Get<Button>(Button).PerformClick();
    }

    /// <summary>
    /// Opens the settings window with the Настройки button and runs Body on it inside the
    /// dialog's own message loop; closes it (Отмена) if Body leaves it open.
    /// </summary>
    public void Settings(Action<fSettings> Body)
    {
      Exception Error = null;
      Form.BeginInvoke((MethodInvoker)delegate
      {
        fSettings F = Application.OpenForms.OfType<fSettings>().Single();
        try
        {
          Body(F);
        }
        catch (Exception E)
        {
          Error = E;
        }
        if (F.Visible) F.Close();
      });
      Click("bSettings");
      if (Error != null) ExceptionDispatchInfo.Capture(Error).Throw();
    }

    public static T Field<T>(object O, string Name)
    {
      return (T)O.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(O);
    }

    /// <summary>
    /// Pumps the form's messages until Condition holds; false after Seconds.
    /// </summary>
    public static bool WaitFor(Func<bool> Condition, double Seconds = 5)
    {
      DateTime End = DateTime.Now.AddSeconds(Seconds);
      while (!Condition())
      {
        if (DateTime.Now > End) return false;
        Application.DoEvents();
        Thread.Sleep(10);
      }
      return true;
    }

    public static int FreePort()
    {
      using (UdpClient U = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
        return ((IPEndPoint)U.Client.LocalEndPoint).Port;
    }

    public void Dispose()
    {
      Form.Close();
      Form.Dispose();
      Environment.CurrentDirectory = mOldDir;
      Directory.Delete(Dir, true);
    }
  }

  /// <summary>
  /// The test's own device end on 127.0.0.1, for lines that the stand-in doesn't send.
  /// </summary>
  class Peer : IDisposable
  {
    public UdpClient U;

    public Peer(string Address, int Port)
    {
      U = new UdpClient(new IPEndPoint(IPAddress.Parse(Address), Port));
    }

    public string Last;

    /// <summary>
    /// Pumps the form's messages until a packet that holds Line comes; returns its sender and
    /// keeps its text in Last, or returns null after Seconds.
    /// </summary>
    public IPEndPoint WaitFor(string Line, double Seconds = 5)
    {
      IPEndPoint Found = null;
      Station.WaitFor(() =>
      {
        while (Found == null && U.Available > 0)
        {
          IPEndPoint Sender = null;
          Last = Encoding.GetEncoding(1251).GetString(U.Receive(ref Sender));
          if (Last.TrimEnd('\0').Split('\n').Contains(Line)) Found = Sender;
        }
        return Found != null;
      }, Seconds);
      return Found;
    }

    /// <summary>
    /// Answers the program's first PING and waits until the main window is ready.
    /// </summary>
    public IPEndPoint Connect(Station S)
    {
      IPEndPoint Program = WaitFor("PING");
      Send(Program, "PONG\n");
      Assert.True(Station.WaitFor(() => S.Status == "Статус: Готовность"));
      return Program;
    }

    public void Send(IPEndPoint To, string Text)
    {
      byte[] Data = Encoding.GetEncoding(1251).GetBytes(Text + "\0");
      U.Send(Data, Data.Length, To);
    }

    public void Dispose()
    {
      U.Close();
    }
  }
}
