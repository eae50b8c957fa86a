// Stand-in for the EGIS.Controls map control, which no registry here serves. It keeps the layers
// it is given and draws their lines and points about CentrePoint2D at ZoomLevel (pixels per map
// unit); it has no labels, tooltips, selection, projection or render quality modes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EGIS.ShapeFileLib;

namespace EGIS.Controls
{
    /// <summary>
    /// Draws each record as a polyline, or as a filled dot when it has one point, with map X
    /// running right and map Y running up from the centre of the client area.
    /// </summary>
    public class SFMap : UserControl
    {
        private readonly List<ShapeFile> layers = new List<ShapeFile>();
        private PointD centrePoint2D;
        private double zoomLevel = 1;

        public SFMap()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public PointD CentrePoint2D
        {
            get { return centrePoint2D; }
            set { centrePoint2D = value; Invalidate(); }
        }

        public PointF CentrePoint
        {
            get { return new PointF((float)centrePoint2D.X, (float)centrePoint2D.Y); }
            set { CentrePoint2D = new PointD(value.X, value.Y); }
        }

        public double ZoomLevel
        {
            get { return zoomLevel; }
            set { zoomLevel = value; Invalidate(); }
        }

        public Color MapBackColor { get; set; }

        public RenderQuality RenderQuality { get; set; }

        public bool UseMercatorProjection { get; set; }

        /// <summary>
        /// The name and labelFieldName arguments are ignored in this stub, while in EGIS they name
        /// the layer and choose the field its labels come from.
        /// </summary>
        public ShapeFile AddShapeFile(string path, string name, string labelFieldName)
        {
            ShapeFile shapeFile = new ShapeFile(path);
            layers.Add(shapeFile);
            Invalidate();
            return shapeFile;
        }

        public void ClearShapeFiles()
        {
            layers.Clear();
            Invalidate();
        }

        /// <summary>Centres the view on all layers and sets the zoom so that they just fit.</summary>
        public void ZoomToFullExtent()
        {
            List<PointD> points = layers.SelectMany(l => l.Records).SelectMany(r => r).ToList();
            if (points.Count == 0)
                return;
            double minX = points.Min(p => p.X), maxX = points.Max(p => p.X);
            double minY = points.Min(p => p.Y), maxY = points.Max(p => p.Y);
            CentrePoint2D = new PointD((minX + maxX) / 2, (minY + maxY) / 2);
            ZoomLevel = Math.Min(ClientSize.Width / (maxX - minX), ClientSize.Height / (maxY - minY));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(MapBackColor);
            foreach (ShapeFile layer in layers)
            {
                RenderSettings settings = layer.RenderSettings;
                using (Pen pen = new Pen(settings.OutlineColor))
                using (Brush brush = new SolidBrush(settings.OutlineColor))
                {
                    foreach (PointD[] record in layer.Records)
                    {
                        PointF[] screen = record.Select(ToScreen).ToArray();
                        if (screen.Length > 1)
                            e.Graphics.DrawLines(pen, screen);
                        else
                            e.Graphics.FillEllipse(brush, screen[0].X - settings.PointSize / 2f, screen[0].Y - settings.PointSize / 2f, settings.PointSize, settings.PointSize);
                    }
                }
            }
            base.OnPaint(e);
        }

        private PointF ToScreen(PointD point)
        {
            return new PointF((float)(ClientSize.Width / 2.0 + (point.X - centrePoint2D.X) * zoomLevel),
                (float)(ClientSize.Height / 2.0 - (point.Y - centrePoint2D.Y) * zoomLevel));
        }
    }
}
