/*
 * Progress display combining a ProgressBar with a percent label and a description label.
 * PerformStep moves the bar by its own Step when given 0, or by a signed amount clamped to 0..100,
 * then rewrites the percent label and pumps the message loop so the change is drawn while long
 * work runs on the UI thread. ShowRunner switches to a marquee with stacked labels, and HideRunner
 * returns to continuous style.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SharedUI
{
    public partial class comProgressBar : UserControl
    {
        /// <summary>
        /// Only stored; ShowRunner sets it to 100, HideRunner to 0, and no calculation here uses
        /// it.
        /// </summary>
        private int count = 0;
        private string description;

        public comProgressBar()
        {
            InitializeComponent();
        }

        public System.Windows.Forms.ProgressBar ProgressBar 
        {
            get
            {
                return(progressBar);
            }
        }

        public int Count
        {
            get
            {
                return (count);
            }
            set
            {
                if (count != value)
                {
                    count = value;
                }
            }
        }

        /// <summary>
        /// Writes straight to the bar, so ProgressBar rejects values outside its Minimum..Maximum;
        /// unlike PerformStep it leaves the percent label unchanged.
        /// </summary>
        public int Value
        {
            get
            {
                return(progressBar.Value);
            }
            set
            {
                progressBar.Value = value;
                SetTaskBarProgressValue(value);
            }
        }

        public string Description
        {
            get
            {
                return(description);
            }
            set
            {
                lblDescription.Text = value;
                description = value;
            }
        }

        public void PerformStep()
        {
            PerformStep(0);
        }
        public void PerformStep(string description)
        {
            Description = description;
            PerformStep(0);
        }
        /// <summary>
        /// Example: at 95, PerformStep(10) gives 100 instead of 105; at 3, PerformStep(-5) gives 0.
        /// Zero calls progressBar.PerformStep, which advances by Step, set to 1 in the designer.
        /// </summary>
        public void PerformStep(int value)
        {
            if (value > 0)
            {
                if (progressBar.Value + value < 100)
                {
                    progressBar.Value += value;
                }
                else
                {
                    progressBar.Value = 100;
                }
            }
            else if (value < 0)
            {
                if (progressBar.Value + value > 0)
                {
                    progressBar.Value += value;
                }
                else
                {
                    progressBar.Value = 0;
                }
            }
            else
            {
                progressBar.PerformStep();
            }

            SetTaskBarProgressValue();
            UpdatePercentage();
            Application.DoEvents();
        }

        void UpdatePercentage()
        {
            string newText = progressBar.Value.ToString() + " %";
            lblPercent.Text = newText;
            Application.DoEvents();
        }

        void SetTaskBarProgressValue()
        {
            SetTaskBarProgressValue(-1);
        }

        void SetTaskBarProgressValue(int value)
        {
        }

        /// <summary>
        /// The percent label is hidden and the bar and description are docked to the top;
        /// HideRunner resets only Count, style and speed.
        /// </summary>
        public void ShowRunner()
        {
            lblPercent.Visible = false;
            ProgressBar.Dock = DockStyle.Top;
            lblDescription.Dock = DockStyle.Top;

            Count = 100;
            ProgressBar.Style = ProgressBarStyle.Marquee;
            ProgressBar.MarqueeAnimationSpeed = 1;
        }

        public void HideRunner()
        {
            Count = 0;
            ProgressBar.Style = ProgressBarStyle.Continuous;
            ProgressBar.MarqueeAnimationSpeed = 0;
        }
    }
}
