/*
 * Carries the picture, connection type, length or Ps value that ucToplinskiMostQI reports through
 * its change events.
 */
using System;

using Proracuni.ToplinskiMostovi;

namespace ToplinskiMostovi
{

    public class UcToplinskiMostSlikaEventArgs : EventArgs
    {
        public ToplinskiMostSlika ToplinskiMostSlika;
        public TipVeze TipVeze;
        public float Duljina;
        public int enumPs;
    }
}
