// Stand-in for the EGIS.ShapeFileLib library, which no registry here serves. It holds only the
// members that SyvoRix calls; shapefiles are written and read through NetTopologySuite.IO.Esri.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;
using NetTopologySuite.IO.Esri.Dbf.Fields;
using NetTopologySuite.IO.Esri.Shapefiles.Writers;
using NtsShapeType = NetTopologySuite.IO.Esri.ShapeType;

namespace EGIS.ShapeFileLib
{
    /// <summary>
    /// ShapeFileWriter turns each record into a NetTopologySuite Point or LineString with character
    /// attributes and writes it through an Esri shapefile writer until Close disposes that writer;
    /// ShapeFile reads every feature back as the array of its coordinates, which SFMap draws with
    /// the file's RenderSettings.
    /// </summary>
    [Serializable]
    public struct PointD
    {
        public double X;
        public double Y;

        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    public struct DbfFieldDesc
    {
        public string FieldName;
        public DbfFieldType FieldType;
        public int FieldLength;
    }

    public enum DbfFieldType { Character }

    public enum ShapeType { Point, PolyLine }

    public enum RenderQuality { High }

    public enum LineType { Embosed }

    /// <summary>Writes the .shp, .shx and .dbf files of one layer, one record at a time.</summary>
    public class ShapeFileWriter
    {
        private readonly ShapefileWriter writer;
        private readonly ShapeType shapeType;
        private readonly DbfFieldDesc[] fields;

        private ShapeFileWriter(ShapefileWriter writer, ShapeType shapeType, DbfFieldDesc[] fields)
        {
            this.writer = writer;
            this.shapeType = shapeType;
            this.fields = fields;
        }

        /// <summary>
        /// Every field becomes a character field of its FieldLength, because DbfFieldType here has
        /// Character alone.
        /// </summary>
        public static ShapeFileWriter CreateWriter(string dir, string fileName, ShapeType shapeType, DbfFieldDesc[] fields)
        {
            DbfField[] dbfFields = fields.Select(f => (DbfField)new DbfCharacterField(f.FieldName, f.FieldLength)).ToArray();
            NtsShapeType ntsType = shapeType == ShapeType.Point ? NtsShapeType.Point : NtsShapeType.PolyLine;
            string shpPath = Path.Combine(dir, fileName + ".shp");
            return new ShapeFileWriter(Shapefile.OpenWrite(shpPath, new ShapefileWriterOptions(ntsType, dbfFields)), shapeType, fields);
        }

        public void AddRecord(PointD[] points, int numPoints, string[] fieldData)
        {
            Coordinate[] coordinates = points.Take(numPoints).Select(p => new Coordinate(p.X, p.Y)).ToArray();
            if (shapeType == ShapeType.Point)
                writer.Geometry = new NetTopologySuite.Geometries.Point(coordinates[0]);
            else
                writer.Geometry = new LineString(coordinates);

            for (int i = 0; i < fields.Length; i++)
            {
                // A value longer than its field is cut to the field's width.
                string value = fieldData[i] ?? string.Empty;
                if (value.Length > fields[i].FieldLength)
                    value = value.Substring(0, fields[i].FieldLength);
                writer.Fields[fields[i].FieldName].Value = value;
            }
            writer.Write();
        }

        public void Close()
        {
            writer.Dispose();
        }
    }

    public class RenderSettings
    {
        public string ToolTipFieldName { get; set; }
        public int PointSize { get; set; }
        public bool IsSelectable { get; set; }
        public LineType LineType { get; set; }
        public Color OutlineColor { get; set; } = Color.Black;
        public float PenWidthScale { get; set; }
        public bool ShadowText { get; set; }
    }

    /// <summary>A shapefile read into memory: the points of each record and how to draw them.</summary>
    public class ShapeFile
    {
        private readonly RenderSettings renderSettings = new RenderSettings();

        public ShapeFile(string shapeFilePath)
        {
            Records = Shapefile.ReadAllFeatures(shapeFilePath)
                .Select(f => f.Geometry.Coordinates.Select(c => new PointD(c.X, c.Y)).ToArray())
                .ToList();
        }

        public RenderSettings RenderSettings
        {
            get { return renderSettings; }
        }

        internal List<PointD[]> Records { get; private set; }
    }
}
