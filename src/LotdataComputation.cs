/*
 * Checks a surveyed lot's traverse against its recorded figures. LotDataComputation takes
 * per-course latitudes and departures plus the encoded area and perimeter, stores the closure
 * sums, misclosure and computed area in the public Get_ fields, then calls GetParcelStatus to
 * grade them. The area comes from CalculateAreaFromLatDept, which runs a double-meridian-distance
 * sum over the same arrays. GetParcelStatus reads only the fields, so it depends on
 * LotDataComputation filling them first. Results stay on the instance and are read from the
 * fields; the bool return only says whether the check ran.
 */
using System;

namespace SyvoRix
{
    class LotdataComputation
    {
        /// <summary>
        /// The public fields are the outputs of LotDataComputation and GetParcelStatus; callers
        /// read them after a call returns.
        /// </summary>
        public double Get_ParcelNumber = 0.00;
        public string Get_PlanNo = string.Empty;
        public string Get_BlockNo = string.Empty;
        public string Get_LotNo = string.Empty;
        public double Get_EncodedArea = 0;
        public double Get_CalculatedArea = 0;
        public double Get_Perimeter = 0;
        /// <summary>
        /// Distance from the sums of latitudes and departures to zero, rounded to 2 places; 0 means
        /// the lot is treated as closed.
        /// </summary>
        public double Get_LEC = 0;
        /// <summary>
        /// Perimeter divided by Get_LEC; left at 0 when Get_LEC is 0.
        /// </summary>
        public double Get_REC = 0;
        public double Get_LatitudeSum = 0;
        public double Get_DepartureSum = 0;
        public string Get_ParcelStatusRemark = string.Empty;
        public string Get_ParcelCloserRemark = string.Empty;
        /// <summary>
        /// Holds exception text, or a RET-ERROR message from GetParcelStatus, when a call returns
        /// false.
        /// </summary>
        public string Get_LotDataComErrMsg = string.Empty;
        public bool Get_isParcelGeomClose = false;
        /// <summary>
        /// Index 0 of both arrays is the starting point and is skipped; each later index holds one
        /// course. The loop bound comes from pArrDeparture only, so pArrLatitude must be at least
        /// as long. A shorter or null array throws, which is caught below and returns false with
        /// the message in Get_LotDataComErrMsg.
        /// </summary>
        public bool LotDataComputation(string PlanNo, string BlockNo, string LotNo, double EncodedArea, double[] pArrDeparture,
                double[] pArrLatitude, double Perimeter)
        {
            try
            {
                Get_ParcelNumber = 0.00;
                Get_PlanNo = PlanNo;
                Get_BlockNo = BlockNo;
                Get_LotNo = LotNo;
                Get_EncodedArea = EncodedArea;
                Get_Perimeter = Perimeter;
                // Cleared on entry so text from an earlier failed lot does not remain after a
                // successful one.
                Get_LotDataComErrMsg = string.Empty;
                double Dept = 0, Lat = 0;
                for (int i = 1; i < pArrDeparture.Length; i++)//compute for all lot points except the first item in the array...
                {
                    Lat = Lat + pArrLatitude[i];
                    Dept = Dept + pArrDeparture[i];
                }
                Get_LatitudeSum = Math.Round(Lat, 2);
                Get_DepartureSum = Math.Round(Dept, 2);
                // Uses the unrounded sums, then rounds; e.g. Lat 0.03 and Dept -0.04 give 0.05.
                // Any misclosure under 0.005 rounds to 0 and so counts as closed.
                Get_LEC = Math.Round(Math.Sqrt((Lat * Lat) + (Dept * Dept)), 2);
                // Set on every call, so an earlier closed lot does not mark a later open one closed.
                Get_isParcelGeomClose = Get_LEC == 0;
                // Reset each call; the guard avoids dividing by zero. E.g. perimeter 150 and LEC
                // 0.05 give REC 3000.
                Get_REC = 0;
                if (Get_LEC > 0)
                {
                    Get_REC = Math.Round(Get_Perimeter / Get_LEC, 2);
                }

                double CalAreaFromLatDept = CalculateAreaFromLatDept(pArrDeparture, pArrLatitude);

                Get_CalculatedArea = Math.Round(CalAreaFromLatDept, 2);

                // GetParcelStatus reads the Get_ fields set above, so it must run after they are
                // all assigned. True means the check ran. An open lot or an area outside tolerance
                // still returns true, so read Get_ParcelCloserRemark for the outcome.
                return GetParcelStatus();
            }
            catch (Exception ex)
            {

                Get_LotDataComErrMsg = ex.Message;
                return false;
            }

        }

