/*
 * Loads cooling-generator records from the V3_ElektricniGeneratoriHladenja view into a collection
 * and relays their change notifications. Every item added through Add(object) gets the
 * collection's handler on its ProracunChanged event, and Remove(object) detaches it again. Any
 * change in an item then re-raises the collection's own ProracunChanged through OnProracunChanged,
 * which checks global flags first. Items can be looked up by Id, by Naziv or by the Id of their
 * cooling subsystem, and created directly for a given subsystem.
 */
using System;
using System.Drawing.Design;
using System.Collections.Generic;
using System.Data.Common;

using Basics;

using DataBase;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji
{
	public class ElektricniGeneratorHladenja_Collection : Collection
	{
		/// <summary>
		/// Cooling subsystem whose generators this collection holds; only the filtering constructor
		/// sets it, so it stays null for the parameterless one.
		/// </summary>
		private PodsustavProizvodnjeHladenja _podsustavProizvodnjeHladenja;

		private PodsustavProizvodnjeHladenja PodsustavProizvodnjeHladenja
		{
			get
			{
				return _podsustavProizvodnjeHladenja;
			}
			set
			{
				// Assigns only when the reference actually changes.
				if (_podsustavProizvodnjeHladenja != value)
				{
					_podsustavProizvodnjeHladenja = value;
				}
			}
		}

		public ElektricniGeneratorHladenja_Collection()
		{
			ChildObject = this;
			// Unfiltered load: every row of the view becomes one item, added through Add(object)
			// so its change event is hooked.
			DbDataReader dbDataReader = ManageDB.GetDataReader("SELECT * FROM V3_ElektricniGeneratoriHladenja");
			while (dbDataReader.Read())
			{
                ElektricniGeneratorHladenja elektricniGeneratorHladenja = null;
                elektricniGeneratorHladenja = new ElektricniGeneratorHladenja(dbDataReader);
				Add(elektricniGeneratorHladenja);
			}
			// Reader is closed only after all rows are consumed, since each item is built from the
			// reader's current row.
			dbDataReader.Close();
		}

		public ElektricniGeneratorHladenja_Collection(PodsustavProizvodnjeHladenja podsustavProizvodnjeHladenja)
		{
			ChildObject = this;
			_podsustavProizvodnjeHladenja = podsustavProizvodnjeHladenja;
			// The subsystem's Id is appended to the WHERE clause, so only generators whose
			// IdPodsustaviProizvodnjeHladenja matches are loaded.
			DbDataReader dbDataReader = ManageDB.GetDataReader("SELECT * FROM V3_ElektricniGeneratoriHladenja WHERE IdPodsustaviProizvodnjeHladenja = " + podsustavProizvodnjeHladenja.Id);
			while (dbDataReader.Read())
			{
                ElektricniGeneratorHladenja elektricniGeneratorHladenja = null;
                elektricniGeneratorHladenja = new ElektricniGeneratorHladenja(dbDataReader);
				Add(elektricniGeneratorHladenja);
			}
			dbDataReader.Close();
		}

		public override void Dispose()
		{
			UnsubscribeChildObjects();
			List.Clear();
		}

		public override void Add()
		{
		}

		public override void Add(object obj)
		{
			(obj as ElektricniGeneratorHladenja).ProracunChanged += new EventHandler(ElektricniGeneratorHladenja_Changed);
			base.Add(obj);
		}

		public override void Remove(object obj)
		{
			(obj as ElektricniGeneratorHladenja).ProracunChanged -= new EventHandler(ElektricniGeneratorHladenja_Changed);
			base.Remove(obj);
		}

		public void Remove()
		{
			// Walks from the last index down so removals never shift indices still to be visited,
			// e.g. with Count 3 it removes 2, then 1, then 0.
			for (int index = Count - 1; index >= 0; index--)
			{
				Remove(this[index]);
			}
		}

        public ElektricniGeneratorHladenja this[int index]
		{
			
			get
			{
                return (base[index] as ElektricniGeneratorHladenja);
			}
		}

		/// <summary>
		/// Linear search returning the first item with the given Id, or null when none matches.
		/// </summary>
		public ElektricniGeneratorHladenja Find(int Id)
		{
			foreach (ElektricniGeneratorHladenja elektricanGeneratorHladenja in this)
			{
				if (elektricanGeneratorHladenja.Id == Id)
				{
					return elektricanGeneratorHladenja;
				}
			}
			return null;
		}

        public ElektricniGeneratorHladenja Find(string Naziv)
		{
			foreach (ElektricniGeneratorHladenja elektricniGeneratorHladenja in this)
			{
				if (elektricniGeneratorHladenja.Naziv == Naziv)
				{
					return elektricniGeneratorHladenja;
				}
			}
			return null;
		}

        public ElektricniGeneratorHladenja Find(PodsustavProizvodnje podsustavProizvodnje)
		{
            foreach (ElektricniGeneratorHladenja elektricniGeneratorHladenja in this)
			{
                // Matches on the Id of the item's cooling subsystem against the Id of the given
                // subsystem; the first hit wins.
                if (elektricniGeneratorHladenja.PodsustavProizvodnjeHladenja.Id == podsustavProizvodnje.Id)
				{
                    return elektricniGeneratorHladenja;
				}
			}
			return null;
		}

        public ElektricniGeneratorHladenja CreateElektricniGeneratorHladenja(PodsustavProizvodnjeHladenja podsustavProizvodnjeHladenja)
		{
            ElektricniGeneratorHladenja elektricniGeneratorHladenja = new ElektricniGeneratorHladenja(podsustavProizvodnjeHladenja);
            // Adding through Add(object) hooks the new item's change event before it is returned.
            Add(elektricniGeneratorHladenja);
            return elektricniGeneratorHladenja;
		}

		private void ElektricniGeneratorHladenja_Changed(object sender, EventArgs e)
		{
			OnProracunChanged();
		}

		public event EventHandler ProracunChanged;

		public void OnProracunChanged()
		{
			// Raised only when someone is subscribed, global events are enabled and the
			// application is not Busy; the event args passed are null.
			if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Busy)
			{
				ProracunChanged(this, null);
			}
		}
	}
}
