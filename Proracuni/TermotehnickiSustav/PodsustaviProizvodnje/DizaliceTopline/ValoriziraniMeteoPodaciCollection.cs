using System.Collections.Generic;
using System.Data.Common;
using DataBase;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    /// <summary>
    /// Lazily loaded singleton holding every valorised hourly temperature row of all cities, plus a
    /// per-city table of the allowed temperature limits.
    /// </summary>
    public class ValoriziraniMeteoPodaciCollection : Basics.Collection
    {
        #region - členske varijable:

        /// <summary>
        /// The range dictionary and the helper fields below are static and are filled only while
        /// Instance builds the singleton, so range lookups depend on Instance having been read
        /// first.
        /// </summary>
        private static ValoriziraniMeteoPodaciCollection instance;

        private static Dictionary<int, RasponTemperaturaGrada> _rasponiGradskihTemperaturaDict;
        private static int _trenutniGrad;
        private static double _bottomTemp;
        private static double _topTemp;
        private static RasponTemperaturaGrada _rasponTemp;

        /// <summary>
        /// Starts at -1 so that the first row read always counts as a new city, assuming no city
        /// has id -1.
        /// </summary>
        private static int _gradId = -1;

        #endregion - članske varijable

        #region - konstruktori:

        private ValoriziraniMeteoPodaciCollection()
        {
            ChildObject = this;
        }

        #endregion - konstruktori


        #region - svojstva:

        public static ValoriziraniMeteoPodaciCollection Instance
        {
            get
            {
                // The load runs only once; after Dispose sets the instance to null, the next read
                // queries the database again and rebuilds the dictionary.
                if (instance == null)
                {
                    instance = new ValoriziraniMeteoPodaciCollection();

                    // punimo kolekciju
                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V3_ValoriziraniMeteoPodaci ORDER BY IdGradoviValorMeteo ASC");

                    _rasponiGradskihTemperaturaDict = new Dictionary<int, RasponTemperaturaGrada>();
                    _rasponTemp = new RasponTemperaturaGrada();
                    
                    // Rows arrive sorted by city id, which PostaviRasponTemperaturaGradova relies
                    // on to notice a city change by comparing with the previous row only.
                    while (dr.Read())
                    {
                        PostaviRasponTemperaturaGradova(dr);

                        ValoriziraniMeteoPodaciRecord record = new ValoriziraniMeteoPodaciRecord(dr);
                        instance.Add(record);
                    }

                    dr.Close();
                }

                return instance;
            }
            // Dispose uses this setter to drop the singleton so the next access reloads it.
            private set
            {
                // ne diraj, jer se kad instancira sami objekti stvaraju kao singleton...
                // ne brisati... provjereno 
                instance = value;
            }
        }
        #endregion - svojstva

        #region - metode:

        /// <summary>
        /// Widens the current city's range with each row. A new range object is made only when the
        /// city id changes from the previous row, so rows must be grouped by city. The dictionary
        /// keeps a reference to that object, so later widening still updates the stored entry.
        /// Example: rows for one city with limits (-14,-13), (-13,-12) and (-12,-11) give a range
        /// of -14 to -11.
        /// </summary>
        private static void PostaviRasponTemperaturaGradova(DbDataReader dr)
        {
            _trenutniGrad = dr.GetInt32(dr.GetOrdinal("IdGradoviValorMeteo"));

            if (_trenutniGrad != _gradId)
            {
                _gradId = _trenutniGrad;
                // The limits are read with GetFloat, so the database columns must be single
                // precision, and the values are widened to double.
                _bottomTemp = dr.GetFloat(dr.GetOrdinal("DonjaGranicaTempOkoline"));
                _topTemp = dr.GetFloat(dr.GetOrdinal("GornjaGranicaTempOkoline"));

                _rasponTemp = new RasponTemperaturaGrada(_bottomTemp, _topTemp);
            }

            // idemo za donju granicu...
            if (!_rasponiGradskihTemperaturaDict.ContainsKey(_gradId))
            {
                _rasponiGradskihTemperaturaDict.Add(_gradId, _rasponTemp);
            }

            // The first row of a city is read again here; it cannot change the range because the
            // range was just built from that same row.
            _bottomTemp = dr.GetFloat(dr.GetOrdinal("DonjaGranicaTempOkoline"));
            if (_bottomTemp < _rasponTemp.MinimalnaTemperatura)
            {
                _rasponTemp.MinimalnaTemperatura = _bottomTemp;
            }

            _topTemp = dr.GetFloat(dr.GetOrdinal("GornjaGranicaTempOkoline"));
            if (_topTemp > _rasponTemp.MaksimalnaTemperatura)
            {
                _rasponTemp.MaksimalnaTemperatura = _topTemp;
            }
        }

        /// <summary>
        /// Clears the rows and drops the singleton, but the static range dictionary stays until the
        /// next Instance load replaces it.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        #endregion

        /// <summary>
        /// This adds a new collection object, not a record, to the list.
        /// </summary>
        public override void Add()
        {
            Add(new ValoriziraniMeteoPodaciCollection());
        }

        public ValoriziraniMeteoPodaciRecord this[int index]
        {
            get
            {
                return base[index] as ValoriziraniMeteoPodaciRecord;
            }
        }

        public ValoriziraniMeteoPodaciRecord Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as ValoriziraniMeteoPodaciRecord;
        }

        public ValoriziraniMeteoPodaciRecord Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as ValoriziraniMeteoPodaciRecord;
        }

        public ValoriziraniMeteoPodaciRecord Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as ValoriziraniMeteoPodaciRecord;
        }

        /// <summary>
        /// Linear search by Id that returns null when nothing matches.
        /// </summary>
        public ValoriziraniMeteoPodaciRecord Find(int Id)
        {
            foreach (ValoriziraniMeteoPodaciRecord record in this)
            {
                if (record.Id == Id)
                {
                    return record;
                }
            }
            return null;
        }

        /// <summary>
        /// Nalaženje zapisa za određenu temperaturu gornje granice
        /// </summary>
        /// <param name="temp"></param>
        /// <param name="dizalicaTopline"></param>
        /// <returns></returns>
        public ValoriziraniMeteoPodaciRecord FindByGornjaGranicnaTemp(double temp, DizalicaTopline dizalicaTopline)
        {
            ValoriziraniMeteoPodaciRecord foundRecord = null;
            foreach (ValoriziraniMeteoPodaciRecord record in this)
            {
                if (record.GornjaGranicaTempOkoline == temp &&
                    record.IdGradoviValorMeteo == dizalicaTopline.IdGradoviValorMeteoPod)
                {
                    foundRecord = record;
                    break;
                }
            }

            return foundRecord;
        }

        /// <summary>
        /// Pronalazak prema odredenoj donjoj granici
        /// </summary>
        /// <param name="temp"></param>
        /// <param name="dizalicaTopline"></param>
        /// <returns></returns>
        public ValoriziraniMeteoPodaciRecord FindByDonjaGranicnaTemp(double temp, DizalicaTopline dizalicaTopline)
        {
            foreach (ValoriziraniMeteoPodaciRecord record in this)
            {
                if (record.DonjaGranicaTempOkoline == temp && 
                    record.IdGradoviValorMeteo == dizalicaTopline.IdGradoviValorMeteoPod)
                {
                    return record;
                }
            }
            return null;
        }

        /// <summary>
        /// Metoda koja pronalazi default zapis na osnovu grada...
        /// </summary>
        /// <param name="dizalicaTopline"></param>
        /// <returns></returns>
        public ValoriziraniMeteoPodaciRecord GetDefaultDonjaGranicaByGrad(DizalicaTopline dizalicaTopline)
        {
            if (dizalicaTopline == null)
            {
                // vraćamo samo početni koji nije nula, međutim time nije definirano dal  ce to biti odgovarajuca Frankfurart vrijednost...
                return this[0];
            }

            // sada uzimamo donju granicu grada... i vraćamo onu koja je najmanja...
            double temp = this.GetNajnizaTemperaturaGornjeGranice(dizalicaTopline);
            return FindByGornjaGranicnaTemp(temp, dizalicaTopline);
        }

        /// <summary>
        /// metoda koja pronalazi default zapis na osnovu grada...
        /// </summary>
        /// <param name="dizalicaTopline"></param>
        /// <returns></returns>
        public ValoriziraniMeteoPodaciRecord GetDefaultGornjaGranicaByGrad(DizalicaTopline dizalicaTopline)
        {
            if (dizalicaTopline == null)
            {
                // vraćamo samo početni koji nije nula, međutim time nije definirano dal  ce to biti odgovarajuca Frankfurart vrijednost...
                return this[0];
            }

            // sada uzimamo donju granicu grada... i vraćamo onu koja je najmanja...
            double temp = this.GetNajnizaTemperaturaGornjeGranice(dizalicaTopline) + 1;
            return FindByGornjaGranicnaTemp(temp, dizalicaTopline);
        }

        /// <summary>
        /// Metoda vraća najnižu moguću temperaturu DONJE granice u odnosu na odabrani grad.
        /// Npr. ako je minimalna valorizirana, temperatura u danom gradu -14 (Bol)- tada je najniža 
        /// dozvoljena temperatura DONJE granice - 14. Pri tome GORNJA granica mora biti za jedan gornja.
        /// </summary>
        /// <param name="dizalicaTopline"></param>
        /// <returns></returns>
        public double GetNajnizaTemperaturaDonjeGranice(DizalicaTopline dizalicaTopline)
        {
            // All four range getters throw KeyNotFoundException when the city has no rows, or when
            // Instance has not yet been loaded.
            int idGrad = dizalicaTopline.IdGradoviValorMeteoPod;
            return _rasponiGradskihTemperaturaDict[idGrad].MinimalnaTemperatura;
        }

        /// <summary>
        /// Metoda vraća najvišu moguću temperaturu DONJE granice u odnosu na odabrani grad.
        /// Npr. ako je najviša, temperatura u danom gradu -13 (Bol)- tada je najvisa 
        /// dozvoljena temperatura DONJE granice - 13 - 1 = -14.  Pri tome GORNJA granica mora biti za jedan gornja.
        /// </summary>
        /// <param name="dizalicaTopline"></param>
        /// <returns></returns>
        public double GetNajvisaTemperaturaDonjeGranice(DizalicaTopline dizalicaTopline)
        {
            int idGrad = dizalicaTopline.IdGradoviValorMeteoPod;
            // Subtracts 1 so the lower limit stays one degree below the highest upper limit; for a
            // city maximum of -11 the highest lower limit is -12.
            return _rasponiGradskihTemperaturaDict[idGrad].MaksimalnaTemperatura - 1;
        }

        /// <summary>
        /// Metoda vraća najnižu moguću temperaturu GORNJE granice u odnosu na odabrani grad.
        /// Npr. ako je minimalna valorizirana, temperatura u danom gradu -14 (Bol)- tada je najniža 
        /// dozvoljena temperatura GORNJE granice -14 + 1 = - 13.
        /// </summary>
        /// <param name="dizalicaTopline"></param>
        /// <returns></returns>
        public double GetNajnizaTemperaturaGornjeGranice(DizalicaTopline dizalicaTopline)
        {
            int idGrad = dizalicaTopline.IdGradoviValorMeteoPod;
            return _rasponiGradskihTemperaturaDict[idGrad].MinimalnaTemperatura + 1;
        }

        /// <summary>
        /// Metoda vraća najvišu moguću temperaturu GORNJE granice u odnosu na odabrani grad.
        /// Npr. ako je najviša, temperatura u danom gradu -13 (Bol)- tada je najvisa 
        /// dozvoljena temperatura GORNJE granice je -13.
        /// </summary>
        /// <param name="dizalicaTopline"></param>
        /// <returns></returns>
        public double GetNajvisaTemperaturaGornjeGranice(DizalicaTopline dizalicaTopline)
        {
            int idGrad = dizalicaTopline.IdGradoviValorMeteoPod;
            return _rasponiGradskihTemperaturaDict[idGrad].MaksimalnaTemperatura;
        }

        /// <summary>
        /// Metoda koja vraća podatke za grad
        /// </summary>
        /// <param name="dizalicaTopline"></param>
        /// <returns></returns>
        public List<ValoriziraniMeteoPodaciRecord> GetPodatkeZaGrad(DizalicaTopline dizalicaTopline)
        {
            // The capacity of 20 is only a starting size; the list grows if a city has more rows.
            List<ValoriziraniMeteoPodaciRecord> records = new List<ValoriziraniMeteoPodaciRecord>(20);
            foreach (ValoriziraniMeteoPodaciRecord record in this)
            {
                if (record.IdGradoviValorMeteo == dizalicaTopline.IdGradoviValorMeteoPod)
                {
                    if (record.DH_H_j != 0 || record.N_j != 0 || record.N_k != 0 || record.DH_H_k != 0)
                    {
                        records.Add(record);
                    }
                }
            }

            return records;
        }
    }
}
