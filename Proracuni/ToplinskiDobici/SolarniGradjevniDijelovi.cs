using System.Collections.Generic;
using System.ComponentModel;
using Basics;
using Proracuni.GradjevniDijelovi;

namespace Proracuni.ToplinskiDobici
{
    /// <summary>
    /// The building parts of the gain's zone that enter the solar gains (each one can be left out by
    /// its own ChkIzostavljenIzSolarnihBool).
    /// </summary>
    public class SolarniGradjevniDijelovi : Logika
    {
        private ToplinskiDobitak _toplinskiDobitak;

        public SolarniGradjevniDijelovi(ToplinskiDobitak toplinskiDobitak)
        {
            _toplinskiDobitak = toplinskiDobitak;
        }

        [Browsable(false)]
        public override string ObjectName
        {
            get { return "Solarni dobici - građevni dijelovi"; }
        }

        [Browsable(false)]
        public ToplinskiDobitak ToplinskiDobitak
        {
            get { return _toplinskiDobitak; }
        }

        /// <summary>
        /// Read on every access, so parts added to or removed from the zone are seen at once.
        /// </summary>
        [Browsable(false)]
        public List<GradjevniDio> GradjevniDijelovi
        {
            get { return GradjevniDioCollection.Instance.GetListByZone(ToplinskiDobitak.Zona); }
        }
    }
}
