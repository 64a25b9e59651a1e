/*
 * Holds a named storage option with six float factors read by position from an array, plus an Id
 * and a Default flag that the matching collection uses for lookups.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav
{
    public class NacinPohraneTopline : Logika
    {
        int _id;
        string _naziv;
        bool _default;
        float _faktor_a;
        float _faktor_b;
        float _faktor_c;
        float _faktor_d;
        float _faktor_e;
        float _faktor_f;

        public NacinPohraneTopline()
        {
        }

        /// <summary>
        /// faktori needs at least six elements. Index 0 goes to Faktor_a and so on through index 5
        /// to Faktor_f, and any further elements are ignored. The values are copied into float
        /// fields, so changing or reassigning the array afterwards does not affect this object.
        /// </summary>
        public NacinPohraneTopline(int id, string naziv, float[]faktori, bool _default = false)
        {
            Id = id;
            Naziv = naziv;
            Faktor_a = faktori[0];
            Faktor_b = faktori[1];
            Faktor_c = faktori[2];
            Faktor_d = faktori[3];
            Faktor_e = faktori[4];
            Faktor_f = faktori[5];
            Default = _default;
        }

        public override string ObjectName => "Nacin pohrane topline";

        public int Id { get => _id; set => _id = value; }
        public string Naziv { get => _naziv; set => _naziv = value; }
        public float Faktor_a { get => _faktor_a; set => _faktor_a = value; }
        public float Faktor_b { get => _faktor_b; set => _faktor_b = value; }
        public float Faktor_c { get => _faktor_c; set => _faktor_c = value; }
        public float Faktor_d { get => _faktor_d; set => _faktor_d = value; }
        public float Faktor_e { get => _faktor_e; set => _faktor_e = value; }
        public float Faktor_f { get => _faktor_f; set => _faktor_f = value; }
        public bool Default { get => _default; set => _default = value; }
    }
}
