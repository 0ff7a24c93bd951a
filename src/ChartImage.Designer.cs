namespace Crime_Analysis
{
    using Microsoft.VisualBasic.CompilerServices;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [DesignerGenerated]
    public class ChartImage : Form
    {
        // Fields
        private IContainer components;
        private Button _btnClose;
        private PictureBox _picSample;

        // Methods
        public ChartImage()
        {
            this.InitializeComponent();
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChartImage));
            this.btnClose = new Button();
            this.picSample = new PictureBox();
            ((ISupportInitialize) this.picSample).BeginInit();
            base.SuspendLayout();
            this.btnClose.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(226, 141);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(72, 24);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.picSample.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left) | AnchorStyles.Right));
            this.picSample.Location = new Point(16, 16);
            this.picSample.Name = "picSample";
            this.picSample.Size = new Size(290, 109);
            this.picSample.SizeMode = PictureBoxSizeMode.Zoom;
            this.picSample.TabIndex = 0;
            this.picSample.TabStop = false;
            this.AcceptButton = this.btnClose;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(322, 181);
            base.ControlBox = false;
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.picSample);
            this.Icon = ((Icon) 
                resources.GetObject("$this.Icon"));
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.MinimumSize = new Size(338, 217);
            base.Name = "ChartImage";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ChartImage";
            ((ISupportInitialize) this.picSample).EndInit();
            base.ResumeLayout(false);
        }

        // Properties
        internal virtual Button btnClose
        {
            get
            {
                return this._btnClose;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._btnClose = value;
            }
        }

        internal virtual PictureBox picSample
        {
            get
            {
                return this._picSample;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._picSample = value;
            }
        }
    }
}
