/*
 * Builds a fixed in-memory table of 18 COP records for three heat pump kinds: zrak_voda, voda_voda
 * and voda_zrak. Each kind uses a single standard operating point. Within each kind, the rows come
 * in pairs that share a Theta_sc value, with Theta_sk set to 35 and then 50. The table is created
 * once, on the first Instance read, and is rebuilt after Dispose. Every lookup is a linear scan
 * using exact equality, with no interpolation between rows. The typed Find overloads only cast
 * what the base collection returns.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline {
    public class StandardneKarakteristikeCOPCollection : Collection {
		private static StandardneKarakteristikeCOPCollection instance;

		private StandardneKarakteristikeCOPCollection() {
			ChildObject = this;

            // i is post-incremented in each Add, so Ids run from 1 to 18 in insertion order.
            int i = 1;
            int vrstaDT = (int)SharedCommon.DTType.zrak_voda;
            int standardnaRadnaTocka = (int)SharedCommon.StandardnaRadnaTocka.A2W35_DIN_8902;
            // The arguments after the Id are the kind, the operating point, Theta_sc, Theta_sk and
            // the coefficient. For example, record 1 pairs -7 and 35 with 2.7.
            Add(new StandardneKarakteristikeCOPRecord(i++, vrstaDT, standardnaRadnaTocka, -7, 35, 2.7));
            Add(new StandardneKarakteristikeCOPRecord(i++, vrstaDT, standardnaRadnaTocka, -7, 50, 2.0));
            Add(new StandardneKarakteristikeCOPRecord(i++, vrstaDT, standardnaRadnaTocka, 2, 35, 3.1));
            Add(new StandardneKarakteristikeCOPRecord(i++, vrstaDT, standardnaRadnaTocka, 2, 50, 2.3));
            Add(new StandardneKarakteristikeCOPRecord(i++, vrstaDT, standardnaRadnaTocka, 7, 35, 3.7));
            Add(new StandardneKarakteristikeCOPRecord(i++, vrstaDT, standardnaRadnaTocka, 7, 50, 2.8));
            Add(new StandardneKarakteristikeCOPRecord(i++, vrstaDT, standardnaRadnaTocka, 20, 35, 4.9));
            Add(new StandardneKarakteristikeCOPRecord(i++, vrstaDT, standardnaRadnaTocka, 20, 50, 3.5));

            // i keeps counting across groups, so these six voda_voda rows get Ids 9 to 14.
            vrstaDT = (int)SharedCommon.DTType.voda_voda;
            standardnaRadnaTocka = (int)SharedCommon.StandardnaRadnaTocka.W10W35_DIN_8902;
            Add(new StandardneKarakteristikeCOPRecord(i++, vrstaDT, standardnaRadnaTocka, -5, 35, 3.7));
            Add(new StandardneKarakteristikeCOPRecord(i++, vrstaDT, standardnaRadnaTocka, -5, 50, 2.6));
            Add(new StandardneKarakteristikeCOPRecord(i++, vrstaDT, standardnaRadnaTocka, 0, 35, 4.3));
            Add(new StandardneKarakteristikeCOPRecord(i++, vrstaDT, standardnaRadnaTocka, 0, 50, 3.0));
            Add(new StandardneKarakteristikeCOPRecord(i++, vrstaDT, standardnaRadnaTocka, 5, 35, 4.9));
            Add(new StandardneKarakteristikeCOPRecord(i++, vrstaDT, standardnaRadnaTocka, 5, 50, 3.4));

            // The last four rows, all voda_zrak, get Ids 15 to 18.
            vrstaDT = (int)SharedCommon.DTType.voda_zrak;
            standardnaRadnaTocka = (int)SharedCommon.StandardnaRadnaTocka.W15WA20_TON_2_DIN_EN;
            Add(new StandardneKarakteristikeCOPRecord(i++, vrstaDT, standardnaRadnaTocka, 10, 35, 5.5));
            Add(new StandardneKarakteristikeCOPRecord(i++, vrstaDT, standardnaRadnaTocka, 10, 50, 3.8));
            Add(new StandardneKarakteristikeCOPRecord(i++, vrstaDT, standardnaRadnaTocka, 15, 35, 6.0));
            Add(new StandardneKarakteristikeCOPRecord(i++, vrstaDT, standardnaRadnaTocka, 15, 50, 4.1));
		}

		#region Instance
		public static StandardneKarakteristikeCOPCollection Instance {
			get {
				if(instance == null) {
					instance = new StandardneKarakteristikeCOPCollection();
				}
				return instance;
			}
			private set {
				instance = value;
			}
		}
		#endregion

		public override void Dispose() {
			List.Clear();
			// The next Instance read runs the constructor again and re-adds the same 18 rows,
			// starting again from Id 1.
			Instance = null;
		}

		public override void Add() { }

		#region Indexer
        public new StandardneKarakteristikeCOPRecord this[int index] {
			get {
                // A non-record item at the index comes back as null instead of throwing.
                return base[index] as StandardneKarakteristikeCOPRecord;
			}
		}
        /// <summary>
        /// These overloads hide the base Find and cast its result. Any result that is not a
        /// StandardneKarakteristikeCOPRecord becomes null.
        /// </summary>
        public new StandardneKarakteristikeCOPRecord Find(object PrimaryKeyValue) {
            return base.Find(PrimaryKeyValue) as StandardneKarakteristikeCOPRecord;
        }
        public new StandardneKarakteristikeCOPRecord Find(string ColumnName, object ColumnValue) {
            return base.Find(ColumnName, ColumnValue) as StandardneKarakteristikeCOPRecord;
        }
        public new StandardneKarakteristikeCOPRecord Find(string[] ColumnNames, object[] ColumnValues) {
            return base.Find(ColumnNames, ColumnValues) as StandardneKarakteristikeCOPRecord;
        }
		#endregion

        /// <summary>
        /// Linear scan by Id. For example, Find(9) returns the first voda_voda row and Find(19)
        /// returns null.
        /// </summary>
        public StandardneKarakteristikeCOPRecord Find(int Id) {
            foreach(StandardneKarakteristikeCOPRecord record in this) {
                if(record.Id == Id) {
                    return record;
                }
            }
            return null;

        }

        /// <summary>
        /// Only Theta_sc and Theta_sk are compared, not kind or operating point, so the first row
        /// in insertion order wins. For example, (2, 35) gives record 3 (zrak_voda, 3.1), (10, 35)
        /// gives record 15, and (3, 35) gives null.
        /// </summary>
        public StandardneKarakteristikeCOPRecord GetBy_Theta_sc_Theta_sk(int theta_sc, double theta_sk) {
            StandardneKarakteristikeCOPRecord foundRecord = null;
            foreach (StandardneKarakteristikeCOPRecord record in instance) {
                if (record.Theta_sc == theta_sc && record.Theta_sk == theta_sk) {
                    foundRecord = record;
                    break;
                }
            }
            return foundRecord;
        }

        /// <summary>
        /// All four keys must match exactly. For example, zrak_voda at A2W35_DIN_8902 with 7 and 50
        /// returns 2.8. A Theta_sc of 6 matches no row, so koef keeps its starting value of 0.0.
        /// </summary>
        public static double GetCOPByStandardnaTocka(int idStandardnaRadnaTocka, int idVrstaDT, double theta_sc, double theta_sk) {
            double koef = 0.0;
            foreach (StandardneKarakteristikeCOPRecord item in Instance) {
                // The doubles are compared with ==, so 7.0 matches the stored 7, but 6.9 does not
                // match 7.
                if (item.IdVrstaDT == idVrstaDT && item.StandardnaTockaId == idStandardnaRadnaTocka && item.Theta_sc == theta_sc && item.Theta_sk == theta_sk) {
                    koef = item.Koef;
                    break;
                }
            }
            return koef;
        }
    }
}
