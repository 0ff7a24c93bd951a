namespace Crime_Analysis
{
    using System;
    using Cadcorp.SIS.GisLink.Library;

    /// <summary>
    /// The plug-in's start: the host creates it with its application object, which every host
    /// call goes through, and gets the command that opens the periodic-analysis wizard.
    /// </summary>
    public class Loader
    {
        public static GisApplication SIS;

        public Loader(GisApplication sis)
        {
            SIS = sis;
            SIS.AddCommand("Periodic Analysis", new EventHandler(this.PeriodicAnalysis_Click));
        }

        private void PeriodicAnalysis_Click(object sender, EventArgs e)
        {
            var oWizard = new CrimeWizard();
            oWizard.ShowDialog();
        }
    }
}
