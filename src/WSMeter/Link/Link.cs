/*
 * Base for device links that splits incoming characters into text lines and raises Connected,
 * Disconnected and StringReceived. Subclasses override Connect, Disconnect and Send, set
 * IsConnected and call the Fire methods; the base versions do nothing.
 */
using System;

namespace WSMeter.Link
{
  abstract class Link
  {
    private bool mManual = false;
    protected bool mConnected = false;

    public bool Manual
    {
      get
      {
        return mManual;
      }
      set
      {
        if (value != mManual) mManual = value;
      }
    }

    /// <summary>
    /// Each event starts with an empty handler, so firing never meets a null delegate.
    /// </summary>
    public event EventHandler Connected = (s, e) => { };

    public event EventHandler Disconnected = (s, e) => { };

    public event SerialDataEventHandler StringReceived = (s, e) => { };

    public virtual void Connect()
    {
    }

    public virtual void Disconnect()
    {
    }

    public virtual void Send(string Value)
    {
    }

    public virtual bool IsConnected
    {
      get
      {
        return mConnected;
      }
      internal set
      {
        mConnected = value;
      }
    }

    protected void FireConnected()
    {
      Connected(this, new EventArgs());
    }

    protected void FireDisconnected()
    {
      Disconnected(this, new EventArgs());
    }

    protected void FireStringReceived(string Text)
    {
      StringReceived(this, new SerialDataEventArgs(Text));
    }

    private string mTempResult = "";

    /// <summary>
    /// Characters collect until '\n', which is dropped: "OK\n" fires "OK" and clears the buffer,
    /// while a '\r' stays in the text.
    /// </summary>
    protected void ProcessChar(char C)
    {
      if (C == '\n')
      {
        FireStringReceived(mTempResult);
        mTempResult = "";
      }
      else
        mTempResult += C.ToString();
    }

  }

}
