/*
 * xUnit tests that add DataTable overlays to an in-memory GisApplication, construct Loader so that
 * its command and the static Loader.SIS refer to this test's instance, and then build a
 * CrimeWizard whose controls they set directly without showing it. Chart selects the preview page
 * and reads the rectangles from the overlay created last, and Bands reads a stored theme's
 * entries. ClosingDialogs captures and cancels any modal dialog so that a test never blocks.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Cadcorp.SIS.GisLink.Library;
using Crime_Analysis;
using Xunit;

// The plug-in joined to the host stand-in as the host joins it: Loader first, then the wizard.
public class CrimeWizardTests
{
    /// <summary>
    /// xUnit creates a new instance of the class for each test, so every test starts with no
    /// overlays, commands or themes.
    /// </summary>
    private readonly GisApplication sis = new GisApplication();

    /// <summary>
    /// The number columns hold OLE Automation dates, whose fraction is the time of day, so 21:30
    /// gives a fraction of 0.895833.
    /// </summary>
    private static double At(string date) => DateTime.Parse(date, CultureInfo.InvariantCulture).ToOADate();

    // Each row: Type$, DateTime# (an OLE date), Earliest$ (date text), Latest# (an OLE date).
    private DataTable AddOverlay(string name, params object[][] rows)
    {
        var table = new DataTable(name);
        table.Columns.Add("Type$", typeof(string));
        table.Columns.Add("DateTime#", typeof(double));
        table.Columns.Add("Earliest$", typeof(string));
        table.Columns.Add("Latest#", typeof(double));
        foreach (var row in rows) table.Rows.Add(row);
        sis.Overlays.Add(table);
        return table;
    }

    private CrimeWizard OpenWizard()
    {
        new Loader(sis);
        return new CrimeWizard();
    }

    // Shows the preview page, which builds the chart, and reads its cells: per weekday, Sunday
    // first, each slot and then the day's total.
    private double[] Chart(CrimeWizard wizard)
    {
        // Setting SelectedPage raises the page's display events even if the page is already shown,
        // so a second Chart call on the same wizard raises them again.
        wizard.wizard1.SelectedPage = wizard.WizardChartPreviewPage;
        // Text items are labels, so only the Box rectangles are cells. The cast throws if any
        // rectangle lacks Incidents#.
        return sis.Overlays.Last().Rows.Cast<DataRow>().Where(r => ((string)r["_shape$"]).StartsWith("Box"))
            .Select(r => (double)r["Incidents#"]).ToArray();
    }

    private double[] Bands(string theme) => sis.Themes[theme].Rows.Cast<DataRow>().Select(r => (double)r["_value#"]).ToArray();

    // Runs the action, handing each modal dialog that it opens to onDialog before closing it.
    private static void ClosingDialogs(Action action, Action<Form> onDialog)
    {
        // ShowDialog runs a nested message loop on this thread, so Idle fires while the action is
        // still blocked inside it. Setting DialogResult ends that loop and lets the action return.
        EventHandler idle = (s, e) =>
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                onDialog(form);
                form.DialogResult = DialogResult.Cancel;
            }
        };
        Application.Idle += idle;
        // Removing the handler in finally keeps a failing action from leaving it on the static
        // Idle event for later tests.
        try { action(); }
        finally { Application.Idle -= idle; }
    }

    [Fact]
    public void TheHostsCommandOpensTheWizardOnItsOverlays()
    {
        AddOverlay("Burglary");
        AddOverlay("Theft");
        new Loader(sis);
        string[] listed = null;
        // Single also checks that exactly one command was registered. The items are read while the
        // wizard is still open.
        ClosingDialogs(() => sis.Commands.Values.Single()(sis, EventArgs.Empty),
            form => listed = ((CrimeWizard)form).lsPeriodicOverlays.Items.Cast<string>().ToArray());
        Assert.Equal(new[] { "Burglary", "Theft" }, listed);
    }

    [Fact]
    public void FieldsListTheChosenOverlayAndTheWindowMethodRefusesAnExpression()
    {
        AddOverlay("Burglary");
        AddOverlay("Theft").Columns.Add("Reported#", typeof(double));
        var wizard = OpenWizard();
        // Index 1 is Theft, the only overlay with Reported#, so the five names show that the lists
        // follow the chosen overlay.
        wizard.lsPeriodicOverlays.SelectedIndex = 1;
        Assert.Equal(new[] { "Type$", "DateTime#", "Earliest$", "Latest#", "Reported#" }, wizard.cboLatestC.Items.Cast<string>());

        wizard.optAoristic.Checked = true;
        wizard.cboEarliestC.Text = "Earliest$";
        wizard.cboLatestC.Text = "Latest# + 1";
        // Selecting pageFields directly skips the earlier pages. Next must then refuse the
        // expression in the latest field and show exactly one dialog.
        wizard.wizard1.SelectedPage = wizard.pageFields;
        int messages = 0;
        ClosingDialogs(() => wizard.wizard1.Next(), form => messages++);
        Assert.Equal(1, messages);
        Assert.Same(wizard.pageFields, wizard.wizard1.SelectedPage);

        wizard.cboLatestC.Text = "Latest#";
        wizard.wizard1.Next();
        Assert.Same(wizard.WizardChartPreviewPage, wizard.wizard1.SelectedPage);
    }

    private void AddCounted()
    {
        // The first two rows fall on Mondays at hour 21, in March and May. The third falls on a
        // Sunday at hour 0 in March, and the fourth has no date.
        AddOverlay("Incidents",
            new object[] { "Burglary", At("2026-03-02 21:30"), null, null },
            new object[] { "Burglary", At("2026-05-11 21:10"), null, null },
            new object[] { "Theft", At("2026-03-08 00:05"), null, null },
            new object[] { "Burglary", null, null, null });
    }

    [Fact]
    public void WeeklyCountsTheFilteredIncidentsByWeekdayAndHour()
    {
        AddCounted();
        var wizard = OpenWizard();
        // Both dated burglaries land in Monday's hour-21 slot (1*25+21) and in its total
        // (1*25+24). The theft is filtered out and the undated row counts nowhere, so the cells
        // sum to 4.
        wizard.rtbFormula.Text = "[Type$] = 'Burglary'";
        wizard.cboDateTimeC.Text = "DateTime#";
        var cells = Chart(wizard);
        Assert.Equal(7 * 25, cells.Length);
        Assert.Equal(2, cells[1 * 25 + 21]);
        Assert.Equal(2, cells[1 * 25 + 24]);
        Assert.Equal(4, cells.Sum());
        // Simple counts come in preview: their themes are left unmade.
        Assert.Empty(sis.Themes);
    }

    [Fact]
    public void YearlyCountsByWeekdayAndMonthAndStoresItsThemes()
    {
        AddCounted();
        var wizard = OpenWizard();
        // March is month index 2 and May index 4, so the Sunday theft lands in 0*13+2 and the two
        // Mondays in 1*13+2 and 1*13+4, with a total of 2.
        wizard.optYearly.Checked = true;
        wizard.cboDateTimeC.Text = "DateTime#";
        var cells = Chart(wizard);
        Assert.Equal(7 * 13, cells.Length);
        Assert.Equal(1, cells[0 * 13 + 2]);
        Assert.Equal(1, cells[1 * 13 + 2]);
        Assert.Equal(1, cells[1 * 13 + 4]);
        Assert.Equal(2, cells[1 * 13 + 12]);
        Assert.Equal(new[] { 0, 1 / 3.0, 2 / 3.0 }, Bands("Month Slots"));
        Assert.Equal("FormatFlt(Incidents#,'%.0f')", sis.Themes["Incidents per Month"].TableName);
    }

    [Fact]
    public void AoristicSharesEachWindowOverTheHoursItCovers()
    {
        AddOverlay("Incidents",
            // Saturday 23:30 to Sunday 01:00, across midnight and the end of the week.
            new object[] { "Theft", null, "2026-03-07 23:30", At("2026-03-08 01:00") },
            // No length: whole at its date/time, else at its earliest.
            new object[] { "Theft", At("2026-03-02 14:20"), "2026-03-02 10:00", At("2026-03-02 10:00") },
            new object[] { "Theft", null, "2026-03-03 09:00", At("2026-03-03 09:00") },
            // Thirty hours from Wednesday 00:00.
            new object[] { "Theft", null, "2026-03-04 00:00", At("2026-03-05 06:00") },
            new object[] { "Theft", null, "not a date", At("2026-03-05 06:00") });
        var wizard = OpenWizard();
        wizard.optAoristic.Checked = true;
        wizard.cboEarliestC.Text = "Earliest$";
        wizard.cboLatestC.Text = "Latest#";
        wizard.cboDateTimeC.Text = "DateTime#";
        wizard.chkTimeSpan24.Checked = true;
        // The 1.5-hour window gives 0.5/1.5 to Saturday hour 23 and 1/1.5 to Sunday hour 0. The
        // next two rows give 1 each. The 30-hour window is left out and the unreadable earliest
        // counts nowhere, so the totals come to 3.
        var cells = Chart(wizard);
        Assert.Equal(1 / 3.0, cells[6 * 25 + 23], 9);
        Assert.Equal(2 / 3.0, cells[0 * 25 + 0], 9);
        Assert.Equal(1, cells[1 * 25 + 14]);
        Assert.Equal(1, cells[2 * 25 + 9]);
        Assert.Equal(3, Enumerable.Range(0, 7).Sum(day => cells[day * 25 + 24]), 9);
        Assert.Equal(new[] { 0, 1 / 3.0, 2 / 3.0 }, Bands("Daily"), new Tolerance());
        Assert.Equal("FormatFlt(Incidents#,'%.2f')", sis.Themes["Incidents per Hour"].TableName);

        // With the box unchecked, the 30-hour window gives 1/30 to each hour it covers. Thursday's
        // six hours up to 06:00 total 6/30, and the totals rise to 4.
        wizard.chkTimeSpan24.Checked = false;
        cells = Chart(wizard);
        Assert.Equal(1 / 30.0, cells[3 * 25 + 0], 9);
        Assert.Equal(6 / 30.0, cells[4 * 25 + 24], 9);
        Assert.Equal(4, Enumerable.Range(0, 7).Sum(day => cells[day * 25 + 24]), 9);
    }

    /// <summary>
    /// GetHashCode returns 0 for every value, so hashing never separates two values that Equals
    /// finds within 1e-9.
    /// </summary>
    private class Tolerance : System.Collections.Generic.IEqualityComparer<double>
    {
        public bool Equals(double x, double y) => Math.Abs(x - y) < 1e-9;
        public int GetHashCode(double x) => 0;
    }
}
