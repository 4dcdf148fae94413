/*
 * Builds one semicolon-separated line from cells that subclasses give by index, stopping at the
 * first null; the base gives none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace WSMeter.Output
{
  class CSV
  {
    virtual protected string GetCell(int Index)
    {
      return null;
    }

    public void Save(string FileName)
    {
      File.WriteAllText(FileName, GetLine(), Encoding.UTF8);
    }

    public string GetLine()
    {
      string Tmp = null;
      int Index = 0;
      List<string> Items = new List<string>();

      while ((Tmp = this.GetCell(Index++)) != null) Items.Add(Tmp);

      // Index is 1 when cell 0 was already null, so no cells yields "".
      if (Index <= 1) return "";

      return String.Join(";", Items.ToArray());
    }

  }
}
