/*
 * Supplies eleven cells to CSV, so GetLine gives one row starting "1;" with the default Id.
 */
using System;

namespace WSMeter.Output
{
  class MeasureCSV : CSV
  {
    public int Id = 1;
    public double Length = 0d;
    public double Width = 0d;
    public double Height = 0d;
    public double Volume = 0d;
    public double Weight = 0d;
    public double VolumeWeight = 0d;
    public string Bar;
    public string UserValue1 = "";
    public string UserValue2 = "";
    public string UserValue3 = "";

    /// <summary>
    /// Numbers get two decimals in the current culture, so 12.5 prints as "12.50" or "12,50". Text
    /// cells are wrapped in double quotes, and a null Bar gives "".
    /// </summary>
    override protected string GetCell(int Index)
    {
      switch (Index)
      {
        case 0: return Id.ToString();
        case 1: return Length.ToString("0.00");
        case 2: return Width.ToString("0.00");
        case 3: return Height.ToString("0.00");
        case 4: return Volume.ToString("0.00");
        case 5: return Weight.ToString("0.00");
        case 6: return VolumeWeight.ToString("0.00");
        case 7: return "\"" + Bar + "\"";
        case 8: return "\"" + UserValue1 + "\"";
        case 9: return "\"" + UserValue2 + "\"";
        case 10: return "\"" + UserValue3 + "\"";
        default: return null;
      }
    }
  }
}
