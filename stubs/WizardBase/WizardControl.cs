// Stand-in for the WizardBase wizard control library, which no registry serves. It holds only the
// members that FrmWizard and its designer use: a header with the step's title and subtitle, the
// current step, and Back, Next and Cancel buttons.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WizardBase
{
    public class GenericCancelEventArgs<T> : CancelEventArgs
    {
        public T Value;

        public GenericCancelEventArgs(T value)
        {
            Value = value;
        }
    }

    public delegate void GenericCancelEventHandler<T>(object sender, GenericCancelEventArgs<T> tArgs);

    /// <summary>How a step's subtitle is drawn; the stand-in keeps the control's font.</summary>
    public class TextAppearence
    {
    }

    /// <summary>A page of the wizard; it shows its Title and Subtitle above its own controls.</summary>
    public class WizardStep : Panel
    {
        private Label lblTitle = new Label();
        private Label lblSubtitle = new Label();

        public WizardStep()
        {
            Dock = DockStyle.Fill;
            lblTitle.Location = new Point(12, 8);
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font(Font, FontStyle.Bold);
            lblSubtitle.Location = new Point(24, 30);
            lblSubtitle.AutoSize = true;
            Controls.Add(lblTitle);
            Controls.Add(lblSubtitle);
        }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public string Subtitle
        {
            get { return lblSubtitle.Text; }
            set { lblSubtitle.Text = value; }
        }

        public Image BindingImage { get; set; }

        public Image Icon { get; set; }
    }

    public class StartStep : WizardStep
    {
        public TextAppearence SubtitleAppearence { get; set; }
    }

    public class IntermediateStep : WizardStep
    {
    }

    public class FinishStep : WizardStep
    {
    }

    public class WizardControl : UserControl
    {
        private Panel pnlStep = new Panel();
        private Button btnBack = new Button();
        private Button btnNext = new Button();
        private Button btnCancel = new Button();
        private List<WizardStep> steps = new List<WizardStep>();
        private int currentStepIndex;
        private string nextButtonText = "Next >";
        private string finishButtonText = "Finish";

        public event GenericCancelEventHandler<WizardControl> NextButtonClick;
        public event CancelEventHandler BackButtonClick;
        public event EventHandler CancelButtonClick;
        public event EventHandler FinishButtonClick;

        public WizardControl()
        {
            Panel pnlButtons = new Panel();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 40;
            btnBack.Text = "< Back";
            btnBack.Location = new Point(300, 8);
            btnNext.Location = new Point(385, 8);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(475, 8);
            btnBack.Click += delegate { back(); };
            btnNext.Click += delegate { next(); };
            btnCancel.Click += delegate { if (CancelButtonClick != null) CancelButtonClick(this, EventArgs.Empty); };
            pnlButtons.Controls.AddRange(new Control[] { btnBack, btnNext, btnCancel });
            pnlStep.Dock = DockStyle.Fill;
            Controls.Add(pnlStep);
            Controls.Add(pnlButtons);
        }

        public List<WizardStep> WizardSteps
        {
            get { return steps; }
        }

        /// <summary>Setting it shows that step.</summary>
        public int CurrentStepIndex
        {
            get { return currentStepIndex; }
            set { currentStepIndex = value; showStep(); }
        }

        public string NextButtonText
        {
            get { return nextButtonText; }
            set { nextButtonText = value; showStep(); }
        }

        public string FinishButtonText
        {
            get { return finishButtonText; }
            set { finishButtonText = value; showStep(); }
        }

        public string BackButtonText
        {
            get { return btnBack.Text; }
            set { btnBack.Text = value; }
        }

        public string CancelButtonText
        {
            get { return btnCancel.Text; }
            set { btnCancel.Text = value; }
        }

        public bool NextButtonEnabled { get { return btnNext.Enabled; } set { btnNext.Enabled = value; } }
        public bool BackButtonEnabled { get { return btnBack.Enabled; } set { btnBack.Enabled = value; } }
        public bool CancelButtonEnabled { get { return btnCancel.Enabled; } set { btnCancel.Enabled = value; } }

        // Visible reads false while the control itself is hidden, so the wanted state is kept here.
        private bool nextVisible = true, backVisible = true, cancelVisible = true;
        public bool NextButtonVisible { get { return nextVisible; } set { btnNext.Visible = nextVisible = value; } }
        public bool BackButtonVisible { get { return backVisible; } set { btnBack.Visible = backVisible = value; } }
        public bool CancelButtonVisible { get { return cancelVisible; } set { btnCancel.Visible = cancelVisible = value; } }

        public bool HelpButtonEnabled { get; set; }
        public bool HelpButtonVisible { get; set; }
        public bool EulaButtonEnabled { get; set; }
        public bool EulaButtonVisible { get; set; }
        public string EulaButtonText { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            showStep();
        }

        private bool isFinishStep()
        {
            return currentStepIndex == steps.Count - 1;
        }

        private void showStep()
        {
            btnNext.Text = isFinishStep() ? finishButtonText : nextButtonText;
            if (currentStepIndex < 0 || currentStepIndex >= steps.Count)
                return;
            pnlStep.Controls.Clear();
            pnlStep.Controls.Add(steps[currentStepIndex]);
        }

        /// <summary>
        /// Next raises NextButtonClick and, unless cancelled, moves one step on from the index the
        /// handler left; on the finish step it raises FinishButtonClick instead.
        /// </summary>
        private void next()
        {
            if (isFinishStep())
            {
                if (FinishButtonClick != null) FinishButtonClick(this, EventArgs.Empty);
                return;
            }
            GenericCancelEventArgs<WizardControl> args = new GenericCancelEventArgs<WizardControl>(this);
            if (NextButtonClick != null) NextButtonClick(this, args);
            if (!args.Cancel && currentStepIndex < steps.Count - 1)
                CurrentStepIndex = currentStepIndex + 1;
        }

        /// <summary>Back raises BackButtonClick and, unless cancelled, moves one step back.</summary>
        private void back()
        {
            CancelEventArgs args = new CancelEventArgs();
            if (BackButtonClick != null) BackButtonClick(this, args);
            if (!args.Cancel && currentStepIndex > 0)
                CurrentStepIndex = currentStepIndex - 1;
        }
    }
}
