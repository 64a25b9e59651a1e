using System;
using System.Collections.Generic;

using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    /// <summary>
    /// Standard operating point of a heat pump: sink and flow temperatures plus two lists of
    /// characteristic flow temperatures, one for user entry and one for calculation.
    /// </summary>
    public class StandardnaRadnaTockaRecord
    {
        /// <summary>
        /// Positions in Theta_sc, which only hold after AzurirajPoredakTemperatura if the sink
        /// temperature is the smallest value.
        /// </summary>
        public const int INDEX_TEMP_PONORA = 0;
        public const int INDEX_TEMP_POLAZA = 1;

        int _id;
        int _idVrstaDT;
        //prvo definiramo sitringove koji su nam potrebni
        string _naziv_racunanje; //znači da se sa ovako nazvanim podacima vrši proračun
        string _naziv_unos; //znači da su u pitanju labele koje različite od ovih za proračun i biti će prikazane kao label na formi

        double [] _theta_sc; //polja u kojima su zapisani podaci temperature ponora i polaza standardne radne točke
        int _brojKarakteristikaDT; //zapravo nam predstavlja broj temperatura polaza, jer temperaturu ponora uvijek imamo

        List <double> _theta_sk_unos_list; //lista karakterističnih temperatura polaza dizalice topline pri danoj temperaturi ponora
        public List<double> _theta_sk_racunanje_list; 

        bool _default;

        public int Id
        {
            get
            {
                return _id;
            }
        }

        public int IdVrstaDT
        {
            get
            {
                return _idVrstaDT;
            }
        }

        public string Naziv_racunanje
        {
            get
            {
                return _naziv_racunanje;
            }
        }

        public string Naziv_unos
        {
            get
            {
                return _naziv_unos;
            }
        }

        public double [] Theta_sc
        {
            get
            {
                return _theta_sc;
            }
            
        }

        public int BrojKarakteristikaDT
        {
            get
            {
                return _brojKarakteristikaDT;
            }
        }

        public List<double> Theta_sk_unos_list
        {
            get
            {
                return _theta_sk_unos_list;
            }
        }

        public List<double> Theta_sk_racunanje_list
        {
            get
            {
                return _theta_sk_racunanje_list;
            }
        }

        public bool Default
        {
            get
            {
                return _default;
            }
            set
            {
                _default = value;
            }
        }

        #region public StandardnaRadnaTocka(int id, int idVrstaDT, string naziv_racunanje, string naziv_unos, double[] Theta_sc, List<double> Theta_sk_unos_list,
        //        List<double> Theta_sk_racunanje_list, bool Default = false)

        public StandardnaRadnaTockaRecord(int id, int idVrstaDT, string naziv_racunanje, string naziv_unos, double[] theta_sc, List<double> theta_sk_unos_list,
            List<double> theta_sk_racunanje_list, bool _default = false)
        {
            this._id = id;
            this._idVrstaDT = idVrstaDT;
            this._naziv_racunanje = naziv_racunanje;
            this._naziv_unos = naziv_unos;
            this._theta_sc = theta_sc;
            // Taken from the array length at construction; a null theta_sc throws here, and the
            // count is not updated if the array is later replaced.
            this._brojKarakteristikaDT = theta_sc.Length;
            // Lists are kept by reference, so later changes by the caller, including sorting, show
            // up in this record.
            this._theta_sk_unos_list = theta_sk_unos_list;
            this._theta_sk_racunanje_list = theta_sk_racunanje_list;
            this._default = _default;

        } // kraj StandardnaRadnaTocka

        #endregion constructor

        //----------------------

        #region public void Dispose(object objectToDispose)

        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;

        } // kraj Dispose

        #endregion public void Dispose(object objectToDispose)

        #region public List<double> GetTheta_sk_list()

        public List<double> GetTheta_sk_list(bool _korisnikMozeUredivatiKarakteristike)
        {
            List<double> lista = new List<double>();

            // True selects the user entry list, false the calculation list; the same list instance
            // is returned, not a copy.
            if (_korisnikMozeUredivatiKarakteristike)
            {
                lista = this._theta_sk_unos_list;

            } // if

            else
            {
                lista = this._theta_sk_racunanje_list;

            } // else

            return lista;

        } // kraj GetTheta_sk_list

        #endregion public List<double> GetTheta_sk_list()

        #region public void AzurirajPoredakTemperatura()

        /// <summary>
        /// Sorts the sink and flow temperatures and both lists ascending in place, which alters the
        /// caller's arrays and lists too. Throws if any of them is null.
        /// </summary>
        public void AzurirajPoredakTemperatura()
        {
            //ovdje sortiramo vrijednosti polja ili listi u ascending order-u

            Array.Sort<double>(Theta_sc);
            Theta_sk_unos_list.Sort();
            Theta_sk_racunanje_list.Sort();

        } //  kraj AzurirajPoredakTemperatura

        #endregion public void AzurirajPoredakTemperatura()
    }
}
