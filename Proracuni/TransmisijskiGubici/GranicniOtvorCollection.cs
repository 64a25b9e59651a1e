/*
 * Keeps the GranicniOtvor records linked to one NegrijaniGubitak, loading every GranicniOtvori row
 * whose IdNegrijaniGubici matches that owner's Id when it is constructed. Callers then ask whether
 * a given Otvor is recorded with a particular Tip, and add or remove such links. Each query scans
 * the whole collection, comparing the Otvor with == and the Tip as an int.
 */
using System.Collections.Generic;
using System.Data.Common;

using DataBase;
using Basics;
using Proracuni.Otvori;

namespace Proracuni.TransmisijskiGubici
{
    public class GranicniOtvorCollection : Collection
    {
        /// <summary>
        /// Owner handed to each GranicniOtvor that AddGranicniOtvor creates.
        /// </summary>
        private NegrijaniGubitak _negrijaniGubitak;

        public GranicniOtvorCollection(NegrijaniGubitak NegrijaniGubitak)
        {
            ChildObject = this;
            _negrijaniGubitak = NegrijaniGubitak;

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GranicniOtvori WHERE IdNegrijaniGubici='" + NegrijaniGubitak.Id + "'");
            while (dr.Read())
            {
                GranicniOtvor granicniOtvor = new GranicniOtvor(dr);
                base.Add(granicniOtvor);
            }

            // The reader is closed only after the loop has wrapped every matching row.
            dr.Close();
        }

        public override void Dispose()
        {
            List.Clear();
        }

        public override void Add()
        {
            return;
        }

        public override void Add(object o)
        {
            base.Add(o);
        }

        public override void Remove(object o)
        {
            base.Remove(o);
        }

        public GranicniOtvor this[int index]
        {
            get
            {
                return base[index] as GranicniOtvor;
            }
        }

        /// <summary>
        /// Funkcija provjerava radi li se o grijanoj-negrijanoj granici.
        /// </summary>
        /// <param name="otvor"></param>
        /// <returns></returns>
        public bool IsGrijaniNegrijani(Otvor otvor)
        {
            bool isGrijaniNegrijani = false;
            // Stops at the first entry whose Otvor and Tip both match. An empty collection, or an
            // Otvor that has only NegrijaniVanjski entries, gives false.
            foreach (GranicniOtvor gran in this)
            {
                if ((gran.Otvor == otvor) && (gran.Tip == (int)Tip.GrijaniNegrijani))
                {
                    isGrijaniNegrijani = true;
                    break;
                }
            }
            return isGrijaniNegrijani;
        }

        /// <summary>
        /// Funkcija provjerava radi li se o negrijanoj-vanjskoj granici.
        /// </summary>
        /// <param name="otvor"></param>
        /// <returns></returns>
        public bool IsNegrijaniVanjski(Otvor otvor)
        {
            bool isNegrijaniVanjski = false;
            // Same scan as IsGrijaniNegrijani, but it matches Tip.NegrijaniVanjski.
            foreach (GranicniOtvor gran in this)
            {
                if ((gran.Otvor == otvor) && (gran.Tip == (int)Tip.NegrijaniVanjski))
                {
                    isNegrijaniVanjski = true;
                    break;
                }
            }
            return isNegrijaniVanjski;
        }
        
        /// <summary>
        /// Tip defaults to Tip.GrijaniNegrijani, so a call with only an Otvor creates a
        /// GrijaniNegrijani link. Nothing prevents a second entry with the same Otvor and Tip.
        /// </summary>
        public void AddGranicniOtvor(Otvor otvor, int tipGranicnogOtvora = (int)Tip.GrijaniNegrijani)
        {
            GranicniOtvor granicniOtvor = new GranicniOtvor(_negrijaniGubitak);
            granicniOtvor.Otvor = otvor;
            granicniOtvor.Tip = tipGranicnogOtvora;
            base.Add(granicniOtvor);
        }

        public void RemoveGranicniOtvor(Otvor otvor, int tipGranicnogOtvora = (int)Tip.GrijaniNegrijani)
        {
            // Only the first entry matching both Otvor and Tip is removed. Leaving the loop right
            // after base.Remove avoids enumerating further over a collection that has just
            // changed. If nothing matches, the collection stays as it is.
            foreach (GranicniOtvor gran in this)
            {
                if ((gran.Otvor == otvor) && (gran.Tip == tipGranicnogOtvora))
                {
                    base.Remove(gran);
                    break;
                }
            }
        }
    }
}
