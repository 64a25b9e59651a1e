/*
 * Keeps a list of KutFTilt_Staro rows, each giving five float factors for one integer angle,
 * filled from fixed tables rather than a database. A new collection starts empty. One of the two
 * Setup methods must be called to load the rows for 0, 30, 45, 60 and 90. Calling a Setup method
 * twice, or calling both, appends a second set of rows. Every lookup scans in insertion order and
 * returns the first match or null: by Id, by Naziv, by angle or by the Default flag.
 */
using System;
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi
{
    public class KutFTilt_Collection_Staro : Basics.Collection
    {
        public KutFTilt_Collection_Staro()
        {
            ChildObject = this;

        }

        public override void Dispose()
        {
            List.Clear();
        }

        public new KutFTilt_Staro this[int index]
        {
            get { return base[index] as KutFTilt_Staro; }

        }

        /// <summary>
        /// All rows from the Setup methods are built with id 1, so Find(1) returns the first row
        /// added (0°) and any other id gives null. FindByKut or Find(Naziv) picks a specific row.
        /// </summary>
        public KutFTilt_Staro Find(int Id)
        {
            foreach (KutFTilt_Staro o in this)
            {
                if (o.Id == Id)
                {
                    return o;
                }
            }
            return null;
        }
        public KutFTilt_Staro Find(string Naziv)
        {
            foreach (KutFTilt_Staro o in this)
            {
                if (o.Naziv == Naziv)
                {
                    return o;
                }
            }
            return null;
        }

        /// <summary>
        /// Matches the exact integer only: FindByKut(40) returns null rather than the nearby 45
        /// row.
        /// </summary>
        public KutFTilt_Staro FindByKut(int kutNagiba)
        {
            foreach (KutFTilt_Staro o in this)
            {
                if (o.KutNagiba == kutNagiba)
                {
                    return o;
                }
            }
            return null;
        }

        public override void Add()
        {
            throw new NotImplementedException();
        }

        public void Add(KutFTilt_Staro kutFTilt)
        {
            base.Add(kutFTilt);
        }

        /// <summary>
        /// Both Setup methods mark only the 0° row as default, so after either call this returns
        /// that row. On an empty collection it returns null.
        /// </summary>
        public KutFTilt_Staro GetDefault()
        {
            foreach (KutFTilt_Staro k in this)
            {
                if (k.Default == true)
                {
                    return k;
                }
            }
            return null;
        }

        #region Setup
        /// <summary>
        /// Each row passes its factors in the constructor order Zapad, Jugozapad, Jug, Jugoistok,
        /// Istok, and the values mirror around Jug: the 30° row is 0.93, 1.07, 1.13, 1.07, 0.93.
        /// The 0° row is all 1.0 and is the default.
        /// </summary>
        public void SetupAsKontinentalna()
        {
            KutFTilt_Staro kut0 = new KutFTilt_Staro(1, "0°", 0, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, true);
            Add(kut0);
            KutFTilt_Staro kut30 = new KutFTilt_Staro(1, "30°", 30, 0.93f, 1.07f, 1.13f, 1.07f, 0.93f);
            Add(kut30);

            KutFTilt_Staro kut45 = new KutFTilt_Staro(1, "45°", 45, 0.87f, 1.05f, 1.11f, 1.05f, 0.87f);
            Add(kut45);

            KutFTilt_Staro kut60 = new KutFTilt_Staro(1, "60°", 60, 0.79f, 0.98f, 1.04f, 0.98f, 0.79f);
            Add(kut60);

            KutFTilt_Staro kut90 = new KutFTilt_Staro(1, "90°", 90, 0.6f, 0.73f, 0.76f, 0.73f, 0.6f);
            Add(kut90);
        }
        /// <summary>
        /// Same angles, names and mirrored layout as SetupAsKontinentalna, with different middle
        /// factors: at 30° it uses 1.09 and 1.15 where SetupAsKontinentalna uses 1.07 and 1.13.
        /// </summary>
        public void SetupAsPrimorska() {
            KutFTilt_Staro kut0 = new KutFTilt_Staro(1, "0°", 0, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, true);
            Add(kut0);
            KutFTilt_Staro kut30 = new KutFTilt_Staro(1, "30°", 30, 0.93f, 1.09f, 1.15f, 1.09f, 0.93f);
            Add(kut30);

            KutFTilt_Staro kut45 = new KutFTilt_Staro(1, "45°", 45, 0.87f, 1.06f, 1.13f, 1.06f, 0.87f);
            Add(kut45);

            KutFTilt_Staro kut60 = new KutFTilt_Staro(1, "60°", 60, 0.79f, 0.99f, 1.06f, 0.99f, 0.79f);
            Add(kut60);

            KutFTilt_Staro kut90 = new KutFTilt_Staro(1, "90°", 90, 0.59f, 0.74f, 0.77f, 0.74f, 0.59f);
            Add(kut90);
        }
        #endregion
    }
}