        /// <summary>
        /// Builds a running value per course from the departures, multiplies it by that course's
        /// latitude and halves the absolute total. Worked square with courses (lat, dep) of (10,0),
        /// (0,10), (-10,0), (0,-10): running values 0, 10, 20, 10 give products 0, 0, -200, 0, so
        /// the area is 100.
        /// </summary>
        private double CalculateAreaFromLatDept(double[] pArrDeparture, double[] pArrLatitude)
        {
            double areaSum = 0;
            try
            {
                // One slot per course. A departure array of length 1 gives an empty array and area
                // 0; length 0 makes the size -1, which throws here and is swallowed, also
                // returning 0.
                double[] DepartureXVal = new double[pArrDeparture.Length - 1];//since arr.length includes the first sample...
                for (int i = 0, j = 1; j < pArrDeparture.Length; i++, j++)
                {
                    if (j == 1)
                    {
                        DepartureXVal[i] = pArrDeparture[j];//a temp departure value 
                    }
                    else
                    {
                        // Each value adds the current and previous departures to the previous
                        // value; e.g. departures 0 then 10 give 0 then 0 + 10 + 0 = 10.
                        DepartureXVal[i] = pArrDeparture[j] + pArrDeparture[j - 1] + DepartureXVal[i - 1];//cumulative departure X axis correction for its 
                        //input departure...
                    }



                    areaSum = areaSum + (DepartureXVal[i] * pArrLatitude[j]);//area based on the cumulative departures and latitudes...
                    //since these arrays(latitude and departure) include the frist point, we
                    //start at the j==1 where the [0] index are the first point in the 
                    //Lat and dept array
                    //the area is half of the sum and always provide a positive area...
                }
                areaSum = Math.Abs(areaSum / 2);


            }
            catch (Exception)
            {
            }
            // If an exception stops the loop, the sum gathered so far is returned without the
            // halving step.
            return areaSum;
        }

