/*
 * Builds periodic incident charts from an overlay chosen in the host GIS. The constructor lists
 * the overlays, and picking one fills the field combos with that overlay's property names. Showing
 * the preview page counts the overlay's items and draws the chart. Single date/time counts go
 * through CountPeriodic into a weekday by hour or weekday by month grid. Aoristic counts go
 * through CreateAoristicPeriodic, which spreads each incident's earliest-to-latest window over
 * hour slots with CalcPeriodicValues. CreateChart then draws the Sunday-first Globals.Week grid as
 * rectangles on a new overlay and, depending on the path, stores range and label themes over each
 * cell's Incidents# value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Cadcorp.SIS.GisLink.Library;
using Divelements.WizardFramework;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Crime_Analysis
{
    public partial class CrimeWizard : Form
    {
        private enum Period
        {
            P_WEEK,
            P_YEAR
        }

        /// <summary>
        /// Index of the overlay picked in the list, which the constructor's fill order makes the
        /// host's overlay number; CountPeriodic scans this overlay.
        /// </summary>
        private int iOverlay;

        public CrimeWizard()
        {
            InitializeComponent();
            // The list keeps the host's overlay order, so its index is the overlay number.
            int nOverlays = Loader.SIS.GetInt(2, 0, "_nOverlay&");
            // With no overlays loopTo is -1, so the loop adds nothing and the selection below is
            // skipped.
            var loopTo = checked(nOverlays - 1);
            for (int i = 0; i <= loopTo; i++)
            {
                lsPeriodicOverlays.Items.Add(Loader.SIS.GetStr(1, i, "_name$"));
            }
            if (nOverlays > 0)
            {
                // Setting the index raises SelectedIndexChanged, which fills the field combos for
                // the first overlay.
                lsPeriodicOverlays.SelectedIndex = 0;
            }
        }

        private void lsPeriodicOverlays_SelectedIndexChanged(object sender, EventArgs e)
        {
            iOverlay = lsPeriodicOverlays.SelectedIndex;
            // The host returns the overlay's property names as one tab-separated string; each name
            // becomes a choice in all three field combos, replacing the previous overlay's names.
            string[] Properties = Loader.SIS.GetStr(1, iOverlay, "_properties$").Split('\t');
            foreach (ComboBox cbo in new[] { cboDateTimeC, cboEarliestC, cboLatestC })
            {
                cbo.Items.Clear();
                cbo.Items.AddRange(Properties);
            }
        }

        private void btnSample_Click(object sender, EventArgs e)
        {
            // Shows a fixed sample picture of a weekly chart as a modal dialog owned by this form;
            // no overlay data is read.
            var oChartImage = new ChartImage();
            oChartImage.picSample.Image = My.Resources.Resources.SampleWeekly;
            oChartImage.ShowDialog(this);
        }

        private void pageFields_BeforeMoveNext(object sender, CancelEventArgs e)
        {
            // The window method reads the earliest and latest names as cursor fields, so each
            // must be a plain property name.
            if (optAoristic.Checked)
            {
                string sField = "Earliest";
                foreach (string sName in new[] { cboEarliestC.Text, cboLatestC.Text })
                {
                    // GetColumnDataType gives "ERR" for a name it doesn't know; the first failing
                    // name is reported with its field label and cancels the move, so the user
                    // stays on this page.
                    if (Operators.CompareString(common.GetColumnDataType(sName), "ERR", false) == 0)
                    {
                        Interaction.MsgBox(sField + " '" + sName + "' is not a property name.", MsgBoxStyle.Exclamation, Text);
                        e.Cancel = true;
                        return;
                    }
                    // After the first pass the label switches, so a failure in the second name is
                    // reported as Latest.
                    sField = "Latest";
                }
            }
        }

        private void CreateDaysTheme(double[] Summary, bool bSWDPreView)
        {
            // Sorting in place puts the smallest sum at 0 and, for seven weekday sums, the largest
            // at 6; the caller's RowSums array is reordered as well.
            Array.Sort(Summary);
            double Initial = Summary[0];
            // Three equal bands from min to max: sums from 10 to 40 give Interval 10 and band
            // starts 10, 20 and 30.
            double Interval = (Summary[6] - Initial) / 3;

            // CreateChart passes the inverse of its bCreateSWD, so the simple weekly chart, made
            // with false, gets no days theme.
            if (bSWDPreView == false)
            {
                // The range theme works on Incidents#, the value CreateChart sets on each cell;
                // each range gets its lower value, the same thin pen and its own brush before the
                // theme is stored.
                Loader.SIS.CreateRangeTheme("Incidents#", 3);
                Loader.SIS.SetFlt(14, 0, "_value#", Initial);
                Loader.SIS.SetFlt(14, 1, "_value#", Initial + Interval);
                Loader.SIS.SetFlt(14, 2, "_value#", Initial + Interval * 2);

                Loader.SIS.SetStr(14, 0, "_pen$", "P_SOLID_0:0:0_0_0");
                Loader.SIS.SetStr(14, 0, "_brush$", "B_ST_128:255:128_255:255:255");
                Loader.SIS.SetStr(14, 1, "_pen$", "P_SOLID_0:0:0_0_0");
                Loader.SIS.SetStr(14, 1, "_brush$", "B_ST_255:192:128_255:255:255");
                Loader.SIS.SetStr(14, 2, "_pen$", "P_SOLID_0:0:0_0_0");
                Loader.SIS.SetStr(14, 2, "_brush$", "B_ST_255:0:0_255:255:255");

                Loader.SIS.StoreTheme("Daily");
            }
        }

        private void CreateMonthSlotsTheme(Globals.Week ChartWeek)
        {
            // Starts from Sunday's January count, which can never be below the overall minimum the
            // loop finds; Max starts at 0 because counts are never negative.
            double Initial = ChartWeek.Days[0].Months[0];
            double Max = 0;
            checked
            {
                int i = 0;
                do
                {
                    // Sorting each day's months in place makes index 0 its minimum and 11 its
                    // maximum; the month order is lost here, which is why CreateChart calls this
                    // after setting the cells.
                    Array.Sort(ChartWeek.Days[i].Months);
                    if (ChartWeek.Days[i].Months[0] < Initial)
                    {
                        Initial = ChartWeek.Days[i].Months[0];
                    }
                    if (ChartWeek.Days[i].Months[11] > Max)
                    {
                        Max = ChartWeek.Days[i].Months[11];
                    }
                    i += 1;
                }
                while (i <= 6);
            }
            // Same banding as the days theme but across all 84 month cells: counts from 0 to 9
            // give Interval 3 and band starts 0, 3 and 6.
            double Interval = (Max - Initial) / 3;

            Loader.SIS.CreateRangeTheme("Incidents#", 3);
            Loader.SIS.SetFlt(14, 0, "_value#", Initial);
            Loader.SIS.SetFlt(14, 1, "_value#", Initial + Interval);
            Loader.SIS.SetFlt(14, 2, "_value#", Initial + Interval * 2);

            Loader.SIS.SetStr(14, 0, "_pen$", "P_SOLID_0:0:0_0_0");
            Loader.SIS.SetStr(14, 0, "_brush$", "B_ST_128:255:128_255:255:255");
            Loader.SIS.SetStr(14, 1, "_pen$", "P_SOLID_0:0:0_0_0");
            Loader.SIS.SetStr(14, 1, "_brush$", "B_ST_255:192:128_255:255:255");
            Loader.SIS.SetStr(14, 2, "_pen$", "P_SOLID_0:0:0_0_0");
            Loader.SIS.SetStr(14, 2, "_brush$", "B_ST_255:0:0_255:255:255");

            Loader.SIS.StoreTheme("Month Slots");
        }

        private void CreateHourSlotsLabelTheme(int Rounding, bool bSWDPreView)
        {
            if (bSWDPreView == false)
            {
                // The label formula prints Incidents# with Rounding decimals: 0 for whole counts,
                // 2 for aoristic shares such as 0.33.
                Loader.SIS.CreateLabelTheme("FormatFlt(Incidents#,'%." + Conversions.ToString(Rounding) + "f')");
                Loader.SIS.SetStr(13, 0, "_title$", "Incidents per Hour");
                Loader.SIS.SetInt(13, 0, "_point_height&", 10);
                Loader.SIS.SetInt(13, 0, "_bFixed&", 0);
                // Labels with decimals get a 45 rotation formula; whole-number labels get an empty
                // one.
                if (Rounding > 0)
                {
                    Loader.SIS.SetStr(13, 0, "_rotationFormula$", "45");
                }
                else
                {
                    Loader.SIS.SetStr(13, 0, "_rotationFormula$", "");
                }
                Loader.SIS.SetInt(13, 0, "_text_alignV&", 72);
                Loader.SIS.SetInt(13, 0, "_text_alignH&", 6);

                Loader.SIS.StoreTheme("Incidents per Hour");
            }
        }

        private void CreateMonthSlotsLabelTheme()
        {
            // Year charts hold only whole counts, so this label theme always uses no decimals and
            // is always created, unlike the weekly label themes.
            Loader.SIS.CreateLabelTheme("FormatFlt(Incidents#,'%.0f')");
            Loader.SIS.SetStr(13, 0, "_title$", "Incidents per Month");
            Loader.SIS.SetInt(13, 0, "_point_height&", 10);
            Loader.SIS.SetInt(13, 0, "_bFixed&", 0);
            Loader.SIS.SetStr(13, 0, "_rotationFormula$", "");
            Loader.SIS.SetInt(13, 0, "_text_alignV&", 72);
            Loader.SIS.SetInt(13, 0, "_text_alignH&", 6);

            Loader.SIS.StoreTheme("Incidents per Month");
        }

        private void CreateDayLabelTheme(int Rounding, bool bSWDPreView)
        {
            if (bSWDPreView == false)
            {
                // Same formula as the hour labels; this theme differs in its title and its zero
                // alignment values, and it is skipped under the same flag.
                Loader.SIS.CreateLabelTheme("FormatFlt(Incidents#,'%." + Conversions.ToString(Rounding) + "f')");
                Loader.SIS.SetStr(13, 0, "_title$", "Incidents per Day");
                Loader.SIS.SetInt(13, 0, "_point_height&", 10);
                Loader.SIS.SetInt(13, 0, "_bFixed&", 0);
                Loader.SIS.SetStr(13, 0, "_rotationFormula$", "");
                Loader.SIS.SetInt(13, 0, "_text_alignV&", 0);
                Loader.SIS.SetInt(13, 0, "_text_alignH&", 0);

                Loader.SIS.StoreTheme("Incidents per Day");
            }
        }

        private void CreatePeriodicWeek(string DateAttribute, string Title)
        {
            // Counts per weekday and hour, then charts them with each weekday's 24-hour total as
            // the row sum.
            var oWeek = CountPeriodic(DateAttribute);
            CreateChart(oWeek, HourSums(oWeek), 1, "TITLE HERE", "Simple", false);
        }

        private void CreatePeriodicYear(string DateAttribute, string Title)
        {
            var oWeek = CountPeriodic(DateAttribute);

            // Each weekday's row total is the sum of its twelve month counts, which equals its
            // counted incidents since every counted item lands in exactly one month.
            var RowSums = new double[7];
            checked
            {
                int x = 0;
                do
                {
                    int y = 0;
                    do
                    {
                        RowSums[x] += oWeek.Days[x].Months[y];
                        y += 1;
                    }
                    while (y <= 11);
                    x += 1;
                }
                while (x <= 6);
            }

            CreateChart(oWeek, RowSums, 2, "TITLE HERE", "Simple", false);
        }

        // Counts each incident of the scan in its weekday, by hour of the day and by month.
        private Globals.Week CountPeriodic(string DateAttribute)
        {
            // An empty formula scans the whole overlay; otherwise the formula becomes a property
            // filter named MyFilter, and only matching items land in the Incidents list.
            if (Operators.CompareString(rtbFormula.Text, "", false) == 0)
            {
                Loader.SIS.ScanOverlay("Incidents", iOverlay, "", "");
            }
            else
            {
                Loader.SIS.CreatePropertyFilter("MyFilter", rtbFormula.Text);
                Loader.SIS.ScanOverlay("Incidents", iOverlay, "MyFilter", "");
            }

            int iMapElems = Loader.SIS.GetListSize("Incidents");
            var oWeek = new Globals.Week();
            // Seven days indexed by DayOfWeek, Sunday at 0, each with 24 hour and 12 month
            // counters starting at zero.
            oWeek.Days = new Globals.Day[7];
            checked
            {
                int iDay = 0;
                do
                {
                    oWeek.Days[iDay].Hours = new double[24];
                    oWeek.Days[iDay].Months = new double[12];
                    iDay += 1;
                }
                while (iDay <= 6);
            }

            checked
            {
                var loopTo = iMapElems - 1;
                for (int i = 0; i <= loopTo; i++)
                {
                    try
                    {
                        // Opens item i of the scanned list so the date expression is evaluated on
                        // it; the result is read as an OLE date number.
                        Loader.SIS.OpenList("Incidents", i);
                        var oDTM = DateTime.FromOADate(Loader.SIS.EvaluateFlt(0, 0, DateAttribute));
                        // A Tuesday 18:30 in March adds 1 to Days[2].Hours[18] and to
                        // Days[2].Months[2].
                        int iDay = (int)oDTM.DayOfWeek;
                        int iMonth = oDTM.Month;
                        oWeek.Days[iDay].Hours[oDTM.Hour] += 1.0D;
                        oWeek.Days[iDay].Months[iMonth - 1] += 1.0D;
                    }
                    catch (Exception ex)
                    {
                        // Items whose expression fails, or gives a number outside the OLE date
                        // range, are skipped and counted nowhere.
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }
                }
            }

            return oWeek;
        }

        private void CreateAoristicPeriodic(string Formula, string Title, bool bCreateSWD)
        {
            int iAoristicOverlay = lsPeriodicOverlays.SelectedIndex;
            var oWeek = new Globals.Week();
            // Only hour counters are made and Months stay unset, so this path can only feed the
            // weekly chart.
            oWeek.Days = new Globals.Day[7];
            {
                int i = 0;
                do
                {
                    oWeek.Days[i].Hours = new double[24];
                    i = checked(i + 1);
                }
                while (i <= 6);
            }

            // Same filtering as CountPeriodic: no formula scans every item of the overlay.
            if (Operators.CompareString(rtbFormula.Text, "", false) == 0)
            {
                Loader.SIS.ScanOverlay("Incidents", iAoristicOverlay, "", "");
            }
            else
            {
                Loader.SIS.CreatePropertyFilter("MyFilter", rtbFormula.Text);
                Loader.SIS.ScanOverlay("Incidents", iAoristicOverlay, "MyFilter", "");
            }

            int iMapElems = Loader.SIS.GetListSize("Incidents");

            string sEarliest = cboEarliestC.Text;
            string sLatest = cboLatestC.Text;
            string sDateTime = cboDateTimeC.Text;

            // The cursor returns the three fields in this order, so row[0] is earliest, row[1]
            // latest and row[2] the date/time.
            string sAttributes = sEarliest + "\t" + sLatest + "\t" + sDateTime;
            Loader.SIS.OpenListCursor("Incidents", "Incidents", sAttributes);
            Loader.SIS.MoveCursorToBegin("Incidents");

            checked
            {
                var loopTo = iMapElems - 1;
                for (int i = 0; i <= loopTo; i++)
                {
                    try
                    {
                        string sRow = Loader.SIS.GetCursorFieldValues("Incidents", "\t", "0");
                        string[] row = sRow.Split('\t');

                        double dEarliest;
                        // A name ending in $ is read as date text and turned into an OLE number;
                        // other names are read as numbers, and Val gives 0 for text that doesn't
                        // start with one.
                        if (sEarliest.EndsWith("$"))
                        {
                            dEarliest = DateTime.Parse(row[0]).ToOADate();
                        }
                        else
                        {
                            dEarliest = Conversion.Val(row[0]);
                        }
                       
                        double dLatest;
                        if (sLatest.EndsWith("$"))
                        {
                            dLatest = DateTime.Parse(row[1]).ToOADate();
                        }
                        else
                        {
                            dLatest = Conversion.Val(row[1]);
                        }

                        // The date/time is read only as a number; a value of 0 makes
                        // CalcPeriodicValues fall back to the earliest time.
                        double dDateTime = Conversion.Val(row[2]);

                        DateTime dtmEarliest = DateTime.FromOADate(dEarliest);
                        DateTime dtmLatest = DateTime.FromOADate(dLatest);
                        var dtmSpan = dtmLatest.Subtract(dtmEarliest);
                        // With the 24-hour box ticked, incidents whose window is longer than 24
                        // hours are left out; a window of exactly 24 hours still counts.
                        if (chkTimeSpan24.Checked)
                        {
                            if (dtmSpan.TotalHours <= 24)
                            {
                                CalcPeriodicValues(dEarliest, dLatest, oWeek, dDateTime);
                            }
                        }
                        else
                        {
                            CalcPeriodicValues(dEarliest, dLatest, oWeek, dDateTime);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A row that fails to parse or convert is dropped without adding anything
                        // to the grid.
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }

                    // Kept outside the try: if a failed row skipped this move, every later pass
                    // would read the same row again.
                    Loader.SIS.MoveCursor("Incidents", 1);
                }
            }

            // Row totals come from the hour shares, so each weekday's total is the fraction of
            // incidents that fell on it.
            CreateChart(oWeek, HourSums(oWeek), 1, "TITLE HERE", "Aoristic", bCreateSWD);
        }

        private static double[] HourSums(Globals.Week oWeek)
        {
            // Adds each weekday's 24 hour slots into one total; with whole counts this is the
            // weekday's incident count, with aoristic shares a fractional sum.
            var RowSums = new double[7];
            checked
            {
                int x = 0;
                do
                {
                    int y = 0;
                    do
                    {
                        RowSums[x] = RowSums[x] + oWeek.Days[x].Hours[y];
                        y += 1;
                    }
                    while (y <= 23);
                    x += 1;
                }
                while (x <= 6);
            }

            return RowSums;
        }

        // Shares one incident's earliest-to-latest window (OLE dates) over the weekday x hour
        // slots it covers, each slot getting the part of the window that falls in it.
        private void CalcPeriodicValues(double dEarliest, double dLatest, Globals.Week oWeek, double dDateTime)
        {
            long lEarliest = DateTime.FromOADate(dEarliest).Ticks;
            long lLatest = DateTime.FromOADate(dLatest).Ticks;
            if (lLatest <= lEarliest)
            {
                // A window with no length counts whole at the date/time, or else at its earliest.
                if (dDateTime == 0)
                {
                    dDateTime = dEarliest;
                }
                var oDTM = DateTime.FromOADate(dDateTime);
                oWeek.Days[(int)oDTM.DayOfWeek].Hours[oDTM.Hour] += 1.0D;
                return;
            }
            // Rounds earliest down to the start of its hour, the first slot the window touches.
            long lHour = lEarliest - lEarliest % TimeSpan.TicksPerHour;
            while (lHour < lLatest)
            {
                // The weekday is taken per hour, so a window running past midnight spills into the
                // next weekday's early slots.
                var oDTM = new DateTime(lHour);
                // lPart is this hour's overlap with the window, and each share is that overlap
                // over the whole window, so the shares sum to 1. For a window from 10:30 to 12:00,
                // slot 10 gets 0.5/1.5 = 1/3 and slot 11 gets 1/1.5 = 2/3.
                long lPart = Math.Min(lHour + TimeSpan.TicksPerHour, lLatest) - Math.Max(lHour, lEarliest);
                oWeek.Days[(int)oDTM.DayOfWeek].Hours[oDTM.Hour] += (double)lPart / (lLatest - lEarliest);
                lHour += TimeSpan.TicksPerHour;
            }
        }

        // iPeriod is 1 for a week of 24 hour slots, 2 for a year of 12 month slots. The chart gets
        // an overlay of its own: a row of cells per weekday, Sunday on top, and its total beside it.
        private void CreateChart(Globals.Week oWeek, double[] RowSums, int iPeriod, string Title, string kind, bool bCreateSWD)
        {
            int iSlots = 24;
            if (iPeriod == 2)
            {
                iSlots = 12;
            }
            // A new overlay is made under the title, with the title text at y 9 above the grid.
            Loader.SIS.CreateOverlay(Title);
            Loader.SIS.CreateText(0, 9, Title);
            checked
            {
                int iDay = 0;
                do
                {
                    // Sunday (iDay 0) sits at y 6 and Saturday at y 0. WeekdayName with Sunday as
                    // the first day maps iDay+1 to the same weekday that DayOfWeek gives as iDay.
                    int y = 6 - iDay;
                    Loader.SIS.CreateText(-3, y, DateAndTime.WeekdayName(iDay + 1, true, FirstDayOfWeek.Sunday));
                    var loopTo = iSlots - 1;
                    for (int iSlot = 0; iSlot <= loopTo; iSlot++)
                    {
                        // Each cell is a unit square, and the Incidents# value set on it is what
                        // the range and label themes read.
                        Loader.SIS.CreateRectangle(iSlot, y, iSlot + 1, y + 1);
                        if (iPeriod == 1)
                        {
                            Loader.SIS.SetFlt(0, 0, "Incidents#", oWeek.Days[iDay].Hours[iSlot]);
                        }
                        else
                        {
                            Loader.SIS.SetFlt(0, 0, "Incidents#", oWeek.Days[iDay].Months[iSlot]);
                        }
                    }
                    // The total cell sits at iSlots+1, leaving one empty column after the last
                    // slot.
                    Loader.SIS.CreateRectangle(iSlots + 1, y, iSlots + 2, y + 1);
                    Loader.SIS.SetFlt(0, 0, "Incidents#", RowSums[iDay]);
                    iDay += 1;
                }
                while (iDay <= 6);

                var loopTo2 = iSlots - 1;
                for (int iSlot = 0; iSlot <= loopTo2; iSlot++)
                {
                    // Headings sit at y 7.5, just above the Sunday row that ends at y 7: hour
                    // numbers 0 to 23, or short month names for a year.
                    string sHeading = Conversions.ToString(iSlot);
                    if (iPeriod == 2)
                    {
                        sHeading = DateAndTime.MonthName(iSlot + 1, true);
                    }
                    Loader.SIS.CreateText(iSlot, 7.5, sHeading);
                }
                Loader.SIS.CreateText(iSlots + 1, 7.5, "Total");
            }

            // The theme methods sort the arrays they get, so they run after the items are made.
            int Rounding = 0;
            // Aoristic shares are fractions, so their labels show two decimals.
            if (Operators.CompareString(kind, "Aoristic", false) == 0)
            {
                Rounding = 2;
            }
            if (iPeriod == 1)
            {
                // Weekly charts pass the inverse of bCreateSWD, so these three themes are made
                // only for the aoristic call; year charts always get their two themes.
                CreateDaysTheme(RowSums, !bCreateSWD);
                CreateDayLabelTheme(Rounding, !bCreateSWD);
                CreateHourSlotsLabelTheme(Rounding, !bCreateSWD);
            }
            else
            {
                CreateMonthSlotsTheme(oWeek);
                CreateMonthSlotsLabelTheme();
            }
        }

        /// <summary>
        /// Runs on each display of the preview page and calls CreateChart each time, so every visit
        /// draws a chart again.
        /// </summary>
        private void WizardChartPreviewPage_AfterDisplay(object sender, EventArgs e)
        {
            string Formula = "";
            if (optSingle.Checked)
            {
                // The single path evaluates the chosen date/time property name on each item, while
                // the aoristic path reads its three fields from the combos and gets the empty
                // Formula.
                Formula = cboDateTimeC.Text;
                if (optWeekly.Checked)
                {
                    CreatePeriodicWeek(Formula, "TITLE HERE");
                }
                else
                {
                    CreatePeriodicYear(Formula, "TITLE HERE");
                }
            }
            else if (optAoristic.Checked)
            {
                CreateAoristicPeriodic(Formula, "TITLE HERE", true);
            }
        }

        private void WizardChartPreviewPage_BeforeDisplay(object sender, EventArgs e)
        {
        }
    }
}
