/*
 * Holds three editable text fields for one ECertifikat and saves them through that certificate
 * whenever one of them changes. Each setter calls PohraniOdgovorneOsobe only when the new value
 * differs from the old one, so setting the same value again triggers no save.
 * ExpandableObjectConverter lets a property grid expand the object in place, and the empty
 * ToString keeps its summary cell blank.
 */
using System.ComponentModel;
using Basics;
using Proracuni;
using System.Drawing.Design;
using DataBase;

namespace Proracuni.NSCertifikat
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OdgovornaOsoba : Logika
    {
        /// <summary>
        /// Must not be null before any property is set, because every setter calls into it.
        /// </summary>
        private ECertifikat eCertifikat;

        public OdgovornaOsoba(ECertifikat eCertfikat)
        {
            eCertifikat = eCertfikat;
            // The fields are written directly rather than through the setters, so building the
            // object triggers no save.
            _ovlastenaOsoba = "";
            _pravnaOsoba = "";
            _registarskiBroj = "";
        }

        public override string ToString()
        {
            return "";
        }


        private string _ovlastenaOsoba;

        [Browsable(false), DataBase(false)]
        public override string ObjectName
        {
            get
            {
                return "Odgovorna osoba";
            }
        }

        [Browsable(true), DataBase(false), ReadOnly(false)]
        [DisplayName("Ovlaštena osoba")]
        [Description("Ime i prezime ovlaštene osobe.")]
        public string strOvlastenaOsoba
        {
            get
            {
                return _ovlastenaOsoba;
            }
            set
            {
                // A null value also differs from the empty default, so it is stored and a save
                // follows.
                if (_ovlastenaOsoba != value)
                {
                    _ovlastenaOsoba = value;
                    eCertifikat.PohraniOdgovorneOsobe();
                }
            }
        }



        private string _pravnaOsoba = "";
        [DataBase(false), Browsable(true), ReadOnly(false)]
        [DisplayName("Pravna osoba")]
        [Description("Naziv pravne osobe.")]
        public string strPravnaOsoba
        {
            get
            {
                return _pravnaOsoba;
            }
            set
            {
                if (_pravnaOsoba != value)
                {
                    _pravnaOsoba = value;
                    eCertifikat.PohraniOdgovorneOsobe();
                }
            }
        }




        private string _registarskiBroj = "";
        [Browsable(true), DataBase(false)]
        [Description("Registarski broj ovlaštene osobe.")]
        [DisplayName("Registarski broj"), ReadOnly(false)]
        public string strRegistarskiBroj
        {
            get
            {
                return _registarskiBroj;
            }
            set
            {
                if (_registarskiBroj != value)
                {
                    _registarskiBroj = value;
                    eCertifikat.PohraniOdgovorneOsobe();
                }
            }
        }
    }
}
