/*
 * Runs work inside a DialogProgress window and checks both ways it can end. A normal run returns
 * OK after the action has executed exactly once. An exception thrown by the action comes back out
 * of ShowDialog to the caller.
 */
using System;
using System.Windows.Forms;
using BasicLibrary;
using Xunit;

namespace DataBaseTests
{
    /// <summary>
    /// The progress window that project loading and recalculation run their work in (frmMain).
    /// </summary>
    public class DialogProgressTests
    {
        [Fact]
        public void WorkRunsInTheWindowAndItsFailureReachesTheCaller()
        {
            int koraci = 0;
            DialogProgress dialog = new DialogProgress { Naslov = "Učitavanje..." };
            DialogResult result = dialog.ShowDialog(() => { dialog.PerformStep(5); koraci++; }, 100, ProgressBarStyle.Continuous, 10);

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(1, koraci);

            DialogProgress failing = new DialogProgress();
            // The failing case uses the Marquee style, so both bar styles pass through ShowDialog.
            Assert.Throws<InvalidOperationException>(() =>
                failing.ShowDialog(() => { throw new InvalidOperationException("pogreška"); }, 100, ProgressBarStyle.Marquee, 10));
        }
    }
}
