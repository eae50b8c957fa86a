/*
 * Drives a TdToParcelControl docked in a shown form: each test builds a parcel row and a traverse
 * table in memory, calls ShowParcelFromTd, and checks the returned message, the rtfLotData
 * report's text and colours, the ParcelView map's zoom, or the shapefiles written under
 * EGSShpLibDir. Tests in this assembly run one at a time.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EGIS.Controls;
using NetTopologySuite.IO.Esri;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyvoRix.Tests
{
    /// <summary>
    /// xUnit creates a fresh instance for each test and calls Dispose after it, so every test gets
    /// its own form, control and map.
    /// </summary>
    public class TdToParcelControlTests : IDisposable
    {
        private readonly Form form = new Form { Size = new Size(800, 600) };
        private readonly TdToParcelControl control = new TdToParcelControl { Dock = DockStyle.Fill };
        private readonly RichTextBox report;
        private readonly SFMap map;

        public TdToParcelControlTests()
        {
            form.Controls.Add(control);
            form.Show();
            report = (RichTextBox)control.Controls.Find("rtfLotData", true).Single();
            map = (SFMap)control.Controls.Find("ParcelView", true).Single();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        // A 30 m by 20 m lot turned 30 degrees, after a tie line in row 0: area 600, perimeter 100.
        private static readonly string[][] ClosedLot =
        {
            new[] { "N", "45", "00", "E", "10" },
            new[] { "N", "30", "00", "E", "30" },
            new[] { "S", "60", "00", "E", "20" },
            new[] { "S", "30", "00", "W", "30" },
            new[] { "N", "60", "00", "W", "20" },
        };

        private static DataTable Table(string[] columns, params string[][] rows)
        {
            DataTable table = new DataTable();
            foreach (string column in columns)
                table.Columns.Add(column);
            foreach (string[] row in rows)
                table.Rows.Add(row);
            return table;
        }

        private static DataRow Parcel()
        {
            return Table(new[] { "Poly_No", "Plan_No", "Block_No", "Lot_No", "Area" }, new[] { "7", "P-12", "B-3", "L-9", "600" }).Rows[0];
        }

        /// <summary>
        /// Numbers the legs 0→1, 1→2 and so on in table order, so row 0 is the tie line and each
        /// row starts where the previous one ended.
        /// </summary>
        private static DataTable Td(params string[][] legs)
        {
            return Table(new[] { "StartPoint", "EndPoint", "NorthSouth", "Degree", "Minutes", "EastWest", "Distance" },
                legs.Select((leg, i) => new[] { i.ToString(), (i + 1).ToString() }.Concat(leg).ToArray()).ToArray());
        }

        /// <summary>
        /// Reads the colour of the first character of the word Remarks; IndexOf gives -1 when the
        /// word is missing, and SelectionStart rejects that with an exception.
        /// </summary>
        private Color RemarkColor()
        {
            report.SelectionStart = report.Text.IndexOf("Remarks");
            report.SelectionLength = 1;
            return report.SelectionColor;
        }

        [Fact]
        public void PlotsAClosedLotAndWritesItsShapefiles()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "EGSShpLibDir");
            // Shapefiles already in the folder are listed first, so that only the ones this call
            // writes are picked out afterwards.
            string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.shp") : new string[0];

            Assert.Equal("", control.ShowParcelFromTd(Parcel(), Td(ClosedLot), 500, 600));

            Assert.Contains("Area(Computed) : 600 Square Meter", report.Text);
            Assert.Contains("Area Difference  : 0 Square Meter", report.Text);
            Assert.Contains("TiePoint ( Easting = 500 , Northing = 600 )", report.Text);
            // RichTextBox text separates lines with \n alone, so the expected blocks use \n rather
            // than Environment.NewLine.
            Assert.Contains("∑Departure : 0\n∑Latitude : 0\nLinear  Error  of  Closure. : 0 Meter\nPerimeter : 100 Meter", report.Text);
            Assert.Contains("Relative Error. : Parcel is closed\nRemarks : Parcel is closed; no increase or decrease in area", report.Text);
            // Colours are compared by ARGB because a Color read back from the selection does not
            // equal the named Color.Green under Color's own equality.
            Assert.Equal(Color.Green.ToArgb(), RemarkColor().ToArgb());

            string[] written = Directory.GetFiles(folder, "*.shp").Except(before).ToArray();
            var lines = Shapefile.ReadAllFeatures(written.Single(f => f.EndsWith("_Line.shp")));
            var points = Shapefile.ReadAllFeatures(written.Single(f => f.EndsWith("_Point.shp")));
            // Five rows give four line features, so the tie line in row 0 adds no line record.
            Assert.Equal(4, lines.Length);
            Assert.Equal(4, points.Length);
            // The first line feature is the lot's first side, N 30° E of 30 m, and its description
            // puts two apostrophes after the minutes.
            Assert.Equal("N 30° 00'' E , 30 M", lines[0].Attributes["TD_Desc"]);
            Assert.Equal("4", points[3].Attributes["PointID"]);
        }

        [Fact]
        public void ZoomButtonsChangeTheMapScale()
        {
            control.ShowParcelFromTd(Parcel(), Td(ClosedLot), 0, 0);
            ToolStrip tools = (ToolStrip)control.Controls.Find("MapTool", true).Single();
            double full = map.ZoomLevel;

            tools.Items["ZoomIn"].PerformClick();
            // ZoomIn scales by 1.5, and ZoomOut after it leaves 1.125 = 1.5 × 0.75 of the full
            // zoom; ZoomFull brings back the value read after plotting.
            Assert.Equal(1.5 * full, map.ZoomLevel, 9);
            tools.Items["ZoomOut"].PerformClick();
            Assert.Equal(1.125 * full, map.ZoomLevel, 9);
            tools.Items["ZoomFull"].PerformClick();
            Assert.Equal(full, map.ZoomLevel, 9);
        }

        [Fact]
        public void ClearParcelEmptiesTheReport()
        {
            control.ShowParcelFromTd(Parcel(), Td(ClosedLot), 0, 0);

            Assert.Equal("", control.ClearParcel());
            Assert.Equal("", report.Text);
        }

        [Fact]
        public void RejectsABadParcelRowOrTraverseTableInRed()
        {
            DataRow fourColumns = Table(new[] { "Poly_No", "Plan_No", "Block_No", "Lot_No" }, new[] { "7", "P", "B", "L" }).Rows[0];
            DataRow misnamed = Table(new[] { "PolyNo", "Plan_No", "Block_No", "Lot_No", "Area" }, new[] { "7", "P", "B", "L", "1" }).Rows[0];
            DataTable renamed = Td(ClosedLot);
            renamed.Columns["Distance"].ColumnName = "Dist";
            DataTable gap = Td(ClosedLot);
            // Dropping row 2 puts the legs 1→2 and 3→4 next to each other, leaving a break in the
            // chain of points.
            gap.Rows.RemoveAt(2);

            Assert.Equal("Can Not Generate parcel from Blank Parcel information", control.ShowParcelFromTd(null, Td(ClosedLot), 0, 0));
            Assert.Equal("Provided column For Parcel Information must be 5 only", control.ShowParcelFromTd(fourColumns, Td(ClosedLot), 0, 0));
            Assert.Equal("1st cloumn name in Parcle data must be Poly_No", control.ShowParcelFromTd(misnamed, Td(ClosedLot), 0, 0));
            Assert.Equal("Can Not Generate parcel from Blank TD information", control.ShowParcelFromTd(Parcel(), Td(), 0, 0));
            Assert.Equal("7th cloumn name in TD table must  be Distance", control.ShowParcelFromTd(Parcel(), renamed, 0, 0));
            Assert.Equal("Missing Line Segment in TD or \nTD Table not sorted on Start_Point,End_Point", control.ShowParcelFromTd(Parcel(), gap, 0, 0));
            Assert.Equal("Missing Line Segment in TD or \nTD Table not sorted on Start_Point,End_Point", report.Text);
            Assert.Equal(Color.Red, report.ForeColor);
        }

        [Fact]
        public void SkipsALegWithoutABearing()
        {
            // A leg of 7 m with a blank NorthSouth goes between the third and fourth rows; because
            // the perimeter stays 100 and the lot stays closed, that leg is left out of both.
            string[][] legs = ClosedLot.Take(3).Concat(new[] { new[] { "", "10", "00", "E", "7" } }).Concat(ClosedLot.Skip(3)).ToArray();

            Assert.Equal("", control.ShowParcelFromTd(Parcel(), Td(legs), 0, 0));

            Assert.Contains("Perimeter : 100 Meter", report.Text);
            Assert.Contains("Relative Error. : Parcel is closed", report.Text);
        }

        [Fact]
        public void ReportsAZeroPerimeter()
        {
            string expected = "RET-ERROR:Perimeter = 0 ,perimeter must be grater then zero(0) for a parcel";

            // With only the tie line row there are no lot sides, so the perimeter is 0 and the
            // call returns the RET-ERROR message.
            Assert.Equal(expected, control.ShowParcelFromTd(Parcel(), Td(ClosedLot.Take(1).ToArray()), 0, 0));
            Assert.Equal(expected, report.Text);
            Assert.Equal(Color.Red, report.ForeColor);
        }

        [Fact]
        public void ReportsAnOpenLotWithItsErrorInRed()
        {
            // The last side is 20.05 m instead of 20, so the lot misses closing by 0.05 m along
            // it, the perimeter grows to 100.05, and the relative error is 100.05 / 0.05 = 2001.
            string[][] legs = ClosedLot.Take(4).Concat(new[] { new[] { "N", "60", "00", "W", "20.05" } }).ToArray();

            Assert.Equal("", control.ShowParcelFromTd(Parcel(), Td(legs), 0, 0));

            Assert.Contains("Linear  Error  of  Closure. : 0.05 Meter\nPerimeter : 100.05 Meter\nRelative Error. : 2001 Meter\n", report.Text);
            Assert.Contains("Remarks : Parcel is open;", report.Text);
            Assert.Equal(Color.Red.ToArgb(), RemarkColor().ToArgb());
        }
    }
}
