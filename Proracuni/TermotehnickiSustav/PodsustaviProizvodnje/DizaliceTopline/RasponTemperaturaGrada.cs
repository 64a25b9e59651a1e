/*
 * Holds a minimum and maximum temperature as a plain pair of doubles, both defaulting to 0, with
 * no check that the minimum is at or below the maximum.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public class RasponTemperaturaGrada
    {
        double _minTemp;
        double _maxTemp;

        public RasponTemperaturaGrada()
        {
            _minTemp = 0;
            _maxTemp = 0;
        }

        public RasponTemperaturaGrada(double min, double max)
        {
            _minTemp = min;
            _maxTemp = max;
        }

        public double MinimalnaTemperatura 
        {
            set { _minTemp = value; }
            get { return _minTemp; }
        }

        public double MaksimalnaTemperatura 
        {
            get { return _maxTemp; }
            set { _maxTemp = value; }
        }

        /// <summary>
        /// Compares both bounds with exact double equality, so a minimum of 10.0 and one of
        /// 10.000001 count as different ranges.
        /// </summary>
        public bool IsEqual(object obj)
        {
            if (MinimalnaTemperatura == (obj as RasponTemperaturaGrada).MinimalnaTemperatura &&
                MaksimalnaTemperatura == (obj as RasponTemperaturaGrada).MaksimalnaTemperatura)
                return true;
            else 
                return false;
        }
    }
}
