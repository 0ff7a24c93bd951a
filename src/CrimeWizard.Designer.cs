namespace Crime_Analysis
{
    using Divelements.WizardFramework;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    [DesignerGenerated]
    public partial class CrimeWizard
    {
        // Fields
        private IContainer components;
        internal Wizard wizard1;
        internal WizardPage pageOverlays;
        internal ListBox lsPeriodicOverlays;
        internal Label lblFormula;
        internal RichTextBox rtbFormula;
        internal WizardPage pageMethod;
        internal RadioButton optSingle;
        internal RadioButton optAoristic;
        internal CheckBox chkTimeSpan24;
        internal WizardPage pagePeriod;
        internal RadioButton optWeekly;
        internal RadioButton optYearly;
        internal Button btnSample;
        internal WizardPage pageFields;
        internal Label lblDateTime;
        internal ComboBox cboDateTimeC;
        internal Label lblEarliest;
        internal ComboBox cboEarliestC;
        internal Label lblLatest;
        internal ComboBox cboLatestC;
        internal WizardPage WizardChartPreviewPage;

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.wizard1 = new Wizard();
            this.pageOverlays = new WizardPage();
            this.lsPeriodicOverlays = new ListBox();
            this.lblFormula = new Label();
            this.rtbFormula = new RichTextBox();
            this.pageMethod = new WizardPage();
            this.optSingle = new RadioButton();
            this.optAoristic = new RadioButton();
            this.chkTimeSpan24 = new CheckBox();
            this.pagePeriod = new WizardPage();
            this.optWeekly = new RadioButton();
            this.optYearly = new RadioButton();
            this.btnSample = new Button();
            this.pageFields = new WizardPage();
            this.lblDateTime = new Label();
            this.cboDateTimeC = new ComboBox();
            this.lblEarliest = new Label();
            this.cboEarliestC = new ComboBox();
            this.lblLatest = new Label();
            this.cboLatestC = new ComboBox();
            this.WizardChartPreviewPage = new WizardPage();
            base.SuspendLayout();
            this.wizard1.Controls.Add(this.pageOverlays);
            this.wizard1.Controls.Add(this.pageMethod);
            this.wizard1.Controls.Add(this.pagePeriod);
            this.wizard1.Controls.Add(this.pageFields);
            this.wizard1.Controls.Add(this.WizardChartPreviewPage);
            this.wizard1.Dock = DockStyle.Fill;
            this.wizard1.Name = "wizard1";
            this.pageOverlays.Controls.Add(this.lsPeriodicOverlays);
            this.pageOverlays.Controls.Add(this.lblFormula);
            this.pageOverlays.Controls.Add(this.rtbFormula);
            this.pageOverlays.Name = "pageOverlays";
            this.pageOverlays.Text = "Choose the overlay of incidents and, optionally, a filter formula";
            this.lsPeriodicOverlays.Location = new Point(16, 8);
            this.lsPeriodicOverlays.Name = "lsPeriodicOverlays";
            this.lsPeriodicOverlays.Size = new Size(416, 95);
            this.lsPeriodicOverlays.TabIndex = 0;
            this.lsPeriodicOverlays.SelectedIndexChanged += new EventHandler(this.lsPeriodicOverlays_SelectedIndexChanged);
            this.lblFormula.AutoSize = true;
            this.lblFormula.Location = new Point(16, 112);
            this.lblFormula.Name = "lblFormula";
            this.lblFormula.TabIndex = 1;
            this.lblFormula.Text = "Filter formula (empty for every incident):";
            this.rtbFormula.Location = new Point(16, 132);
            this.rtbFormula.Name = "rtbFormula";
            this.rtbFormula.Size = new Size(416, 64);
            this.rtbFormula.TabIndex = 2;
            this.rtbFormula.Text = "";
            this.pageMethod.Controls.Add(this.optSingle);
            this.pageMethod.Controls.Add(this.optAoristic);
            this.pageMethod.Controls.Add(this.chkTimeSpan24);
            this.pageMethod.Name = "pageMethod";
            this.pageMethod.Text = "Choose how the time of each incident is known";
            this.optSingle.AutoSize = true;
            this.optSingle.Checked = true;
            this.optSingle.Location = new Point(16, 16);
            this.optSingle.Name = "optSingle";
            this.optSingle.TabIndex = 0;
            this.optSingle.Text = "One date/time per incident";
            this.optAoristic.AutoSize = true;
            this.optAoristic.Location = new Point(16, 44);
            this.optAoristic.Name = "optAoristic";
            this.optAoristic.TabIndex = 1;
            this.optAoristic.Text = "An earliest-to-latest window (aoristic, weekly)";
            this.chkTimeSpan24.AutoSize = true;
            this.chkTimeSpan24.Location = new Point(32, 72);
            this.chkTimeSpan24.Name = "chkTimeSpan24";
            this.chkTimeSpan24.TabIndex = 2;
            this.chkTimeSpan24.Text = "Leave out windows longer than 24 hours";
            this.pagePeriod.Controls.Add(this.optWeekly);
            this.pagePeriod.Controls.Add(this.optYearly);
            this.pagePeriod.Controls.Add(this.btnSample);
            this.pagePeriod.Name = "pagePeriod";
            this.pagePeriod.Text = "Choose the period of the chart";
            this.optWeekly.AutoSize = true;
            this.optWeekly.Checked = true;
            this.optWeekly.Location = new Point(16, 16);
            this.optWeekly.Name = "optWeekly";
            this.optWeekly.TabIndex = 0;
            this.optWeekly.Text = "Weekly: weekday by hour of the day";
            this.optYearly.AutoSize = true;
            this.optYearly.Location = new Point(16, 44);
            this.optYearly.Name = "optYearly";
            this.optYearly.TabIndex = 1;
            this.optYearly.Text = "Yearly: weekday by month";
            this.btnSample.Location = new Point(16, 80);
            this.btnSample.Name = "btnSample";
            this.btnSample.Size = new Size(112, 24);
            this.btnSample.TabIndex = 2;
            this.btnSample.Text = "Sample chart...";
            this.btnSample.Click += new EventHandler(this.btnSample_Click);
            this.pageFields.Controls.Add(this.lblDateTime);
            this.pageFields.Controls.Add(this.cboDateTimeC);
            this.pageFields.Controls.Add(this.lblEarliest);
            this.pageFields.Controls.Add(this.cboEarliestC);
            this.pageFields.Controls.Add(this.lblLatest);
            this.pageFields.Controls.Add(this.cboLatestC);
            this.pageFields.Name = "pageFields";
            this.pageFields.Text = "Choose the date fields: the date/time, or the earliest and latest";
            this.pageFields.BeforeMoveNext += new CancelEventHandler(this.pageFields_BeforeMoveNext);
            this.lblDateTime.AutoSize = true;
            this.lblDateTime.Location = new Point(16, 19);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.TabIndex = 0;
            this.lblDateTime.Text = "Date/time:";
            this.cboDateTimeC.Location = new Point(96, 16);
            this.cboDateTimeC.Name = "cboDateTimeC";
            this.cboDateTimeC.Size = new Size(208, 21);
            this.cboDateTimeC.TabIndex = 1;
            this.lblEarliest.AutoSize = true;
            this.lblEarliest.Location = new Point(16, 51);
            this.lblEarliest.Name = "lblEarliest";
            this.lblEarliest.TabIndex = 2;
            this.lblEarliest.Text = "Earliest:";
            this.cboEarliestC.Location = new Point(96, 48);
            this.cboEarliestC.Name = "cboEarliestC";
            this.cboEarliestC.Size = new Size(208, 21);
            this.cboEarliestC.TabIndex = 3;
            this.lblLatest.AutoSize = true;
            this.lblLatest.Location = new Point(16, 83);
            this.lblLatest.Name = "lblLatest";
            this.lblLatest.TabIndex = 4;
            this.lblLatest.Text = "Latest:";
            this.cboLatestC.Location = new Point(96, 80);
            this.cboLatestC.Name = "cboLatestC";
            this.cboLatestC.Size = new Size(208, 21);
            this.cboLatestC.TabIndex = 5;
            this.WizardChartPreviewPage.Name = "WizardChartPreviewPage";
            this.WizardChartPreviewPage.Text = "The chart and its themes are made in the map";
            this.WizardChartPreviewPage.BeforeDisplay += new EventHandler(this.WizardChartPreviewPage_BeforeDisplay);
            this.WizardChartPreviewPage.AfterDisplay += new EventHandler(this.WizardChartPreviewPage_AfterDisplay);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(448, 320);
            base.Controls.Add(this.wizard1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "CrimeWizard";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Periodic Analysis";
            base.ResumeLayout(false);
        }
    }
}
