/*
 * Holds one insulation option for the distribution subsystem. It keeps an id, a name, a
 * coefficient K and a flag marking it as the default choice. Id and Naziv can be reassigned later,
 * but K and Default are fixed by the constructor.
 */
using System;

// Osnovne funkcionalnosti

// Core/Basic
using Basics;

namespace Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda
{
    public class IzoliranostRazvoda_Record : Logika
    {
        private int _id;
        private string _naziv;
        private double _k;

        private bool _default;

        /// <summary>
        /// Overrides the base member with a fixed label that is the same for every instance.
        /// </summary>
        public override string ObjectName
        {
            get { return "Izolacija razvoda"; }
        }
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Naziv
        {
            get { return _naziv; }
            set { _naziv = value; }
        }
        public double K
        {
            get { return _k; }
        }
        public bool Default
        {
            get { return _default; }
        }

        /// <summary>
        /// The parameter has the same name as the field, so this._default is needed to reach the
        /// field; without it the parameter would be assigned to itself and the field would stay
        /// false.
        /// </summary>
        public IzoliranostRazvoda_Record(int id, string naziv, double k,  bool _default = false)
        {
            _id = id;
            _naziv = naziv;
            _k = k;
            this._default = _default;
        }
  
        public void Dispose(Object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
