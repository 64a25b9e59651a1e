/*
 * Event payload of public fields: Naziv, Uw, Ug, PovrsinaOtvora, BrojTextBox, and Proracun (false
 * by default).
 */
using System;

namespace Otvori
{
    public class OtvorQIEventArgs : EventArgs
    {
        public string Naziv;
        public float Uw;
        public float Ug;
        public float PovrsinaOtvora;
        public Object BrojTextBox;
        public bool Proracun = false;
    }
}
