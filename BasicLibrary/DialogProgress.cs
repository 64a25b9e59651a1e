using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Basics;
using SharedUI;

namespace BasicLibrary
{
    /// <summary>
    /// Modal progress window that runs a piece of work once it is shown and closes when the work
    /// ends. The work reports progress through PerformStep; an exception from the work reaches the
    /// caller of ShowDialog after the window has closed.
    /// </summary>
    public class DialogProgress : Form
    {
        private readonly comProgressBar progressBar = new comProgressBar();
        private SharedDelegates.DoWorkMethod _work;
        private int _delay;
        private ExceptionDispatchInfo _exception;

        public DialogProgress()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(480, 60);
            progressBar.Dock = DockStyle.Fill;
            Controls.Add(progressBar);
            Shown += DialogProgress_Shown;
        }

        public string Naslov
        {
            get { return Text; }
            set { Text = value; progressBar.Description = value; }
        }

        /// <summary>
        /// Shows the window and runs work in it. maximum is the bar's end value; with
        /// ProgressBarStyle.Marquee the bar only runs. delay is the time in milliseconds the window
        /// is shown before the work starts, so it is drawn first.
        /// </summary>
        public DialogResult ShowDialog(SharedDelegates.DoWorkMethod work, int maximum, ProgressBarStyle style = ProgressBarStyle.Continuous, int delay = 0)
        {
            _work = work;
            _delay = delay;
            progressBar.ProgressBar.Maximum = maximum;
            if (style == ProgressBarStyle.Marquee)
            {
                progressBar.ShowRunner();
            }
            DialogResult result = ShowDialog();
            if (_exception != null)
            {
                _exception.Throw();
            }
            return result;
        }

        public void PerformStep(int step)
        {
            progressBar.PerformStep(step);
        }

        private void DialogProgress_Shown(object sender, EventArgs e)
        {
            Timer timer = new Timer { Interval = Math.Max(_delay, 1) };
            timer.Tick += (s, a) =>
            {
                timer.Stop();
                timer.Dispose();
                try
                {
                    _work();
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    _exception = ExceptionDispatchInfo.Capture(ex);
                    DialogResult = DialogResult.Abort;
                }
            };
            timer.Start();
        }
    }
}
