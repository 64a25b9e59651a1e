using System.Collections.Generic;
using System.ComponentModel;
using Basics;
using Proracuni.Otvori;

namespace Proracuni.ToplinskiDobici
{
    /// <summary>
    /// The openings of the gain's zone that enter the solar gains (each one can be left out by its
    /// own CheckedOznacenBool).
    /// </summary>
    public class SolarniOtvori : Logika
    {
        private ToplinskiDobitak _toplinskiDobitak;

        public SolarniOtvori(ToplinskiDobitak toplinskiDobitak)
        {
            _toplinskiDobitak = toplinskiDobitak;
        }

        [Browsable(false)]
        public override string ObjectName
        {
            get { return "Solarni dobici - otvori"; }
        }

        [Browsable(false)]
        public ToplinskiDobitak ToplinskiDobitak
        {
            get { return _toplinskiDobitak; }
        }

        /// <summary>
        /// Read on every access, so openings added to or removed from the zone are seen at once.
        /// </summary>
        [Browsable(false)]
        public List<Otvor> Otvori
        {
            get { return OtvorCollection.Instance.GetListByZona(ToplinskiDobitak.Zona); }
        }
    }
}
