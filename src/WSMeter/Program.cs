/*
 * Starts the Windows Forms app with fMain as the main form, handing it a bind address when the
 * command line gave one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WSMeter
{
  static class Program
  {
    static string BindAddress;

    /// <summary>
    /// Главная точка входа для приложения.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
      ParseArgs(args);

      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(BindAddress != null ? new fMain(BindAddress) : new fMain());
    }

    /// <summary>
    /// Looks for an argument named "n" and takes the value of its "ip" sub-argument; when several
    /// match, the last wins.
    /// </summary>
    private static void ParseArgs(string[] args)
    {
      List<Argument> A = new ArgumentParser(args).Arguments;

      for (int I = 0; I < A.Count; I++)
      {
        string AName = A[I].Name;

        if (AName == "n")
          foreach (Argument AC in A[I].Arguments)
          {
            if (AC.Name.CompareTo("ip") == 0) BindAddress = AC.Value;
          }
      }
    }

  }
}
