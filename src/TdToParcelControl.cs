/*
 * Turns a parcel's traverse table of bearings and distances into a drawn parcel and a text report
 * inside a user control. ShowParcelFromTd validates the parcel row and the traverse table, turns
 * each bearing and distance into a latitude and a departure, adds them up into local coordinates
 * starting from 20000,20000, writes line and point shapefiles, loads them into the map, and then
 * passes the same latitude and departure arrays and the perimeter to LotdataComputation for
 * closure and area figures. Each step reports failure as a non-empty string, which stops the chain
 * and is both shown in the text box and returned, while an empty string means success. The toolbar
 * and resize handlers only change the map's zoom, and ClearParcel empties both the map and the
 * report.
 */
using EGIS.ShapeFileLib;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SyvoRix
{
    public partial class TdToParcelControl : UserControl
    {
        /// <summary>
        /// Builds the child controls through the designer code: a split view with the toolbar and
        /// map on the left and the report box on the right.
        /// </summary>
        public TdToParcelControl()
        {
            InitializeComponent();
        }

        #region  public method
        /// <summary>
        /// Returns an empty string on success or an error text on failure. LocalEasting and
        /// LocalNorthing are only printed in the report as the tie point; the drawn coordinates
        /// always start from the fixed 20000,20000 origin used by GetLocalCorrdinate.
        /// </summary>
        public string ShowParcelFromTd(DataRow ParcelInfo, DataTable TDTable, double LocalEasting,double LocalNorthing)
        {
            LotdataComputation objLotdataComputation = new LotdataComputation();
            try
            {
                // The box is cleared and set to red first, so any validation or computation
                // message written below appears in red; the colour switches to blue only once
                // every step has succeeded.
                rtfLotData.Text = string.Empty;

                rtfLotData.ForeColor = Color.Red;
 
                string strMsg = string.Empty;
                // The parcel row is checked before the table because its Plan_No, Block_No, Lot_No
                // and Area columns are read by name later on.
                strMsg = ValidateParcelInfo(ParcelInfo);
                if (strMsg.Length > 0)
                {
                    this.rtfLotData.Text = strMsg;
                    return strMsg;
                }

                strMsg = ValidateTDTable(TDTable);
                if (strMsg.Length > 0)
                {
                    this.rtfLotData.Text = strMsg;
                    return strMsg;
                }

                int tablerowcount = 0;

                double[] XLocal;
                double[] YLocal;

                if (TDTable != null && TDTable.Rows.Count > 0 && ParcelInfo != null)
                {
                    tablerowcount = TDTable.Rows.Count;

                    double[] pArrDeparture;
                    double[] pArrLatitude;
 
                    double Perimeter = 0;
                    // Pass one: each table row becomes a departure (X change) and a latitude (Y
                    // change) at the same index, so the arrays stay aligned with the table rows.
                    strMsg = CalculateLatitudeDepartureFromBearingDist(TDTable, out pArrDeparture, out pArrLatitude, out Perimeter);

                    if (strMsg.Length > 0)
                    {
                        this.rtfLotData.Text = strMsg;
                        return strMsg;
                    }
                    // Pass two: the per-row changes are added up into absolute local points, one
                    // point per table row.
                    strMsg = GetLocalCorrdinate(tablerowcount, pArrDeparture, pArrLatitude, out XLocal, out YLocal);
                    if (strMsg.Length > 0)
                    {
                        this.rtfLotData.Text = strMsg;
                        return strMsg;
                    }

                    string strShpFileName = string.Empty;
                    string PointShpFileName = string.Empty;
                    string AnnotShpFileName = string.Empty;

                   strMsg= CreateShapeFile(ParcelInfo,TDTable, XLocal, YLocal, out strShpFileName, out PointShpFileName, out AnnotShpFileName);
                    if (strMsg.Length > 0)
                    {
                        this.rtfLotData.Text = strMsg;
                        return strMsg;
                    }

                    // CreateShapeFile sets the line file name only after both writers have closed,
                    // so an empty name here means no line file path was produced.
                    if(strShpFileName.Length==0)
                    {
                        strMsg ="Parcel Not Created";
                        this.rtfLotData.Text = strMsg;
                        return strMsg;
                    }
                    strMsg = ShowParcelOnControl(strShpFileName, PointShpFileName, AnnotShpFileName);
                    if (strMsg.Length > 0)
                    {
                        this.rtfLotData.Text = strMsg;
                        return strMsg;
                    }

                    bool isComputed = objLotdataComputation.LotDataComputation(ParcelInfo["Plan_No"].ToString(), ParcelInfo["Block_No"].ToString(), ParcelInfo["Lot_No"].ToString(), Convert.ToDouble(ParcelInfo["Area"].ToString()), pArrDeparture, pArrLatitude, Perimeter);
                    if (isComputed== false)
                    {
                        this.rtfLotData.Text = objLotdataComputation.Get_LotDataComErrMsg;
                        return objLotdataComputation.Get_LotDataComErrMsg;
                    }


                    string strLotDataComputationinfo = string.Empty;
                    string strParcelRemarks = string.Empty;

                    rtfLotData.ForeColor = Color.Blue;
                    // The report is assembled as plain text with newline separators, so the
                    // remarks that follow can be located by character offset for colouring.
                    strLotDataComputationinfo = "--------Computational Statistics--------";
                    strLotDataComputationinfo = strLotDataComputationinfo + "\nArea(Encoded) : " + objLotdataComputation.Get_EncodedArea.ToString() + " Square Meter";
                    strLotDataComputationinfo = strLotDataComputationinfo + "\nArea(Computed) : " + objLotdataComputation.Get_CalculatedArea.ToString() + " Square Meter";
                    strLotDataComputationinfo = strLotDataComputationinfo + "\nArea Difference  : " + Convert.ToString(Math.Abs(objLotdataComputation.Get_CalculatedArea - objLotdataComputation.Get_EncodedArea)) + " Square Meter";
                    strLotDataComputationinfo = strLotDataComputationinfo + "\nTiePoint ( Easting = " + LocalEasting.ToString() + " , Northing = "+ LocalNorthing.ToString() + " ) ";

                    strLotDataComputationinfo = strLotDataComputationinfo + "\n∑Departure : " + objLotdataComputation.Get_DepartureSum.ToString() +"";
                    strLotDataComputationinfo = strLotDataComputationinfo + "\n∑Latitude : " + objLotdataComputation.Get_LatitudeSum.ToString() +"";
                    strLotDataComputationinfo = strLotDataComputationinfo + "\nLinear  Error  of  Closure. : " + objLotdataComputation.Get_LEC.ToString() + " Meter";
                    strLotDataComputationinfo = strLotDataComputationinfo + "\nPerimeter : " + objLotdataComputation.Get_Perimeter.ToString() + " Meter";


                    // A zero linear error of closure gets its own text because dividing the
                    // perimeter by zero would produce infinity.
                    if (objLotdataComputation.Get_LEC == 0)
                        strLotDataComputationinfo += "\nRelative Error. : Parcel is closed";
                    else
                    {
                        // Relative error is perimeter over closure error, rounded to two places;
                        // for example a 400 m perimeter with a 0.5 m closure error gives 800.
                        double RE = objLotdataComputation.Get_Perimeter / objLotdataComputation.Get_LEC;
                        RE = Math.Round(RE, 2);
                        strLotDataComputationinfo += "\nRelative Error. : " + RE.ToString() + " Meter";

                    }
                    strParcelRemarks = "\nRemarks : " + objLotdataComputation.Get_ParcelStatusRemark;
                    rtfLotData.Text = strLotDataComputationinfo + strParcelRemarks;

                    // The selection covers only the remarks text appended after the statistics, so
                    // the colour chosen below applies to that line alone and leaves the statistics
                    // blue.
                    rtfLotData.SelectionStart = strLotDataComputationinfo.Length;
                    rtfLotData.SelectionLength = strParcelRemarks.Length;

                    // The check is case-sensitive, and it reads the closure remark even though the
                    // remark text shown is the status remark.
                    if (objLotdataComputation.Get_ParcelCloserRemark.Contains("Without"))
                    {
                        rtfLotData.SelectionColor = Color.Green;
                    }
                    else
                    {
                        rtfLotData.SelectionColor = Color.Red;

                    }
                     
                    
                }
  
                return string.Empty;
            }
            catch (Exception ex)
            {
                // Exceptions are returned with their stack trace but are not written to the report
                // box, unlike the messages returned above.
                return ex.Message+"\n"+ex.StackTrace;
            }
        }
        #endregion // public method 

        #region local method

        /// <summary>
        /// Returns an empty string when the table has at least seven columns, with the first seven
        /// named StartPoint, EndPoint, NorthSouth, Degree, Minutes, EastWest and Distance in that
        /// order, and its rows are numbered in sequence.
        /// </summary>
        private string ValidateTDTable(DataTable dtpolygonTDInfo)
        {
            if (dtpolygonTDInfo == null)
            {
                return "Can Not Generate parcel from Blank TD information";
            }

            if (dtpolygonTDInfo.Rows.Count == 0 || dtpolygonTDInfo.Columns.Count == 0)
            {
                return "Can Not Generate parcel from Blank TD information";
            }

            if (dtpolygonTDInfo.Columns.Count < 7)
            {
                return "Provided column For TD Information must be 7 at least";
            }

            if (dtpolygonTDInfo.Columns[0].ColumnName!= "StartPoint")
            {
                return "1st cloumn name in TD table must be Start_Point";
            }

            if (dtpolygonTDInfo.Columns[1].ColumnName != "EndPoint")
            {
                return "2nd cloumn name in TD table must  be End_Point";
            }

            if (dtpolygonTDInfo.Columns[2].ColumnName != "NorthSouth")
            {
                return "3rd cloumn name in TD table must  be NorthSouth";
            }

            if (dtpolygonTDInfo.Columns[3].ColumnName != "Degree")
            {
                return "4th cloumn name in TD table must  be Degree";
            }

            if (dtpolygonTDInfo.Columns[4].ColumnName != "Minutes")
            {
                return "5th cloumn name in TD table must  be Minutes";
            }

            if (dtpolygonTDInfo.Columns[5].ColumnName != "EastWest")
            {
                return "6th cloumn name in TD table must  be EastWest";
            }

            if (dtpolygonTDInfo.Columns[6].ColumnName != "Distance")
            {
                return "7th cloumn name in TD table must  be Distance";
            }
            // Row i must hold the text i in its first column, so StartPoint values must run 0, 1,
            // 2 and so on with no gaps; a table whose rows run 1, 2, 3 fails at the very first
            // row.
            for (int i = 0; i < dtpolygonTDInfo.Rows.Count; i++)
            {
                if (dtpolygonTDInfo.Rows[i].ItemArray[0].ToString().Equals((i).ToString()) == false)
                {
                    return "Missing Line Segment in TD or \nTD Table not sorted on Start_Point,End_Point";
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Requires exactly five columns named Poly_No, Plan_No, Block_No, Lot_No and Area in that
        /// order; it checks only the names, not the values.
        /// </summary>
        private string ValidateParcelInfo(DataRow dtpolygonInfo)
        {
            if (dtpolygonInfo == null)
            {
                return "Can Not Generate parcel from Blank Parcel information";
            }
            if (dtpolygonInfo.ItemArray.Length != 5)
            {
                return "Provided column For Parcel Information must be 5 only";
            }

            if (dtpolygonInfo.Table.Columns[0].ToString() != "Poly_No")
            {
                return "1st cloumn name in Parcle data must be Poly_No";
            }
            if (dtpolygonInfo.Table.Columns[1].ToString() != "Plan_No")
            {
                return "2nd cloumn name in Parcle data must be Plan_No";
            }
            if (dtpolygonInfo.Table.Columns[2].ToString() != "Block_No")
            {
                return "3rd cloumn name in Parcle data must be Block_No";
            }
            if (dtpolygonInfo.Table.Columns[3].ToString() != "Lot_No")
            {
                return "4th cloumn name in Parcle data must be Lot_No";
            }
            if (dtpolygonInfo.Table.Columns[4].ToString() != "Area")
            {
                return "5th cloumn name in Parcle data must be Area";
            }
            return string.Empty;
        }
  
        /// <summary>
        /// Fills one departure and one latitude per row and sums the distances of every row except
        /// row 0. Row 0 only places the first corner relative to the origin and is never drawn as
        /// an edge (see CreateShapeFile), so its length stays out of the perimeter.
        /// </summary>
        private string CalculateLatitudeDepartureFromBearingDist(DataTable tblBearingDetails, out double[] XCoords, out double[] YCoords, out double Perimeter)
        {
            string _strErrmsg = string.Empty;
            // The arrays are sized to the row count before the loop, so any row skipped below
            // keeps zero in both arrays.
            XCoords = new double[tblBearingDetails.Rows.Count];
            YCoords = new double[tblBearingDetails.Rows.Count];
            Perimeter = 0;

            try
            {

                double totDegree = 0;
                double latitude = 0;
                double departure = 0;
                double Minute = 0;
                int Degree = 0;

                string GridN_S = string.Empty;
                string GridE_W = string.Empty;

                for (int i = 0; i < tblBearingDetails.Rows.Count; i++)
                {

                    // Normalising first means values such as " n " or "N\t" compare as "N"; a
                    // DBNull cell becomes an empty string and the row is skipped.
                    GridN_S = GetCorrectStringFormate(tblBearingDetails.Rows[i]["NorthSouth"]);
                    GridE_W = GetCorrectStringFormate(tblBearingDetails.Rows[i]["EastWest"]);

                    //if someone has taken wrong Grid Info then it will be by pass
                    if (GridN_S.Length == 0 || GridE_W.Length == 0)
                    {
                        continue;
                    }

                    string Deg = GetCorrectStringFormate(tblBearingDetails.Rows[i]["Degree"]);
                    string Min = GetCorrectStringFormate(tblBearingDetails.Rows[i]["Minutes"]);

 
                    // Skipped rows add nothing to the running coordinates, so their point in
                    // GetLocalCorrdinate repeats the previous one.
                    if (Deg.Length == 0 || Min.Length == 0)
                    {
                        continue;
                    }
                    // Degree must be a whole number: a value such as "30.5" makes int.Parse throw,
                    // which aborts the whole loop and returns the exception text.
                    Degree = int.Parse(GetCorrectStringFormate(tblBearingDetails.Rows[i]["Degree"]));
                    Minute = double.Parse(GetCorrectStringFormate(tblBearingDetails.Rows[i]["Minutes"]));
                    double distance = 0;

                    // The result is not checked, so an empty, negative or non-numeric distance
                    // leaves distance at 0 and the row adds zero latitude and departure.
                    IsValidSegmentDistance_Area(tblBearingDetails.Rows[i]["Distance"], out distance);

                    // Minutes become a fraction of a degree; for example 30 degrees 30 minutes
                    // gives 30.5.
                    totDegree = Degree + (Minute / 60);
                    // The bearing is measured from north or south toward east or west, so the
                    // north/south letter signs the cosine part and the east/west letter signs the
                    // sine part; for N 30°30' E over 100 m this gives a latitude of about 86.17
                    // and a departure of about 50.76.
                    latitude = FindLatitude_Departure(GridN_S, totDegree, distance);
                    departure = FindLatitude_Departure(GridE_W, totDegree, distance);

                    XCoords[i] = departure;
                    YCoords[i] = latitude;
                    // sum of all distance from the start point until last traverse
                    if (i != 0)
                    {
                        Perimeter = Perimeter + distance;
                    }

                }
            }
            catch (Exception ex)
            {
                _strErrmsg = ex.Message+"\n"+ex.StackTrace;
            }
            return _strErrmsg;
        }
        /// <summary>
        /// Returns the value in upper case with all spaces, tabs and line breaks removed; if the
        /// input is null, ToString throws and the exception text is returned in place of a value.
        /// </summary>
        private string GetCorrectStringFormate(object pObjInput)
        {
            string pStrOutput = "";

            try
            {
                pStrOutput = pObjInput.ToString().Trim().ToUpper();
                pStrOutput = pStrOutput.Replace("\r", "");
                pStrOutput = pStrOutput.Replace("\n", "");
                pStrOutput = pStrOutput.Replace("\t", "");
                pStrOutput = pStrOutput.Replace(" ", "");

            }
            catch (Exception ex1)
            {
                return ex1.Message + "\n" + ex1.StackTrace;
            }

            return pStrOutput;
        }
        /// <summary>
        /// N and S return the cosine component and E and W return the sine component, with S and W
        /// negative; any other letter returns 0.
        /// </summary>
        private double FindLatitude_Departure(string StrGrid, double Totdeg, double distance)
        {

            double FindLatDep = 0;

            try
            {

                switch (StrGrid.Trim().ToUpper())
                {
                    case "N":
                        FindLatDep = Math.Cos((Totdeg * System.Math.PI) / 180) * distance;
                        break;
                    case "S":
                        FindLatDep = Math.Cos((Totdeg * System.Math.PI) / 180) * distance * -1;
                        break;
                    case "E":
                        FindLatDep = Math.Sin((Totdeg * System.Math.PI) / 180) * distance;
                        break;
                    case "W":
                        FindLatDep = Math.Sin((Totdeg * System.Math.PI) / 180) * distance * -1;
                        break;
                }
            }
            catch (Exception)
            {
            }

            return FindLatDep;
        }
        /// <summary>
        /// Each point is the previous point plus this row's change, rounded to three decimals at
        /// every step, so rounding builds up along the traverse. For example, changes of (5, -3)
        /// and then (50.76, 86.17) give (20005, 19997) and then (20055.76, 20083.17).
        /// </summary>
        private string GetLocalCorrdinate(int tablerowcount, double[] pArrDeparture, double[] pArrLatitude, out double[] XLocal, out double[] YLocal)
        {
            string _strErrMsg = string.Empty;
            XLocal = new double[tablerowcount];
            YLocal = new double[tablerowcount];

            double LocalEasting = 0;
            double LocalNorthing = 0;
     
            try
            {
                for (int i = 0; i < tablerowcount; i++)
                {
                    // The first point is offset from the fixed 20000,20000 origin, which keeps
                    // local coordinates positive for parcels a few kilometres across.
                    if (i == 0)
                    {
                        LocalEasting = Math.Round((20000 + pArrDeparture[i]), 3);
                        LocalNorthing = Math.Round((20000 + pArrLatitude[i]), 3);

                        XLocal[i] = LocalEasting;
                        YLocal[i] = LocalNorthing;
                    }
                    else
                    {
                        LocalEasting = Math.Round((XLocal[i - 1] + pArrDeparture[i]), 3);
                        LocalNorthing = Math.Round((YLocal[i - 1] + pArrLatitude[i]), 3);

                        XLocal[i] = LocalEasting;
                        YLocal[i] = LocalNorthing;
                    }
                }
            }
            catch (Exception ex1)
            {
                _strErrMsg = ex1.Message;
            }
            return _strErrMsg;
        }
        /// <summary>
        /// Returns false and leaves the output at 0 for empty, non-numeric or negative input;
        /// thousands separators and line breaks are removed first, so "1,250.5" parses as 1250.5.
        /// </summary>
        private bool IsValidSegmentDistance_Area(object objInput, out double pValidOutput)
        {

            bool bIfValid = true;
            pValidOutput = 0;
            try
            {
                if (objInput == null || objInput.ToString().Length == 0)
                    return false;

                if (objInput.ToString().Trim().Length > 0)
                {
                    string strInput = objInput.ToString().Trim();

                    if (strInput.IndexOf(',') > -1)
                        strInput = strInput.Replace(",", "");

                    strInput = strInput.Replace("\r", "");
                    strInput = strInput.Replace("\n", "");
                    strInput = strInput.Replace("\t", "");

                    if (IsDecimal(strInput).Equals(false))
                        return false;

                    if (double.Parse(strInput) < 0)
                        return false;

                    pValidOutput = double.Parse(strInput);

                }
            }
            catch (Exception)
            {
                bIfValid = false;
            }
            return bIfValid;
        }
        private bool IsDecimal(string theValue)
        {

            try
            {
                Convert.ToDouble(theValue);
                return true;
            }
            catch
            {
                return false;
            }
        }
        private void ShowOnMapControl(DataTable TDTable)
        {
            
        }
        /// <summary>
        /// Replaces whatever the map shows with the new layers. The point layer is added before the
        /// line layer, and the annotation layer is added only when its path is not empty.
        /// </summary>
        private string ShowParcelOnControl(string ShpFileName,string PointShpFileName,string AnnotShpFileName)
        {
            
            try
            {
                //Clear the ShapeFile on Control
                ParcelView.ClearShapeFiles();

                string strLineLayerName = string.Empty;
                string strPointLayerName = string.Empty;
                string strAnnotLayername = string.Empty;
                ShapeFile pointShapeFile;
                ShapeFile annotShapeFile;
                ShapeFile LineShapeFile;

                if (PointShpFileName != string.Empty)
                {
                    strPointLayerName = System.IO.Path.GetFileNameWithoutExtension(PointShpFileName);
                    
                    // The third argument names the attribute field that labels each feature, so
                    // this field name must match the one defined for the point file in
                    // CreateShapeFile.
                    pointShapeFile = ParcelView.AddShapeFile(PointShpFileName, strPointLayerName, "PointID");
                    pointShapeFile.RenderSettings.ToolTipFieldName = "PointID";
                    pointShapeFile.RenderSettings.PointSize = 5;
                    pointShapeFile.RenderSettings.IsSelectable = false;
 

                }
                if (AnnotShpFileName != string.Empty)
                {
                    strAnnotLayername = System.IO.Path.GetFileNameWithoutExtension(AnnotShpFileName);

                    annotShapeFile = ParcelView.AddShapeFile(AnnotShpFileName, strAnnotLayername, "TD_Desc");
 


                }
                strLineLayerName = System.IO.Path.GetFileNameWithoutExtension(ShpFileName);
                
                // The line layer is always loaded; it is the only selectable layer, and its
                // tooltip shows the TD_Desc text written for each edge.
                LineShapeFile = ParcelView.AddShapeFile(ShpFileName, strLineLayerName, "TD_Desc");
                LineShapeFile.RenderSettings.LineType = LineType.Embosed;
                LineShapeFile.RenderSettings.OutlineColor = Color.Red;
                LineShapeFile.RenderSettings.PenWidthScale = 0;
                LineShapeFile.RenderSettings.IsSelectable = true;
                LineShapeFile.RenderSettings.ShadowText = false;
                LineShapeFile.RenderSettings.ToolTipFieldName = "TD_Desc";
 

                // Fitting the full extent and then scaling the zoom by 0.95 leaves a small margin
                // so the parcel edges do not touch the map border.
                ParcelView.ZoomToFullExtent();
                ParcelView.ZoomLevel = 0.95*ParcelView.ZoomLevel;
                 return string.Empty;
            }

            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// Writes the traverse as a polyline shapefile with one two-point record per edge and a
        /// point shapefile with one record per edge start, both in an EGSShpLibDir folder under the
        /// user's documents. It returns the error text on failure and leaves the output names empty
        /// in that case.
        /// </summary>
        private string CreateShapeFile(DataRow ParcelInfo,DataTable TDTable, double[] XLocal, double[] YLocal, out string ShpFileName, out string PointShpFileName, out string AnnotShpFileName)
        {
            string _ReturnMsg = string.Empty;

            ShpFileName = string.Empty;
            PointShpFileName = string.Empty;
            AnnotShpFileName = string.Empty;
            try
            {

                String strSaveloc = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\EGSShpLibDir";
                System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(strSaveloc);
                if (dirInfo.Exists == false)
                    dirInfo.Create();

                // Tick-based names give each call its own set of files, so earlier parcels are not
                // overwritten.
                string strCurDateTime = DateTime.Now.Ticks.ToString();
                string ShpFileLine = strCurDateTime + "_Line";
                string ShpFilePoint = strCurDateTime + "_Point";
                string ShpFileAnnot = strCurDateTime + "_Annot";

                // The number of descriptors in each array must match the length of the value
                // arrays passed to AddRecord below: ten for lines, one for points and five for
                // annotation.
                DbfFieldDesc[] LineDbfFD = new DbfFieldDesc[10];
                DbfFieldDesc[] PointDbfFD = new DbfFieldDesc[1];
                DbfFieldDesc[] AnnotDbfFD = new DbfFieldDesc[5];

                //Define DbfFields for PointShpFile
                PointDbfFD[0].FieldName = "PointID";
                PointDbfFD[0].FieldType = DbfFieldType.Character;
                PointDbfFD[0].FieldLength = 5;


                //Define DbfFields for AnnotationShpFile
                AnnotDbfFD[0].FieldName = "Poly_No";
                AnnotDbfFD[0].FieldType = DbfFieldType.Character;
                AnnotDbfFD[0].FieldLength = 20;

                AnnotDbfFD[1].FieldName = "Plan_No";
                AnnotDbfFD[1].FieldType = DbfFieldType.Character;
                AnnotDbfFD[1].FieldLength = 20;

                AnnotDbfFD[2].FieldName = "Block_No";
                AnnotDbfFD[2].FieldType = DbfFieldType.Character;
                AnnotDbfFD[2].FieldLength = 20;

                AnnotDbfFD[3].FieldName = "Lot_No";
                AnnotDbfFD[3].FieldType = DbfFieldType.Character;
                AnnotDbfFD[3].FieldLength = 20;

                AnnotDbfFD[4].FieldName = "TD_Desc";
                AnnotDbfFD[4].FieldType = DbfFieldType.Character;
                AnnotDbfFD[4].FieldLength = 100;


                //Define DbfFields for LineShpFile
                LineDbfFD[0].FieldName = "Poly_No";
                LineDbfFD[0].FieldType = DbfFieldType.Character;
                LineDbfFD[0].FieldLength = 20;

                LineDbfFD[1].FieldName = "Plan_No";
                LineDbfFD[1].FieldType = DbfFieldType.Character;
                LineDbfFD[1].FieldLength = 20;

                LineDbfFD[2].FieldName = "Block_No";
                LineDbfFD[2].FieldType = DbfFieldType.Character;
                LineDbfFD[2].FieldLength = 20;

                LineDbfFD[3].FieldName = "Lot_No";
                LineDbfFD[3].FieldType = DbfFieldType.Character;
                LineDbfFD[3].FieldLength = 20;

                LineDbfFD[4].FieldName = "NS";
                LineDbfFD[4].FieldType = DbfFieldType.Character;
                LineDbfFD[4].FieldLength = 2;


                LineDbfFD[5].FieldName = "Deg";
                LineDbfFD[5].FieldType = DbfFieldType.Character;
                LineDbfFD[5].FieldLength = 10;


                LineDbfFD[6].FieldName = "Min";
                LineDbfFD[6].FieldType = DbfFieldType.Character;
                LineDbfFD[6].FieldLength = 10;

                LineDbfFD[7].FieldName = "EW";
                LineDbfFD[7].FieldType = DbfFieldType.Character;
                LineDbfFD[7].FieldLength = 2;


                LineDbfFD[8].FieldName = "Dist";
                LineDbfFD[8].FieldType = DbfFieldType.Character;
                LineDbfFD[8].FieldLength = 10;

                LineDbfFD[9].FieldName = "TD_Desc";
                LineDbfFD[9].FieldType = DbfFieldType.Character;
                LineDbfFD[9].FieldLength = 100;

                // These value buffers and the point arrays below are reused for every record and
                // are overwritten on each pass of the loop.
                string[] fieldVal = new string[10];
                string[] fieldValAnnot = new string[5];
                string[] fieldValPoint = new string[1];

                ShapeFileWriter LineWriter = ShapeFileWriter.CreateWriter(strSaveloc, ShpFileLine, ShapeType.PolyLine, LineDbfFD);
                ShapeFileWriter PointWriter = ShapeFileWriter.CreateWriter(strSaveloc, ShpFilePoint, ShapeType.Point, PointDbfFD);

                PointD[] XYPoint = new PointD[2];

                PointD[] XYPointAnnot = new PointD[1];

                // Starting at row 1 means edge n runs from point n-1 to point n and carries the
                // bearing attributes of table row n; row 0 becomes only the first corner.
                for (int row = 1; row < XLocal.Length; row++)
                {

                    // for  lineshapefile data
                    XYPoint[0].X = XLocal[row - 1];
                    XYPoint[0].Y = YLocal[row - 1];
                    XYPoint[1].X = XLocal[row];
                    XYPoint[1].Y = YLocal[row];

                    fieldVal[0] = ParcelInfo["Poly_No"].ToString();
                    fieldVal[1] = ParcelInfo["Plan_No"].ToString();
                    fieldVal[2] = ParcelInfo["Block_No"].ToString();
                    fieldVal[3] = ParcelInfo["Lot_No"].ToString();
                    fieldVal[4] = TDTable.Rows[row]["NorthSouth"].ToString();
                    fieldVal[5] = TDTable.Rows[row]["Degree"].ToString();
                    fieldVal[6] = TDTable.Rows[row]["Minutes"].ToString();
                    fieldVal[7] = TDTable.Rows[row]["EastWest"].ToString();
                    fieldVal[8] = TDTable.Rows[row]["Distance"].ToString();
                    // Builds the readable label, for example N 30° 30'' E , 100 M for a
                    // north-30-degrees-30-minutes-east leg of 100.
                    fieldVal[9] = fieldVal[4] + " " + fieldVal[5] + "° " + fieldVal[6] + "'' " + fieldVal[7] + " , " + fieldVal[8] + " M";

                    LineWriter.AddRecord(XYPoint, XYPoint.Length, fieldVal);

                    //for point shapefile data
                    XYPointAnnot[0].X = XLocal[row - 1];
                    XYPointAnnot[0].Y = YLocal[row - 1];
                    // Each point takes the row number of the edge it starts, so the final corner
                    // of the traverse gets no point record.
                    fieldValPoint[0] = row.ToString();

                    PointWriter.AddRecord(XYPointAnnot, XYPointAnnot.Length, fieldValPoint);


                }

                // Both writers are closed before the paths are returned, which the map needs to
                // read complete files.
                LineWriter.Close();
                PointWriter.Close();

                ShpFileName = strSaveloc + "\\" + ShpFileLine + ".shp";
                PointShpFileName = strSaveloc + "\\" + ShpFilePoint + ".shp";
                // No annotation file is written, so ShowParcelOnControl skips the annotation
                // layer.
                AnnotShpFileName = string.Empty;
            }
            catch (Exception ex)
            {
                _ReturnMsg = ex.Message;
                return _ReturnMsg;
            }
 
            return _ReturnMsg;
        }
        #endregion //local method

        private void TdToParcelControl_Load(object sender, EventArgs e)
        {

        }

        private void ZoomIn_Click(object sender, EventArgs e)
        {
            // Zoom in and zoom out use factors that are not inverses: one zoom in followed by one
            // zoom out leaves the level at 1.125 times where it started.
            ParcelView.ZoomLevel = 1.5 * ParcelView.ZoomLevel;
        }

        private void ZoomOut_Click(object sender, EventArgs e)
        {
            ParcelView.ZoomLevel = 0.75 * ParcelView.ZoomLevel;

        }

        private void ZoomFull_Click(object sender, EventArgs e)
        {
            ParcelView.ZoomToFullExtent();
            ParcelView.ZoomLevel = 0.95*ParcelView.ZoomLevel;
        }

        /// <summary>
        /// Refits the parcel whenever the map is resized, which also discards any manual zoom the
        /// user had set.
        /// </summary>
        private void ParcelView_Resize(object sender, EventArgs e)
        {
            ParcelView.ZoomToFullExtent();
            ParcelView.ZoomLevel = 0.95*ParcelView.ZoomLevel;
        }


        /// <summary>
        /// Returns an empty string on success or the full exception text, stack included, if
        /// clearing fails.
        /// </summary>
        public string ClearParcel()
        {
            string _strMsg = string.Empty;
           
            try
            {
                ParcelView.ClearShapeFiles();
                rtfLotData.Clear();
            }
            catch(Exception ex)
            {
                _strMsg  = ex.ToString(); 
            }


            return _strMsg;

        }
    }

 
 
}
