using Basics;
using System.Collections.Generic;
using System.Windows.Forms; 
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    /// <summary>
    ///     Faktor korekcije energetskog učinka pri potpunom opterećenju, koji se množi umnoškom faktora za određivanje energetskog učinka
    /// </summary>
    public class FaktorKorekcijePriPunomOpterecenju_Collection : Collection
    {
        /// <summary>
        /// Rows and their order match FaktorKorekcijePriDjelomicnomOpterecenju_Collection, so the
        /// same Id names the same boiler and fuel pair in both tables.
        /// </summary>
        private static FaktorKorekcijePriPunomOpterecenju_Collection instance = null;

        /// <summary>
        ///     Polje u koje spremam iskoristivosti vezane za pojedini tip kotla, vrstu energenta, ovisnost o angažiranosti PK... 
        /// </summary>
        private FaktorKorekcijePriPunomOpterecenju_Collection()
        {
            ChildObject = this;
            // Ids are assigned in Add order starting at 0, so inserting or removing a row shifts
            // the Id of every row after it. The first row is a placeholder: its factor is the zero
            // default value, its boiler type and fuel are both 0, and it is the only row with
            // Default set.
            int id = 0;

            //Kondenzacijski kotlovi (faktori preuzeti iz tablice 8.21.)
            Add(new FaktorKorekcijePriPunomOpterecenju_Record(id++, default, 0, 0, true));
            // Each boiler type and fuel pair appears only once. Find(int, int) returns the first
            // match, so a repeated pair added later would never be reached.
            Add(new FaktorKorekcijePriPunomOpterecenju_Record(id++, 0.04, (int)VrstaKotla.Kondenzacijski, (int)Energenti.PlinPrirodniNiz_1, false));
            Add(new FaktorKorekcijePriPunomOpterecenju_Record(id++, 0.04, (int)VrstaKotla.Kondenzacijski, (int)Energenti.PlinPrirodniVisi_2, false));
            Add(new FaktorKorekcijePriPunomOpterecenju_Record(id++, 0.04, (int)VrstaKotla.Kondenzacijski, (int)Energenti.TeskoUlje, false));
            Add(new FaktorKorekcijePriPunomOpterecenju_Record(id++, 0.04, (int)VrstaKotla.Kondenzacijski, (int)Energenti.ELU, false));

            Add(new FaktorKorekcijePriPunomOpterecenju_Record(id++, 0.04, (int)VrstaKotla.NiskotemperaturniKotao, (int)Energenti.PlinPrirodniNiz_1, false));
            Add(new FaktorKorekcijePriPunomOpterecenju_Record(id++, 0.04, (int)VrstaKotla.NiskotemperaturniKotao, (int)Energenti.TeskoUlje, false));
            Add(new FaktorKorekcijePriPunomOpterecenju_Record(id++, 0.04, (int)VrstaKotla.NiskotemperaturniKotao, (int)Energenti.ELU, false));

            Add(new FaktorKorekcijePriPunomOpterecenju_Record(id++, 0.04, (int)VrstaKotla.PlaminiKotao, (int)Energenti.Drvosa, false));

            // Homogeneous boilers keep the same 0.2 and 0.1 factors as the partial-load table. All
            // other rows use 0.04 here instead of 0.05.
            Add(new FaktorKorekcijePriPunomOpterecenju_Record(id++, 0.2, (int)VrstaKotla.HomogeniKotao, (int)Energenti.TeskoUlje, false));
            Add(new FaktorKorekcijePriPunomOpterecenju_Record(id++, 0.2, (int)VrstaKotla.HomogeniKotao, (int)Energenti.ELU, false));
            Add(new FaktorKorekcijePriPunomOpterecenju_Record(id++, 0.1, (int)VrstaKotla.HomogeniKotao, (int)Energenti.PlinPrirodniNiz_1, false));

            Add(new FaktorKorekcijePriPunomOpterecenju_Record(id++, 0.04, (int)VrstaKotla.ElektricniKotao, (int)Energenti.ElektricnaEnergija, false));

            //Parni kotao            
            Add(new FaktorKorekcijePriPunomOpterecenju_Record(id++, 0.04, (int)VrstaKotla.Parni, (int)Energenti.Drugi, false));
            Add(new FaktorKorekcijePriPunomOpterecenju_Record(id++, 0.04, (int)VrstaKotla.Parni, (int)Energenti.UkapljeniPlin, false));
            Add(new FaktorKorekcijePriPunomOpterecenju_Record(id++, 0.04, (int)VrstaKotla.Parni, (int)Energenti.LakoUlje, false));

            //Vrući kotao
            Add(new FaktorKorekcijePriPunomOpterecenju_Record(id++, 0.04, (int)VrstaKotla.VruciKotao, (int)Energenti.PlinPrirodniNiz_1, false));
            Add(new FaktorKorekcijePriPunomOpterecenju_Record(id++, 0.04, (int)VrstaKotla.VruciKotao, (int)Energenti.Drugi, false));
            Add(new FaktorKorekcijePriPunomOpterecenju_Record(id++, 0.04, (int)VrstaKotla.VruciKotao, (int)Energenti.UkapljeniPlin, false));
            Add(new FaktorKorekcijePriPunomOpterecenju_Record(id++, 0.04, (int)VrstaKotla.VruciKotao, (int)Energenti.LakoUlje, false));
        }

        /// <summary>
        ///     Statička instanca ove kolekcije.
        /// </summary>
        public static FaktorKorekcijePriPunomOpterecenju_Collection Instance
        {
            get
            {
                // The table is built on first access. After Dispose, the next access builds a
                // fresh one with the same Ids.
                if (instance == null)
                {
                    instance = new FaktorKorekcijePriPunomOpterecenju_Collection();
                }
                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        /// <summary>
        ///     Implementirana metoda za dealociranje memorije.
        /// </summary>
        public override void Dispose()
        {
            // Clearing before nulling leaves the old table empty for any code that still holds a
            // reference to it.
            List.Clear();
            Instance = null;
        }

        /// <summary>
        ///     Nepotrebna metoda za dodavanje... Vidi konstruktor.
        /// </summary>
        public override void Add()
        {
        }

        /// <summary>
        ///     Indexer koji vraća zapis na zadanom indeksu.
        /// </summary>
        public FaktorKorekcijePriPunomOpterecenju_Record this[int index]
        {
            get
            {
                // as gives null, not an exception, for an element that is not this record type.
                return base[index] as FaktorKorekcijePriPunomOpterecenju_Record;
            }
        }

        /// <summary>
        ///     Kroz kolekciju prolazi sve dok ne nadje zapis koji ima primarni ključ jednak parametru PrimarniKljuc
        /// </summary>
        /// <param name="PrimaryKeyValue">Primarni ključ tablice</param>
        /// <returns></returns>
        public FaktorKorekcijePriPunomOpterecenju_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as FaktorKorekcijePriPunomOpterecenju_Record;
        }

        /// <summary>
        ///     Kroz kolekciju prolazi sve dok ne nadje zapis koji ima stupac @ColumnName čija je
        ///     vrijednost @ColumnValue.
        /// </summary>
        /// <param name="ColumnName">Naziv stupca kojeg provjerava</param> 
        /// <param name="ColumnValue">Vrijednost stupca</param>            
        /// <returns></returns>
        public FaktorKorekcijePriPunomOpterecenju_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as FaktorKorekcijePriPunomOpterecenju_Record;
        }

        /// <summary>
        ///     Kroz kolekciju prolazi sve dok ne nadje zapis koji u kojem su stupci @ColumnNames 
        ///     jednaki vrijednostima iz @ColumnValues.
        /// </summary>
        /// <param name="ColumnNames">Naziv stupaca kojeg provjerava</param> 
        /// <param name="ColumnValues">Vrijednosti stupca</param>           
        /// <returns></returns>
        public FaktorKorekcijePriPunomOpterecenju_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as FaktorKorekcijePriPunomOpterecenju_Record;
        }

        /// <summary>
        ///     Dohvaćanje iz kolekcije prema dodijeljenom ID-ju...
        /// <param name="id">ID traženog predmeta</param>
        /// </summary>
        public FaktorKorekcijePriPunomOpterecenju_Record Find(int Id)
        {
            // An int argument binds to this overload rather than Find(object), so Find(5) searches
            // by Id in this loop.
            foreach (FaktorKorekcijePriPunomOpterecenju_Record record in this)
            {
                if (record.Id == Id)
                {
                    return record;
                }
            }
            return null;
        }

        /// <summary>
        ///     Primarni ključ se sastoji od VrsteKotlova i vrsteEnergenta
        /// </summary>
        /// <param name="vrsteKotlova"> Dodijeljeni ID iz tablice TipKotla.</param>
        /// <param name="vrstaEnergenta"> Dodijeljeni ID iz tablice VrstaEnergenta.</param>
        public FaktorKorekcijePriPunomOpterecenju_Record Find(int vrsteKotlova, int vrstaEnergenta)
        {
            foreach (FaktorKorekcijePriPunomOpterecenju_Record record in this)
            {
                // Both keys are compared as ints. Callers must cast VrstaKotla and Energenti the
                // same way the constructor does. Find(0, 0) returns the placeholder row.
                if (record.VrsteKotlova == vrsteKotlova && record.VrstaEnergenta == vrstaEnergenta)
                {
                    return record;
                }
            }
            return null;
        }

        /// <summary>
        ///     Nepotrebna metoda...
        /// </summary>
        /// <returns></returns>
        public FaktorKorekcijePriPunomOpterecenju_Record GetDefault()
        {
            FaktorKorekcijePriPunomOpterecenju_Record found = null;
            // Returns null if no row has Default set. In this table, only the Id 0 placeholder has
            // it.
            foreach (FaktorKorekcijePriPunomOpterecenju_Record record in instance)
            {
                if (record.Default)
                {
                    found = record;
                    break;
                }
            }
            return found;
        }

    }
}
