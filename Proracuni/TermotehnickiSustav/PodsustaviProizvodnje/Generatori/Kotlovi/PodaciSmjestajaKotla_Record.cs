/*
 * Holds one mutable set of boiler placement values: an id, a name, two numbers and four location
 * flags, plus a marker for the default entry. The constructor fills every field in one call, and
 * the properties then read or overwrite each field on its own, with no checks, conversions or
 * links between fields.
 */
using System;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    public class PodaciSmjestajaKotla_Record: Basics.Logika

    {

        private Int32 _id;


        private string _naziv;


        private double _theta_i_brm;

        private double _b_brm;


        private bool _chkIzvanZgrade;

        private bool _chkKotlovnica;
        private bool _chkIspodKrova;

        private bool _chkGrijaniProstor;






        private bool _default;

        /// <summary>
        /// Returns the same fixed label for every instance, whatever Naziv holds.
        /// </summary>
        public override string ObjectName
        {
            get
            {
                return "Podaci vezanu uz smještaj kotla";
            }
        }



        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }


        public string Naziv
        {
            get { return _naziv; }
            set { _naziv = value; }



        }



        public double Theta_i_brm
        {
            get { return _theta_i_brm; }
            set { _theta_i_brm = value; }
        }


        public double B_brm
        {
            get { return _b_brm; }
            set { _b_brm = value; }
        }




        public bool ChkIzvanZgrade
        {
            get { return _chkIzvanZgrade; }
            set { _chkIzvanZgrade = value; }
        }



        public bool ChkKotlovnica
        {
            get { return _chkKotlovnica; }
            set { _chkKotlovnica = value; }
        }



        public bool ChkIspodKrova
        {
            get { return _chkIspodKrova; }
            set { _chkIspodKrova = value; }
        }



        public bool ChkGrijaniProstor
        {
            get { return _chkGrijaniProstor; }
            set { _chkGrijaniProstor = value; }
        }





        public bool Default
        {
            get { return _default; }

            set { _default = value; }
        }




        /// <summary>
        /// The flag parameters come in the order heated space, outside building, boiler room, under
        /// roof, which differs from the field order, so positional callers must follow this list.
        /// The flags are stored as given, and no check is made on how they combine. Omitting the
        /// last argument leaves Default false.
        /// </summary>
        public PodaciSmjestajaKotla_Record(Int32 id, string naziv, double theta_i_brm, double b_brm, bool grijaniProstor, bool izvanZgrade, bool kotlovnica, bool ispodKrova, bool _default=false)
        {
            _id = id;


            _naziv = naziv;



            _theta_i_brm = theta_i_brm;
            _b_brm = b_brm;
            _chkGrijaniProstor = grijaniProstor;
            _chkIspodKrova = ispodKrova;
            _chkIzvanZgrade = izvanZgrade;
            _chkKotlovnica = kotlovnica;
            // The this qualifier is required because the parameter _default hides the field of the
            // same name; without it the parameter would be assigned to itself.
            this._default = _default;

        }


        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }

    }



}
