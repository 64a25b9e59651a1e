/*
 * Event data carrying the thermal-bridge picture chosen in ucVrstaToplinskogMosta.
 */
using System;

namespace PrijenosToplinePrekoTla
{
    public class UcVrstaToplinskogMostaEventArgs:EventArgs
    {
        public Proracuni.ToplinskiMostovi.ToplinskiMostSlika VrstaToplinskogMosta;
    }
}
