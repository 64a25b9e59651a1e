/*
 * Holds GranicniGradjevniDio links read from table GranicniGradjevniDijelovi, either all rows or
 * only those of one NegrijaniGubitak, and answers which building parts are attached and with which
 * Tip. New links go through AddGranicniGradjevniDio, which creates a row for the collection's
 * owner and then sets the part and the Tip; the parameterless Add does nothing. The query helpers
 * compare each entry's GradjevniDio with == and, where asked, also its Tip.
 */
using System.Collections.Generic;
using Basics;
using Proracuni.GradjevniDijelovi;
using DataBase;
using System.Data.Common;


namespace Proracuni.TransmisijskiGubici
{
    public class GranicniGradjevniDioCollection : Collection
    {
        private NegrijaniGubitak _negrijaniGubitak;
        /// <summary>
        /// Loads every link regardless of owner and leaves the owner null, so links made later with
        /// AddGranicniGradjevniDio carry IdNegrijaniGubici 0.
        /// </summary>
        public GranicniGradjevniDioCollection()
            : base()
        {

            this.ChildObject = this;
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GranicniGradjevniDijelovi ");
            while (dr.Read())
            {
                GranicniGradjevniDio ggd = new GranicniGradjevniDio(dr);
                Add(ggd);
            }
            dr.Close();
        }
        /// <summary>
        /// Loads only the rows whose IdNegrijaniGubici equals the owner's Id, and keeps the owner
        /// for new links. A null argument throws when its Id is read.
        /// </summary>
        public GranicniGradjevniDioCollection(NegrijaniGubitak NegrijaniGubitak)
            : base()
        {

            this.ChildObject = this;
            this._negrijaniGubitak = NegrijaniGubitak;
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GranicniGradjevniDijelovi WHERE IdNegrijaniGubici='" + NegrijaniGubitak.Id + "'");
            while (dr.Read())
            {
                GranicniGradjevniDio ggd = new GranicniGradjevniDio(dr);
                Add(ggd);
            }
            dr.Close();
        }

        #region Functions
        /// <summary>
        /// Empties the list of this instance only; no shared singleton is reset here.
        /// </summary>
        public override void Dispose()
        {
            this.List.Clear();
        }
        /// <summary>
        /// Does nothing, so a generic Add request creates no link on this collection; links are
        /// created through AddGranicniGradjevniDio.
        /// </summary>
        public override void Add()
        {
        }
        public override void Add(object o)
        {
            base.Add(o);
        }
        public override void Remove(object o)
        {
            base.Remove(o);
        }

        public GranicniGradjevniDio this[int index]
        {
            get
            {
                return base[index] as GranicniGradjevniDio;
            }
        }

        /// <returns>
        /// Broj graničnih građevnih dijelova za pojedini tip (0 - grijani i negrijani,1 - negrijani i vanjski).
        /// </returns>
        public int GetGradjevniDijeloviCount(int tip)
        {
            // Example: entries with tips 0, 1, 0 give 2 for tip 0 and 1 for tip 1, and an unused
            // tip such as 5 gives 0.
            int br = 0;
            foreach (GranicniGradjevniDio ggd in this)
            {
                if (ggd.Tip == tip) br++;
            }
            return br;
        }

        /// <summary>
        /// Returns true as soon as one entry links this part with type 0, stopping at that first
        /// match.
        /// </summary>
        public bool IsGrijaniNegrijani(GradjevniDio gradjevniDio)
        {
            bool b = false;
            foreach (GranicniGradjevniDio ggd in this)
            {
                if (ggd.GradjevniDio == gradjevniDio && ggd.Tip == GranicniGradjevniDio.TIP_GRIJANI_NEGRIJANI)
                {
                    b = true;
                    break;
                }
            }
            return b;
        }
        /// <summary>
        /// Same test as IsGrijaniNegrijani, but for type 1.
        /// </summary>
        public bool IsNegrijaniVanjski(GradjevniDio gradjevniDio)
        {
            bool b = false;
            foreach (GranicniGradjevniDio ggd in this)
            {
                if (ggd.GradjevniDio == gradjevniDio && ggd.Tip == GranicniGradjevniDio.TIP_NEGRIJANI_VANJSKI)
                {
                    b = true;
                    break;
                }
            }
            return b;
        }

        /// <summary>
        /// There is no check for an existing pair, so calling this twice with the same part and
        /// type creates two rows. The constructor inserts first, then the part and Tip setters each
        /// write an update; with the default type 0 the Tip setter writes nothing, because the new
        /// object already holds 0.
        /// </summary>
        public void AddGranicniGradjevniDio(GradjevniDio gd, int TipGranicnogGradjevnogDijela = 0) // 0 - grijani/negrijani; 1 - nigrijani/vanjski
        { 
            GranicniGradjevniDio x = new GranicniGradjevniDio(this._negrijaniGubitak);
            x.GradjevniDio = gd;
            x.Tip = TipGranicnogGradjevnogDijela;
            Add(x);
        }
        /// <summary>
        /// Removes at most the first entry that matches both the part and the type; any later
        /// duplicates stay.
        /// </summary>
        public void RemoveGranicniGradjevniDio(GradjevniDio gd, int TipGranicnogGradjevnogDijela = 0)
        {
            foreach (GranicniGradjevniDio ggd in this)
            {
                if (ggd.GradjevniDio == gd && ggd.Tip == TipGranicnogGradjevnogDijela)
                {
                    this.Remove(ggd);
                    break;
                }
            }
        }
        /// <summary>
        /// Checks only whether the part is linked at all, ignoring Tip.
        /// </summary>
        public bool CheckGradjevniDio(GradjevniDio gradjevniDio)
        {
            bool b = false;
            foreach (GranicniGradjevniDio ggd in this)
            {
                if (ggd.GradjevniDio == gradjevniDio)
                {
                    b = true;
                    break;
                }
            }
            return b;
        }
        #endregion Functions
    }
}
