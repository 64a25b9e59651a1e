/*
 * Keeps a fixed table of sixteen cooling-factor entries in a singleton that is built on first use.
 * Callers look entries up by Id, by two temperature strings plus a number, or by the Default flag.
 * The constructor fills the list once. Dispose empties the list and drops the instance, so the
 * next read of Instance rebuilds the same sixteen entries.
 */
using System;
using System.Collections.Generic;
using Basics;

namespace Proracuni.TermotehnickiSustav.GViK
{
	class ToplinskiFaktorHladjenja_Collection : Collection

	{
      /// <summary>
      /// Hides the base class field of the same name, so Instance and Dispose use only this class's
      /// own cached object.
      /// </summary>
      private new static ToplinskiFaktorHladjenja_Collection _instance;

		#region Constructors
		private ToplinskiFaktorHladjenja_Collection()
		{
			base.ChildObject = this;

			// This is the only entry built with true as its last argument, so GetDefault returns
			// it while the table is unchanged.
			Add(new ToplinskiFaktorHladjenja(1, "80/70",		 "27/33", 6, 1.0, true));
			Add(new ToplinskiFaktorHladjenja(2, "80/70",		 "27/33", 14, 0.71, false));
			Add(new ToplinskiFaktorHladjenja(3, "80/70",		 "40/45", 6, 1.0, false));
			Add(new ToplinskiFaktorHladjenja(4, "80/70",		 "40/45", 14, 1.0, false));
			Add(new ToplinskiFaktorHladjenja(5, "90/75",		 "27/33", 6, 0.69, false));
			Add(new ToplinskiFaktorHladjenja(6, "90/75",		 "27/33", 14, 0.72, false));
			Add(new ToplinskiFaktorHladjenja(7, "90/75",		 "40/45", 6, 1.0, false));
			Add(new ToplinskiFaktorHladjenja(8, "90/75",		 "40/45", 14, 1.0, false));
			Add(new ToplinskiFaktorHladjenja(9, "110/95",	 "27/33", 6, 0.70, false));
			Add(new ToplinskiFaktorHladjenja(10, "110/95", "27/33", 14, 0.72, false));
			Add(new ToplinskiFaktorHladjenja(11, "110/95", "40/45", 6, 1.0, false));
			Add(new ToplinskiFaktorHladjenja(12, "110/95", "40/45", 14, 0.71, false));
			Add(new ToplinskiFaktorHladjenja(13, "130/110", "27/33", 6, 0.71, false));
			Add(new ToplinskiFaktorHladjenja(14, "130/110", "27/33", 14, 0.73, false));
			Add(new ToplinskiFaktorHladjenja(15, "130/110", "40/45", 6, 0.70, false));
			Add(new ToplinskiFaktorHladjenja(16, "130/110", "40/45", 14, 0.72, false));
		}
		#endregion //Constructors

		public static ToplinskiFaktorHladjenja_Collection Instance
		{
			get
			{
				if (_instance == null)

               _instance = new ToplinskiFaktorHladjenja_Collection();
				return _instance;
			}
			private set
			{
            _instance = value;
			}
		}

		#region IDisposable Members

		public override void Dispose()
		{
			List.Clear();

			// Setting the field to null makes the next Instance read run the constructor again and
			// refill the table.
			Instance = null;
		}
		#endregion

		public enum GViKIliSobni { GViK = 1, Sobni };
		public enum NacinHladjenja { Zrak = 1, Voda };

		#region Add
		/// <summary>
		/// The parameterless Add does nothing, so the list holds only the entries the constructor
		/// adds.
		/// </summary>
		public override void Add()
		{
			return;
		}
		#endregion Add

		#region Find

      public new ToplinskiFaktorHladjenja this[int index]
		{
			get
			{
				// Returns null instead of throwing when the stored item is not a
				// ToplinskiFaktorHladjenja.
				return base[index] as ToplinskiFaktorHladjenja;
			}
		}

      public new ToplinskiFaktorHladjenja Find(int Id)
		{
         foreach (ToplinskiFaktorHladjenja item in this)
			{
				if (item.Id == Id)
					return item;
			}
			return null;
		}
      /// <summary>
      /// A linear scan that returns the first entry whose two strings match exactly (ordinal and
      /// case-sensitive) and whose number equals tempRashladneVode exactly. A value such as 14.0001
      /// never matches 14, and a missing match returns null.
      /// </summary>
      public ToplinskiFaktorHladjenja Find(string tempOgrijevnogMedija, string tempVodeZaHladenje, double tempRashladneVode)
		{
         foreach (ToplinskiFaktorHladjenja item in this)
			{
            if (item.TemperaturaOgrjevnogMedija == tempOgrijevnogMedija && item.TemperaturaVodeZaHladjenje == tempVodeZaHladenje && item.TemperaturaRashladneVode == tempRashladneVode)

               return item;
			}
			return null;
		}
      /// <summary>
      /// Returns the first item whose Default is true, or null when no item has that flag.
      /// </summary>
      public ToplinskiFaktorHladjenja GetDefault()
      {
         foreach (ToplinskiFaktorHladjenja item in this)
         {
            if (item.Default == true)

               return item;
         }
         return null;
      }
		#endregion Find
	}
}
