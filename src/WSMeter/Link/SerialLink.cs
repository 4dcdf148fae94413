/*
 * Links to a device over a serial port at 250000 baud, 8 data bits, two stop bits, no parity or
 * handshake. Received bytes go one by one into ProcessChar, so StringReceived fires per line on
 * the port's event thread, not the UI thread.
 */
using System;
using System.Text;
using System.IO.Ports;

namespace WSMeter.Link
{
  class SerialLink : Link
  {
    SerialPort SPort = null;

    public SerialLink()
    {
      SPort = new SerialPort();
      SPort.PortName = "COM0";
      SPort.BaudRate = 250000;
      SPort.Parity = Parity.None;
      SPort.DataBits = 8;
      SPort.StopBits = StopBits.Two;
      SPort.Handshake = Handshake.None;
    }

    protected static string[] AvailablePorts()
    {
      return SerialPort.GetPortNames();
    }

    private void SPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
    {
      SerialPort P = (SerialPort)sender;
      int C = P.BytesToRead;
      byte[] A = new byte[C];

      if (C == 0) return;

      // Each byte becomes the char with the same code; the 1251 encoding set in Connect affects
      // WriteLine, not this path.
      P.Read(A, 0, C);

      foreach (var c in A)
      {
        ProcessChar(Convert.ToChar(c));
      }
    }

    public string Port
    {
      get
      {
        return SPort.PortName;
      }
      set
      {
        SetPort(value);
      }
    }

    public void SetPort(string Port)
    {
      SPort.PortName = Port;
    }

    /// <summary>
    /// DiscardInBuffer drops bytes that arrived before connecting. If Open fails, the exception is
    /// swallowed and no Connected event fires.
    /// </summary>
    public override void Connect()
    {
      try
      {
        SPort.DataReceived += new SerialDataReceivedEventHandler(SPort_DataReceived);
        SPort.Open();
        SPort.DiscardInBuffer();
        SPort.Encoding = Encoding.GetEncoding(1251);

        IsConnected = true;

        FireConnected();
      }
      catch (System.Exception)
      {
        // A port that did not open gets its handler taken off again, so a retry attaches one.
        if (!SPort.IsOpen) SPort.DataReceived -= new SerialDataReceivedEventHandler(SPort_DataReceived);
      }
    }

    public override void Disconnect()
    {
      if (SPort.IsOpen)
      {
        try
        {
          SPort.DataReceived -= new SerialDataReceivedEventHandler(SPort_DataReceived);
          SPort.Close();
        }
        finally
        {
          // Runs even when Close throws, so the flag and event still follow; the exception
          // propagates afterwards.
          IsConnected = false;

          FireDisconnected();
        }
      }
    }

    public override void Send(string Value)
    {
      // WriteLine appends the port's NewLine, "\n" by default.
      if (IsConnected) SPort.WriteLine(Value);
    }

  }
}
