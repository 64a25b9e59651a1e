/*
 * Keeps a list of FaktorFTilt entries, each pairing a tilt angle and an orientation with a factor,
 * and looks them up by id, by name, by angle and orientation together, or by the default flag.
 * Either setup method clears the list and fills it with 25 entries, ids 1 to 25 in the same angle
 * and orientation order, differing only in the factors, so an id or a name points to the same row
 * in either table. Lookups are linear scans that return the first match or null, so one of the
 * setup methods must fill the list before anything can be found.
 */
using System;
using System.Collections.Generic;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi
{
    public class FaktorFTilt_Collection : Collection
    {
        public FaktorFTilt_Collection()
        {
            ChildObject = this;
        }

        /// <summary>
        /// Empties the inherited list; the entries are only removed from it, not disposed one by
        /// one.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
        }

        public FaktorFTilt this[int index]
        {
            get
            {
                // The as cast gives null rather than throwing when the stored item is not a
                // FaktorFTilt.
                return base[index] as FaktorFTilt;
            }
        }

        /// <summary>
        /// Returns item specified by id, or null if none found
        /// </summary>
        public FaktorFTilt Find(int Id)
        {
            // The foreach casts every item to FaktorFTilt, so a foreign object in the list throws
            // InvalidCastException; with duplicate ids the earliest added entry wins.
            foreach (FaktorFTilt item in this)
            {
                if (item.Id == Id)
                {
                    return (item);
                }
            }
            return (null);
        }

        /// <summary>
        /// Returns item specified by name, or null if none found
        /// </summary>
        public FaktorFTilt Find(string Naziv)
        {
            foreach (FaktorFTilt item in this)
            {
                // String == compares ordinally and case-sensitively, so "0°-jug" does not match
                // "0°-Jug"; a null Naziv matches only entries whose Naziv is null.
                if (item.Naziv == Naziv)
                {
                    return (item);
                }
            }
            return (null);
        }

        public FaktorFTilt FindByKutOrijentacija(string strKutNagiba, string orijentacija)
        {
            // int.Parse throws on null, non-numeric or out-of-range text; there is no
            // interpolation, so "35" parses but then matches nothing, because the tables hold only
            // the angles 0, 30, 45, 60 and 90.
            int kutNagiba = int.Parse(strKutNagiba);

            foreach (FaktorFTilt item in this)
            {
                // Both parts must match exactly: "30" with "Jug" finds entry 8, whose factor is
                // 1.13 after SetupAsKontinentalna and 1.15 after SetupAsPrimorska.
                if (item.KutNagiba == kutNagiba && item.Orijentacija == orijentacija)
                {
                    return (item);
                }
            }
            return (null);
        }

        public override void Add()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// After either setup this returns entry 1, "0°-Zapad", the only one built with the default
        /// flag set; an empty list or one with no flagged entry gives null.
        /// </summary>
        public FaktorFTilt GetDefault()
        {
            foreach (FaktorFTilt item in this)
            {
                if (item.Default)
                {
                    return (item);
                }
            }
            return (null);
        }

        public void SetupAsKontinentalna()
        {
            // Clearing first makes the method repeatable: calling it twice, or after the other
            // setup, leaves 25 entries instead of appending a second set.
            this.Clear();

            // At 0° every orientation gets factor 1, so the horizontal row carries no orientation
            // effect.
            FaktorFTilt item1 = new FaktorFTilt(1, "0°-Zapad", 0, "Zapad", 1, true);
            Add(item1);

            FaktorFTilt item2 = new FaktorFTilt(2, "0°-Jugozapad", 0, "Jugozapad", 1, false);
            Add(item2);

            FaktorFTilt item3 = new FaktorFTilt(3, "0°-Jug", 0, "Jug", 1, false);
            Add(item3);;

            FaktorFTilt item4 = new FaktorFTilt(4, "0°-Jugoistok", 0, "Jugoistok", 1, false);
            Add(item4);

            FaktorFTilt item5 = new FaktorFTilt(5, "0°-Istok", 0, "Istok", 1, false);
            Add(item5);



            // From 30° on, west and east share a factor, as do south-west and south-east, and
            // south is highest within each angle, e.g. 1.13 at 30° against 0.93 for west and east.
            FaktorFTilt item6 = new FaktorFTilt(6, "30°-Zapad", 30, "Zapad", (float)0.93, false);
            Add(item6);

            FaktorFTilt item7 = new FaktorFTilt(7, "30°-Jugozapad", 30, "Jugozapad", (float)1.07, false);
            Add(item7);

            FaktorFTilt item8 = new FaktorFTilt(8, "30°-Jug", 30, "Jug", (float)1.13, false);
            Add(item8);

            FaktorFTilt item9 = new FaktorFTilt(9, "30°-Jugoistok", 30, "Jugoistok", (float)1.07, false);
            Add(item9);

            FaktorFTilt item10 = new FaktorFTilt(10, "30°-Istok", 30, "Istok", (float)0.93, false);
            Add(item10);



            FaktorFTilt item11 = new FaktorFTilt(11, "45°-Zapad", 45, "Zapad", (float)0.87, false);
            Add(item11);

            FaktorFTilt item12 = new FaktorFTilt(12, "45°-Jugozapad", 45, "Jugozapad", (float)1.05, false);
            Add(item12);

            FaktorFTilt item13 = new FaktorFTilt(13, "45°-Jug", 45, "Jug", (float)1.11, false);
            Add(item13);

            FaktorFTilt item14 = new FaktorFTilt(14, "45°-Jugoistok", 45, "Jugoistok", (float)1.05, false);
            Add(item14);

            FaktorFTilt item15 = new FaktorFTilt(15, "45°-Istok", 45, "Istok", (float)0.87, false);
            Add(item15);



            FaktorFTilt item16 = new FaktorFTilt(16, "60°-Zapad", 60, "Zapad", (float)0.79, false);
            Add(item16);

            FaktorFTilt item17 = new FaktorFTilt(17, "60°-Jugozapad", 60, "Jugozapad", (float)0.98, false);
            Add(item17);

            FaktorFTilt item18 = new FaktorFTilt(18, "60°-Jug", 60, "Jug", (float)1.04, false);
            Add(item18);

            FaktorFTilt item19 = new FaktorFTilt(19, "60°-Jugoistok", 60, "Jugoistok", (float)0.98, false);
            Add(item19);

            FaktorFTilt item20 = new FaktorFTilt(20, "60°-Istok", 60, "Istok", (float)0.79, false);
            Add(item20);



            // The vertical row has the lowest factors of the table, from 0.60 for west and east up
            // to 0.76 for south.
            FaktorFTilt item21 = new FaktorFTilt(21, "90°-Zapad", 90, "Zapad", (float)0.60, false);
            Add(item21);

            FaktorFTilt item22 = new FaktorFTilt(22, "90°-Jugozapad", 90, "Jugozapad", (float)0.73, false);
            Add(item22);

            FaktorFTilt item23 = new FaktorFTilt(23, "90°-Jug", 90, "Jug", (float)0.76, false);
            Add(item23);

            FaktorFTilt item24 = new FaktorFTilt(24, "90°-Jugoistok", 90, "Jugoistok", (float)0.73, false);
            Add(item24);

            FaktorFTilt item25 = new FaktorFTilt(25, "90°-Istok", 90, "Istok", (float)0.60, false);
            Add(item25);                     
        }

        /// <summary>
        /// Builds the same 25 ids, names, angles and orientations as SetupAsKontinentalna, so only
        /// the factor values differ, e.g. 30° south is 1.15 instead of 1.13 and 90° west is 0.59
        /// instead of 0.60.
        /// </summary>
        public void SetupAsPrimorska()
        {
            // As in the other setup, clearing first keeps the two tables from mixing in one list.
            this.Clear();

            FaktorFTilt item1 = new FaktorFTilt(1, "0°-Zapad", 0, "Zapad", 1, true);
            Add(item1);
             
            FaktorFTilt item2 = new FaktorFTilt(2, "0°-Jugozapad", 0, "Jugozapad", 1, false);
            Add(item2);

            FaktorFTilt item3 = new FaktorFTilt(3, "0°-Jug", 0, "Jug", 1, false);
            Add(item3); ;

            FaktorFTilt item4 = new FaktorFTilt(4, "0°-Jugoistok", 0, "Jugoistok", 1, false);
            Add(item4);

            FaktorFTilt item5 = new FaktorFTilt(5, "0°-Istok", 0, "Istok", 1, false);
            Add(item5);



            FaktorFTilt item6 = new FaktorFTilt(6, "30°-Zapad", 30, "Zapad", (float)0.93, false);
            Add(item6);

            // This value keeps the south-west and south-east symmetry of the rest of the table,
            // where the matching south-east entry is 1.09.
            FaktorFTilt item7 = new FaktorFTilt(7, "30°-Jugozapad", 30, "Jugozapad", (float)1.09, false);
            Add(item7);

            FaktorFTilt item8 = new FaktorFTilt(8, "30°-Jug", 30, "Jug", (float)1.15, false);
            Add(item8);

            FaktorFTilt item9 = new FaktorFTilt(9, "30°-Jugoistok", 30, "Jugoistok", (float)1.09, false);
            Add(item9);

            FaktorFTilt item10 = new FaktorFTilt(10, "30°-Istok", 30, "Istok", (float)0.93, false);
            Add(item10);



            // At 45° the west and east factors, 0.87, are the same as in the other table; only the
            // three southern entries differ.
            FaktorFTilt item11 = new FaktorFTilt(11, "45°-Zapad", 45, "Zapad", (float)0.87, false);
            Add(item11);

            FaktorFTilt item12 = new FaktorFTilt(12, "45°-Jugozapad", 45, "Jugozapad", (float)1.06, false);
            Add(item12);
             
            FaktorFTilt item13 = new FaktorFTilt(13, "45°-Jug", 45, "Jug", (float)1.13, false);
            Add(item13);

            FaktorFTilt item14 = new FaktorFTilt(14, "45°-Jugoistok", 45, "Jugoistok", (float)1.06, false);
            Add(item14);

            FaktorFTilt item15 = new FaktorFTilt(15, "45°-Istok", 45, "Istok", (float)0.87, false);
            Add(item15);



            // The 60° west and east factors, 0.79, also match the other table, while the southern
            // three are each one hundredth higher.
            FaktorFTilt item16 = new FaktorFTilt(16, "60°-Zapad", 60, "Zapad", (float)0.79, false);
            Add(item16);

            FaktorFTilt item17 = new FaktorFTilt(17, "60°-Jugozapad", 60, "Jugozapad", (float)0.99, false);
            Add(item17);

            FaktorFTilt item18 = new FaktorFTilt(18, "60°-Jug", 60, "Jug", (float)1.06, false);
            Add(item18);

            FaktorFTilt item19 = new FaktorFTilt(19, "60°-Jugoistok", 60, "Jugoistok", (float)0.99, false);
            Add(item19);

            FaktorFTilt item20 = new FaktorFTilt(20, "60°-Istok", 60, "Istok", (float)0.79, false);
            Add(item20);



            // Vertical west and east drop to 0.59 here, while the southern entries rise slightly
            // to 0.74 and 0.77.
            FaktorFTilt item21 = new FaktorFTilt(21, "90°-Zapad", 90, "Zapad", (float)0.59, false);
            Add(item21);

            FaktorFTilt item22 = new FaktorFTilt(22, "90°-Jugozapad", 90, "Jugozapad", (float)0.74, false);
            Add(item22);

            FaktorFTilt item23 = new FaktorFTilt(23, "90°-Jug", 90, "Jug", (float)0.77, false);
            Add(item23);

            FaktorFTilt item24 = new FaktorFTilt(24, "90°-Jugoistok", 90, "Jugoistok", (float)0.74, false);
            Add(item24);

            FaktorFTilt item25 = new FaktorFTilt(25, "90°-Istok", 90, "Istok", (float)0.59, false);
            Add(item25);  
        }
    }
}