        /// <summary>
        /// Grades closure and area separately into two flags, then maps the pair, together with
        /// whether LEC is 0, to a closure remark and a status sentence. Returns false only for a
        /// non-positive perimeter or a thrown exception.
        /// </summary>
        private bool GetParcelStatus()
        {
            double dbl_EncodedArea = Get_EncodedArea;
            double dbl_CalculatedArea = Get_CalculatedArea;
            double dbl_Perimeter = Get_Perimeter;
            double dbl_LEC = Get_LEC;
            double dbl_REC = Get_REC;

            string ParcelCloserRemark = string.Empty;
            string ParcelStatus = string.Empty;
            // For both flags 0 means the check passed and 1 means it failed.
            int ClosurePass = 0;
            int AreaPass = 0;

            try
            {
                // A zero or negative perimeter would make the closure ratio below undefined.
                if (dbl_Perimeter <= 0)
                {
                    Get_LotDataComErrMsg = "RET-ERROR:Perimeter = " + dbl_Perimeter.ToString() + " ,perimeter must be grater then zero(0) for a parcel";
                    return false;
                }

                // Perimeter bands are contiguous because each lower bound uses > and each upper
                // bound <=. The allowed LEC/perimeter ratio tightens as the perimeter grows:
                // 0.001, 0.0005, 1/3000, 0.00025, then 0.0002. E.g. perimeter 25 and LEC 0.01 give
                // 0.0004, which passes; LEC 0.02 gives 0.0008, which fails.
                if (dbl_Perimeter <= 19.99)
                {
                    if (Math.Round(dbl_LEC / dbl_Perimeter, 6) <= Math.Round(0.001, 6)) ClosurePass = 0;
                    else ClosurePass = 1;
                }
                if (dbl_Perimeter > 19.99 && dbl_Perimeter <= 29.99)
                {
                    if (Math.Round(dbl_LEC / dbl_Perimeter, 6) <= Math.Round(0.0005, 6)) ClosurePass = 0;
                    else ClosurePass = 1;
                }
                if (dbl_Perimeter > 29.99 && dbl_Perimeter <= 39.99)
                {
                    // Both sides are rounded to 6 places, so the limit compared is 0.000333.
                    if (Math.Round(dbl_LEC / dbl_Perimeter, 6) <= Math.Round((1d / 3000), 6)) ClosurePass = 0;
                    else ClosurePass = 1;
                }
                if (dbl_Perimeter > 39.99 && dbl_Perimeter <= 49.99)
                {
                    if (Math.Round(dbl_LEC / dbl_Perimeter, 6) <= Math.Round(0.00025, 6)) ClosurePass = 0;
                    else ClosurePass = 1;
                }
                if (dbl_Perimeter > 49.99)
                {
                    if (Math.Round(dbl_LEC / dbl_Perimeter, 6) <= Math.Round(0.0002, 6)) ClosurePass = 0;
                    else ClosurePass = 1;
                }

                // Large lots allow a difference of one ten-thousandth of the encoded area, and a
                // difference equal to it fails. E.g. encoded 20000 allows under 2, so a computed
                // 20001.5 passes.
                if (dbl_EncodedArea > 10000)
                {
                    if ((Math.Abs(dbl_CalculatedArea - dbl_EncodedArea) >= dbl_EncodedArea / 10000))
                    {
                        AreaPass = 1;
                    }
                    else
                        AreaPass = 0;
                }
                // Smaller lots allow a fixed difference of 1; exactly 1 still passes because the
                // test is strictly greater.
                if (dbl_EncodedArea <= 10000)
                {
                    if ((Math.Abs(dbl_CalculatedArea - dbl_EncodedArea) > 1))
                    {
                        AreaPass = 1;
                    }
                    else
                        AreaPass = 0;
                }
                // The branches are checked independently, and at most one matches. An area failure
                // (AreaPass == 1) always implies unequal areas, so those branches need no "no
                // change" case. LEC == 0 always yields ClosurePass == 0, so no branch covers
                // ClosurePass 1 with a closed lot.
                if (ClosurePass == 0 && AreaPass == 0 && dbl_LEC == 0)
                {
                    // Only this block sets "Without Error"; every other combination reports "With
                    // Error", and each status sentence says which way the computed area moved from
                    // the encoded one.
                    if (dbl_EncodedArea < dbl_CalculatedArea)
                    {
                        ParcelCloserRemark = "Without Error";
                        ParcelStatus = "Parcel is closed; increase in area is within the allowable limit; REC is within the accepted accuracy.";
                    }
                    else if (dbl_EncodedArea > dbl_CalculatedArea)
                    {
                        ParcelCloserRemark = "Without Error";
                        ParcelStatus = "Parcel is closed; decrease in area is within the allowable limit; REC is within the accepted accuracy.";
                    }
                    else
                    {
                        ParcelCloserRemark = "Without Error";
                        ParcelStatus = "Parcel is closed; no increase or decrease in area; REC is within the acceptable accuracy.";
                    }
                }
                if (ClosurePass == 0 && AreaPass == 1 && dbl_LEC == 0)
                {
                    if (dbl_EncodedArea < dbl_CalculatedArea)
                    {
                        ParcelCloserRemark = "With Error";
                        ParcelStatus = "Parcel is closed; increase in area is below the allowable limit; REC is within the accepted accuracy.";
                    }
                    else if (dbl_EncodedArea > dbl_CalculatedArea)
                    {
                        ParcelCloserRemark = "With Error";
                        ParcelStatus = "Parcel is closed; decrease in area is below the allowable limit; REC is within the accepted accuracy.";
                    }
                }
                if (ClosurePass == 1 && AreaPass == 1 && dbl_LEC != 0)
                {
                    if (dbl_EncodedArea < dbl_CalculatedArea)
                    {
                        ParcelCloserRemark = "With Error";
                        ParcelStatus = "Parcel is open; increase in area is below the allowable limit; REC is below the accepted accuracy.";
                    }
                    else if (dbl_EncodedArea > dbl_CalculatedArea)
                    {
                        ParcelCloserRemark = "With Error";
                        ParcelStatus = "Parcel is open; decrease in area is below the allowable limit; REC is below the accepted accuracy.";
                    }
                }
                if (ClosurePass == 1 && AreaPass == 0 && dbl_LEC != 0)
                {
                    if (dbl_EncodedArea < dbl_CalculatedArea)
                    {
                        ParcelCloserRemark = "With Error";
                        ParcelStatus = "Parcel is open; increase in area is within the allowable limit; REC is below the accepted accuracy.";
                    }
                    else if (dbl_EncodedArea > dbl_CalculatedArea)
                    {
                        ParcelCloserRemark = "With Error";
                        ParcelStatus = "Parcel is open; decrease in area is within the allowable limit; REC is below the accepted accuracy.";
                    }
                    else
                    {
                        ParcelCloserRemark = "With Error";
                        ParcelStatus = "Parcel is open; no increase or decrease in area; REC is below the acceptable accuracy.";
                    }
                }
                if (ClosurePass == 0 && AreaPass == 1 && dbl_LEC != 0)
                {
                    if (dbl_EncodedArea < dbl_CalculatedArea)
                    {
                        ParcelCloserRemark = "With Error";
                        ParcelStatus = "Parcel is open; increase in area is below the allowable limit; REC is within the accepted accuracy.";
                    }
                    else if (dbl_EncodedArea > dbl_CalculatedArea)
                    {
                        ParcelCloserRemark = "With Error";
                        ParcelStatus = "Parcel is open; decrease in area is below the allowable limit; REC is within the accepted accuracy.";
                    }
                }
                if (ClosurePass == 0 && AreaPass == 0 && dbl_LEC != 0)
                {
                    if (dbl_EncodedArea < dbl_CalculatedArea)
                    {
                        ParcelCloserRemark = "With Error";
                        ParcelStatus = "Parcel is open; increase in area is within the allowble limit; REC is within the accepted accuracy.";
                    }
                    else if (dbl_EncodedArea > dbl_CalculatedArea)
                    {
                        ParcelCloserRemark = "With Error";
                        ParcelStatus = "Parcel is open; decrease in area is within the allowable limit; REC is within the accepted accuracy.";
                    }
                    else
                    {
                        ParcelCloserRemark = "With Error";
                        ParcelStatus = "Parcel is open; no increase or decrease in area; REC is within the acceptable accuracy.";
                    }
                }

                // The remarks are copied to the fields only after every branch has run, so an
                // exception thrown above leaves the earlier values in place.
                Get_ParcelStatusRemark = ParcelStatus;

                Get_ParcelCloserRemark = ParcelCloserRemark;

                return true;
            }
            catch (Exception ex)
            {
                // The RET-ERROR prefix matches the perimeter error above, so callers get the same
                // form for both kinds of failure.
                Get_LotDataComErrMsg = "RET-ERROR:" + ex.Message;
                return false;
            }

        }

    }
}
