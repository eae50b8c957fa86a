using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyvoRix;

namespace ParcelViewer
{
    /// <summary>
    /// Hosts a TdToParcelControl: reads the parcel record and its traverse table from two CSV files
    /// and plots the parcel once the form is shown. Arguments: parcel.csv td.csv [easting] [northing].
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            DataTable parcel = ReadCsv(args[0]);
            DataTable td = ReadCsv(args[1]);
            double easting = args.Length > 2 ? double.Parse(args[2]) : 0;
            double northing = args.Length > 3 ? double.Parse(args[3]) : 0;

            Form form = new Form { Text = "Parcel Viewer", Width = 900, Height = 600 };
            TdToParcelControl parcelControl = new TdToParcelControl { Dock = DockStyle.Fill };
            form.Controls.Add(parcelControl);
            form.Shown += (sender, e) => Console.WriteLine(parcelControl.ShowParcelFromTd(parcel.Rows[0], td, easting, northing));
            Application.Run(form);
        }

        /// <summary>Column names on the first line, then one row a line; every column is a string.</summary>
        static DataTable ReadCsv(string path)
        {
            string[] lines = File.ReadAllLines(path);
            DataTable table = new DataTable();
            foreach (string columnName in lines[0].Split(','))
                table.Columns.Add(columnName);
            foreach (string line in lines.Skip(1))
                table.Rows.Add(line.Split(','));
            return table;
        }
    }
}
