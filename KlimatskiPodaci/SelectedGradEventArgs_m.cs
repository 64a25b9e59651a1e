/*
 * Event data passing one Grad object from the code raising an event to its handlers; the field
 * stays null until set.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using Proracuni;

namespace KlimatskiPodaci
{
    public class SelectedGradEventArgs_m : EventArgs
    {
        /// <summary>
        /// Izabrani grad
        /// </summary>
        public Proracuni.KlimatskiPodaci.Grad Grad;
    }
}
