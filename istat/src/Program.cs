/*
 * Main enables WinForms visual styles, parses command-line arguments into the static
 * ConsoleParams, then runs the DeklF form. ConsoleParams.Parse accepts arguments shaped
 * "--name=value" and routes each through DetectParam, which fills the matching property. "--opcje"
 * names an ini file whose "intrastat" keys are fed back through DetectParam, so whichever source
 * is applied later wins.
 */
using System;
using System.Windows.Forms;

namespace istat
{
  static class Program
  {
    public static ConsoleParams ConsoleParams;

    [STAThread]
    static void Main( string[] args )
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);

      // Assigned before Application.Run, so it is already filled when DeklF is constructed.
      ConsoleParams = ConsoleParams.Parse(args);

      Application.Run( new DeklF() );
    }
  }

  class ConsoleParams
  {
    public string Goods { get; set; }

    public decimal? TYear { get; set; }
    public decimal? TMonth { get; set; }
    public string TMyNummber { get; set; }
    public string TRequestNumber { get; set; }
    public int? TDeclarationType { get; set; }
    public string TVersionNumber { get; set; }
    public string TWriterDate { get; set; }
    public int? TDeclarationKind { get; set; }

    private ConsoleParams()
    {
    }

    public static ConsoleParams Parse( string[] args )
    {
      var consoleParams = new ConsoleParams();

      foreach( string arg in args )
      {
        string[] parts = arg.Split('=');

        // A value containing '=' splits into more than two parts, so "--nr_wlasny=a=b" is skipped
        // entirely.
        if( (parts.Length == 2) && parts[0].StartsWith("--") && (parts[1].Length > 0) )
        {
          consoleParams.DetectParam(parts[0], parts[1].Replace("\"", "").Trim());
        }
      }

      return consoleParams;
    }

    private void ParseOptionIni(string path)
    {
      // Any exception from reading or parsing the ini is swallowed, keeping values already set.
      try
      {
        if (System.IO.File.Exists(path))
        {
          var parser = new IniParser.Parser.IniDataParser();
          var data = parser.Parse(System.IO.File.ReadAllText(path));

          foreach (var meta in data["intrastat"])
            DetectParam("--" + meta.KeyName, meta.Value);
        }
      }
      catch { }
    }

    private void DetectParam( string paramName, string value )
    {
      // Unknown names are silently ignored.
      switch( paramName )
      {
        case "--towary":
          Goods = value;
          break;
        case "--okres_sprawozdawczy_rok":
          // Int32.Parse throws on non-numeric text; from Parse this propagates out of Main.
          TYear = Int32.Parse(value);
          break;
        case "--okres_sprawozdawczy_miesiac":
          TMonth = Int32.Parse(value);
          break;
        case "--nr_wlasny":
          TMyNummber = value;
          break;
        case "--nr_zgl_w_okresie_sprawozdawczym":
          TRequestNumber = value;
          break;
        case "--typ_deklaracji":
          TDeclarationType = Int32.Parse(value);
          break;
        case "--nr_wersji_deklaracji_korekty":
          TVersionNumber = value;
          break;
        case "--wypelniajacy_data":
          // Dashes are dropped, so "yyyy-MM-dd" becomes "yyyyMMdd".
          TWriterDate = value.Replace("-","");
          break;
        case "--rodzaj_deklaracji":
          TDeclarationKind = Int32.Parse(value);
          break;
        case "--opcje":
          ParseOptionIni(value);
          break;
      }
    }
  }
}
