// Stand-in for the wizard control library: a Wizard shows the WizardPages added to it one at a
// time, in the order they were added, under the page's Text, with Back, Next, Finish and Cancel.
namespace Divelements.WizardFramework
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class WizardPage : Panel
    {
        public event EventHandler BeforeDisplay;
        public event EventHandler AfterDisplay;
        public event CancelEventHandler BeforeMoveNext;

        internal void Display(Action show)
        {
            BeforeDisplay?.Invoke(this, EventArgs.Empty);
            show();
            AfterDisplay?.Invoke(this, EventArgs.Empty);
        }

        internal bool MayMoveNext()
        {
            var e = new CancelEventArgs();
            BeforeMoveNext?.Invoke(this, e);
            return !e.Cancel;
        }
    }

    public class Wizard : Control
    {
        private readonly List<WizardPage> pages = new List<WizardPage>();
        private readonly Label title = new Label { Dock = DockStyle.Top, Height = 30 };
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
        private readonly Button back, next, finish;
        private WizardPage selected;

        public Wizard()
        {
            Controls.Add(title);
            Controls.Add(buttons);
            AddButton("Cancel", (s, e) => FindForm().DialogResult = DialogResult.Cancel);
            finish = AddButton("Finish", (s, e) => FindForm().DialogResult = DialogResult.OK);
            next = AddButton("Next >", (s, e) => Next());
            back = AddButton("< Back", (s, e) => SelectedPage = pages[pages.IndexOf(selected) - 1]);
        }

        private Button AddButton(string text, EventHandler click)
        {
            var button = new Button { Text = text };
            button.Click += click;
            buttons.Controls.Add(button);
            return button;
        }

        public WizardPage SelectedPage
        {
            get => selected;
            set => value.Display(() =>
            {
                if (selected != null) selected.Visible = false;
                selected = value;
                title.Text = value.Text;
                int i = pages.IndexOf(value);
                back.Enabled = i > 0;
                next.Enabled = i < pages.Count - 1;
                finish.Enabled = !next.Enabled;
                value.Visible = true;
            });
        }

        public void Next()
        {
            if (selected.MayMoveNext()) SelectedPage = pages[pages.IndexOf(selected) + 1];
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is WizardPage page)
            {
                pages.Add(page);
                page.Dock = DockStyle.Fill;
                page.Visible = false;
                page.BringToFront();
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (selected == null) SelectedPage = pages[0];
        }
    }
}
