/*
 * Carries one received text line; the constructor keeps its own string copy.
 */
using System;

namespace WSMeter.Link
{
  delegate void SerialDataEventHandler(object sender, SerialDataEventArgs e);

  class SerialDataEventArgs : EventArgs
  {
    public string Text = "";

    public SerialDataEventArgs(string Text)
    {
      this.Text = string.Copy(Text);
    }
  }
}
