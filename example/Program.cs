// The example host: loads each CSV file named on the command line as an overlay into the host
// stand-in, starts the plug-in through Loader, runs its command, and when the wizard closes
// prints the items that the plug-in created and the themes that it stored.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Cadcorp.SIS.GisLink.Library;
using Crime_Analysis;

internal static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        var sis = new GisApplication();
        foreach (string path in args) sis.Overlays.Add(LoadCsv(path));
        new Loader(sis);
        foreach (var command in sis.Commands.Values) command(sis, EventArgs.Empty);

        foreach (var overlay in sis.Overlays.Skip(args.Length))
        {
            Console.WriteLine("Overlay " + overlay.TableName);
            foreach (DataRow item in overlay.Rows) Console.WriteLine("  " + Describe(item));
        }
        foreach (var theme in sis.Themes)
        {
            Console.WriteLine("Theme " + theme.Key + " on " + theme.Value.TableName);
            foreach (DataRow entry in theme.Value.Rows) Console.WriteLine("  " + Describe(entry));
        }
    }

    // The first row names the properties, each with its type suffix: # number, & integer, $ text.
    // An empty cell leaves the item without that property.
    private static DataTable LoadCsv(string path)
    {
        var lines = File.ReadAllLines(path);
        var table = new DataTable(Path.GetFileNameWithoutExtension(path));
        foreach (string name in lines[0].Split(','))
            table.Columns.Add(name, name.EndsWith("#") ? typeof(double) : name.EndsWith("&") ? typeof(int) : typeof(string));
        foreach (string line in lines.Skip(1).Where(l => l.Trim() != ""))
        {
            var row = table.Rows.Add();
            var cells = line.Split(',');
            for (int i = 0; i < cells.Length; i++)
                if (cells[i] != "") row[i] = Convert.ChangeType(cells[i], table.Columns[i].DataType, CultureInfo.InvariantCulture);
        }
        return table;
    }

    private static string Describe(DataRow row) => string.Join("  ", row.Table.Columns.Cast<DataColumn>()
        .Where(c => !row.IsNull(c)).Select(c => c.ColumnName + "=" + Convert.ToString(row[c], CultureInfo.InvariantCulture)));
}
