/*
 * Holds label layout settings as public fields and turns them into text commands for a section
 * named PRINTER. GetCommand writes every current value as KEY=VALUE lines and ends with SAVE.
 * GetQueryCommand asks for the same keys with "?" under PRINTERQ.
 */
using System;
using System.Xml.Serialization;


namespace WSMeter.LabelConfig
{
  [Serializable]
  public class LabelCfg
  {
    public string Name = "58x78 mm";
    public int LabelBlockSize = 200;
    public int ValueBlockSize = 180;
    public int LabelXOffset = 80;
    public int XStep = 80;
    public int LabelYOffset = 460;
    public int YStep = 0;
    public int ValueXOffset = 80;
    public int ValueYOffset = 260;
    public int BarcodeSize = 3;
    public int BarcodeXOffset = 45;
    public int BarcodeYOffset = 50;
    public string Font = "UB";

    /// <summary>
    /// Returning Name makes list controls show the format, such as "58x78 mm".
    /// </summary>
    public override string ToString()
    {
      return this.Name;
    }

    /// <summary>
    /// Every line ends in "\n", and the keys follow this fixed order rather than field order; with
    /// defaults the second line is "PR.LBLBLOCKSIZE=200".
    /// </summary>
    public string GetCommand()
    {
      return 
        "ID=PRINTER\n" +
        String.Format("PR.LBLBLOCKSIZE={0}\n", LabelBlockSize) +
        String.Format("PR.VALBLOCKSIZE={0}\n", ValueBlockSize) +
        String.Format("PR.LBLXOFFSET={0}\n", LabelXOffset) +
        String.Format("PR.XSTEP={0}\n", XStep) +
        String.Format("PR.LBLYOFFSET={0}\n", LabelYOffset) +
        String.Format("PR.YSTEP={0}\n", YStep) +
        String.Format("PR.VALXOFFSET={0}\n", ValueXOffset) +
        String.Format("PR.VALYOFFSET={0}\n", ValueYOffset) +
        String.Format("PR.BARXOFFSET={0}\n", BarcodeXOffset) +
        String.Format("PR.BARYOFFSET={0}\n", BarcodeYOffset) +
        String.Format("PR.BARSIZE={0}\n", BarcodeSize) +
        String.Format("PR.FONT={0}\n", Font) +
        "SAVE\n";
    }

    /// <summary>
    /// Static because it carries no values; it asks for the same twelve keys as GetCommand, without
    /// SAVE.
    /// </summary>
    public static string GetQueryCommand()
    {
      return
        "ID=PRINTERQ\n" +
        "PR.LBLBLOCKSIZE=?\n" +
        "PR.VALBLOCKSIZE=?\n" +
        "PR.LBLXOFFSET=?\n" +
        "PR.XSTEP=?\n" +
        "PR.LBLYOFFSET=?\n" +
        "PR.YSTEP=?\n" +
        "PR.VALXOFFSET=?\n" +
        "PR.VALYOFFSET=?\n" +
        "PR.BARXOFFSET=?\n" +
        "PR.BARYOFFSET=?\n" +
        "PR.BARSIZE=?\n" +
        "PR.FONT=?\n";
    }


  }
}
