namespace SyvoRix
{
    partial class TdToParcelControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TdToParcelControl));
            this.ParcelView = new EGIS.Controls.SFMap();
            this.splitCont = new System.Windows.Forms.SplitContainer();
            this.tblLayout = new System.Windows.Forms.TableLayoutPanel();
            this.MapTool = new System.Windows.Forms.ToolStrip();
            this.ZoomIn = new System.Windows.Forms.ToolStripButton();
            this.ZoomOut = new System.Windows.Forms.ToolStripButton();
            this.ZoomFull = new System.Windows.Forms.ToolStripButton();
            this.rtfLotData = new System.Windows.Forms.RichTextBox();
            this.splitCont.Panel1.SuspendLayout();
            this.splitCont.Panel2.SuspendLayout();
            this.splitCont.SuspendLayout();
            this.tblLayout.SuspendLayout();
            this.MapTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // ParcelView
            // 
            this.ParcelView.AutoScroll = true;
            this.ParcelView.BackColor = System.Drawing.Color.White;
            this.ParcelView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ParcelView.CentrePoint = ((System.Drawing.PointF)(resources.GetObject("ParcelView.CentrePoint")));
            this.ParcelView.CentrePoint2D = ((EGIS.ShapeFileLib.PointD)(resources.GetObject("ParcelView.CentrePoint2D")));
            this.ParcelView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ParcelView.ForeColor = System.Drawing.Color.Transparent;
            this.ParcelView.Location = new System.Drawing.Point(3, 6);
            this.ParcelView.MapBackColor = System.Drawing.Color.White;
            this.ParcelView.Name = "ParcelView";
            this.ParcelView.RenderQuality = EGIS.ShapeFileLib.RenderQuality.High;
            this.ParcelView.Size = new System.Drawing.Size(26, 37);
            this.ParcelView.TabIndex = 0;
            this.ParcelView.UseMercatorProjection = false;
            this.ParcelView.ZoomLevel = 1;
            this.ParcelView.Resize += new System.EventHandler(this.ParcelView_Resize);
            // 
            // splitCont
            // 
            this.splitCont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCont.Location = new System.Drawing.Point(0, 0);
            this.splitCont.Name = "splitCont";
            // 
            // splitCont.Panel1
            // 
            this.splitCont.Panel1.Controls.Add(this.tblLayout);
            // 
            // splitCont.Panel2
            // 
            this.splitCont.Panel2.Controls.Add(this.rtfLotData);
            this.splitCont.Size = new System.Drawing.Size(61, 46);
            this.splitCont.SplitterDistance = 32;
            this.splitCont.SplitterWidth = 2;
            this.splitCont.TabIndex = 1;
            // 
            // tblLayout
            // 
            this.tblLayout.ColumnCount = 1;
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayout.Controls.Add(this.ParcelView, 0, 1);
            this.tblLayout.Controls.Add(this.MapTool, 0, 0);
            this.tblLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayout.Location = new System.Drawing.Point(0, 0);
            this.tblLayout.Name = "tblLayout";
            this.tblLayout.RowCount = 2;
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 92F));
            this.tblLayout.Size = new System.Drawing.Size(32, 46);
            this.tblLayout.TabIndex = 0;
            // 
            // MapTool
            // 
            this.MapTool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MapTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ZoomIn,
            this.ZoomOut,
            this.ZoomFull});
            this.MapTool.Location = new System.Drawing.Point(0, 0);
            this.MapTool.Name = "MapTool";
            this.MapTool.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.MapTool.Size = new System.Drawing.Size(32, 3);
            this.MapTool.TabIndex = 1;
            this.MapTool.Text = "toolStrip1";
            // 
            // ZoomIn
            // 
            this.ZoomIn.AutoSize = false;
            this.ZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("ZoomIn.Image")));
            this.ZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ZoomIn.Name = "ZoomIn";
            this.ZoomIn.Size = new System.Drawing.Size(32, 32);
            this.ZoomIn.Text = "Zoom In";
            this.ZoomIn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ZoomIn.ToolTipText = "Zoom In";
            this.ZoomIn.Click += new System.EventHandler(this.ZoomIn_Click);
            // 
            // ZoomOut
            // 
            this.ZoomOut.AutoSize = false;
            this.ZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("ZoomOut.Image")));
            this.ZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ZoomOut.Name = "ZoomOut";
            this.ZoomOut.Size = new System.Drawing.Size(32, 32);
            this.ZoomOut.Text = "Zoom Out";
            this.ZoomOut.ToolTipText = "Zoom Out";
            this.ZoomOut.Click += new System.EventHandler(this.ZoomOut_Click);
            // 
            // ZoomFull
            // 
            this.ZoomFull.AutoSize = false;
            this.ZoomFull.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ZoomFull.Image = ((System.Drawing.Image)(resources.GetObject("ZoomFull.Image")));
            this.ZoomFull.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ZoomFull.Name = "ZoomFull";
            this.ZoomFull.Size = new System.Drawing.Size(32, 32);
            this.ZoomFull.Text = "Zoom Full Extents";
            this.ZoomFull.ToolTipText = "Zoom Full Extents";
            this.ZoomFull.Click += new System.EventHandler(this.ZoomFull_Click);
            // 
            // rtfLotData
            // 
            this.rtfLotData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtfLotData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfLotData.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtfLotData.Location = new System.Drawing.Point(0, 0);
            this.rtfLotData.Name = "rtfLotData";
            this.rtfLotData.Size = new System.Drawing.Size(27, 46);
            this.rtfLotData.TabIndex = 0;
            this.rtfLotData.Text = "";
            // 
            // TdToParcelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitCont);
            this.ForeColor = System.Drawing.SystemColors.Control;
            this.Name = "TdToParcelControl";
            this.Size = new System.Drawing.Size(61, 46);
            this.Load += new System.EventHandler(this.TdToParcelControl_Load);
            this.splitCont.Panel1.ResumeLayout(false);
            this.splitCont.Panel2.ResumeLayout(false);
            this.splitCont.ResumeLayout(false);
            this.tblLayout.ResumeLayout(false);
            this.tblLayout.PerformLayout();
            this.MapTool.ResumeLayout(false);
            this.MapTool.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private EGIS.Controls.SFMap ParcelView;
        private System.Windows.Forms.SplitContainer splitCont;
        private System.Windows.Forms.RichTextBox rtfLotData;
        private System.Windows.Forms.ToolStrip MapTool;
        private System.Windows.Forms.ToolStripButton ZoomIn;
        private System.Windows.Forms.ToolStripButton ZoomOut;
        private System.Windows.Forms.ToolStripButton ZoomFull;
        private System.Windows.Forms.TableLayoutPanel tblLayout;
    }
}
