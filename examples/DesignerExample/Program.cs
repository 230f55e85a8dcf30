using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BarCodeEngine.Designer;

// The calling program's part: opens the barcode designer on the settings kept in a file (none when
// the file doesn't exist) and, after OK, writes the settings it returns back to that file.
// Arguments: FILE [FONTS-FOLDER [APP-ID [PASSWORD]]] [--advanced]
class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        bool advanced = args.Contains("--advanced");
        args = args.Where(a => a != "--advanced").ToArray();
        string file = args.Length > 0 ? args[0] : "barcode.txt";
        string fonts = args.Length > 1 ? args[1] : ".";
        string appId = args.Length > 2 ? args[2] : "";
        string password = args.Length > 3 ? args[3] : "";

        string parameters = File.Exists(file) ? File.ReadAllText(file) : "";
        using (var designer = new frmWizard(fonts, appId, password, ref parameters, advanced))
        {
            if (designer.ShowDialog() != DialogResult.OK)
                return;
            File.WriteAllText(file, designer.BarCodeParameters);
            Console.WriteLine("saved to " + file);
        }
    }
}
