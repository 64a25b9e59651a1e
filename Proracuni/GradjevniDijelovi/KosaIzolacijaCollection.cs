/*
 * Loads KosaIzolacija items from the KoseIzolacije table, either every row or only the rows of one
 * Sloj, and keeps them in the base collection. Adding or removing an item hooks or unhooks its
 * change events, which the collection re-raises as its own ProracunChange, MaxDebljinaChanged and
 * ErrorsListChanged, all held back while the application state is Initiating.
 * IzracunOtporaKosogSloja pushes an adjusted resistance into every item, then derives a resistance
 * from their area-weighted U values. Dispose detaches all handlers and empties the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.Common;
using DataBase;

namespace Proracuni.GradjevniDijelovi
{
	public class KosaIzolacijaCollection : Basics.Collection
	{
		public KosaIzolacijaCollection()
		{
			ChildObject = this; // ovaj objekat
			// Each row becomes one KosaIzolacija, and Add hooks its events as it is stored; the
			// collection-level handler is attached only after loading ends.
			DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM KoseIzolacije");
			while (dr.Read())
			{
				KosaIzolacija kosaIzolacija = new KosaIzolacija(dr);
				Add(kosaIzolacija);
			}
			dr.Close();
			SubscribeEvents();
		}

		public KosaIzolacijaCollection(Sloj sloj)
		{
			ChildObject = this; // ovaj objekat
			// The Id is written into a quoted SQL literal with single quotes doubled, so an Id of
			// 7 gives WHERE IdSlojevi='7'.
			DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM KoseIzolacije WHERE IdSlojevi='" + Convert.ToString((object)sloj.Id).Replace("'", "''") + "'");
			while (dr.Read())
			{
				KosaIzolacija kosaIzolacija = new KosaIzolacija(dr);
				Add(kosaIzolacija);
			}
			dr.Close();
			SubscribeEvents();
		}

		public override void Dispose()
		{
			// Handlers are removed before List.Clear because UnsubscribeEvents walks the current
			// items; clearing first would leave their handlers attached.
			UnsubscribeEvents();
			UnsubscribeChildObjects();
			List.Clear();
		}

		#region Event Handling
		private void SubscribeEvents()
		{
			this.CollectionChanged += new EventHandler(KosaIzolacijaCollection_CollectionChanged);
		}

		private void UnsubscribeEvents()
		{
			// Removing a newly built delegate works because delegates compare equal when target
			// and method match.
			this.CollectionChanged -= new EventHandler(KosaIzolacijaCollection_CollectionChanged);
			foreach (KosaIzolacija kosaIzolacija in this)
			{
				kosaIzolacija.ProracunChange -= new EventHandler(KosaIzolacija_ToplinskiOtporChange);
				kosaIzolacija.DebljinaChanged -= new EventHandler(KosaIzolacija_DebljinaChanged);
				kosaIzolacija.ErrorsListChanged -= new EventHandler(KosaIzolacijaCollection_ErrorsListChanged);
			}
		}
		#endregion

		#region Add and Remove stuff
		public override void Add()
		{ }
		public override void Add(object o)
		{
			// o must be a KosaIzolacija, since the 'as' casts below are used without a null check;
			// the largest thickness may change, so MaxDebljinaChanged is raised.
			base.Add(o);
			(o as KosaIzolacija).ProracunChange += new EventHandler(KosaIzolacija_ToplinskiOtporChange);
			(o as KosaIzolacija).DebljinaChanged += new EventHandler(KosaIzolacija_DebljinaChanged);
			(o as KosaIzolacija).ErrorsListChanged += new EventHandler(KosaIzolacijaCollection_ErrorsListChanged);
			OnMaxDebljinaChanged();
		}
		public override void Remove(object o)
		{
			base.Remove(o);
			(o as KosaIzolacija).ProracunChange -= new EventHandler(KosaIzolacija_ToplinskiOtporChange);
			(o as KosaIzolacija).DebljinaChanged -= new EventHandler(KosaIzolacija_DebljinaChanged);
			(o as KosaIzolacija).ErrorsListChanged -= new EventHandler(KosaIzolacijaCollection_ErrorsListChanged);
			OnMaxDebljinaChanged();
		}
		#endregion

		#region Searching methods
		public new KosaIzolacija this[int index]
		{
			get
			{
				return base[index] as KosaIzolacija;
			}
		}
		public new KosaIzolacija Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as KosaIzolacija;
		}
		public new KosaIzolacija Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as KosaIzolacija;
		}
		public new KosaIzolacija Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as KosaIzolacija;
		}
		/// <summary>
		/// Linear scan that returns the first item with a matching Id, or null when there is none.
		/// </summary>
		public KosaIzolacija Find(int Id)
		{
			foreach (KosaIzolacija ki in this)
			{
				if (ki.Id == Id)
				{
					return ki;
				}
			}
			return null;
		}
		#endregion
	
		/// <summary>
		/// Starts from 0, so an empty collection, or one whose thicknesses are all 0 or below,
		/// gives 0.
		/// </summary>
		public float IzracunMaxDebljina()
		{
			float result = 0;
			foreach (KosaIzolacija ki in this)
			{
				if (ki.UkupnaDebljina > result)
				{
					result = ki.UkupnaDebljina;
				}
			}
			return result;
		}
	
		private float IzracunSumaA()
		{
			float result = 0;
			foreach (KosaIzolacija ki in this)
			{
				result += ki.Povrsina;
			}
			return result;
		}

		private float IzracunSumaUA()
		{
			float result = 0;
			foreach (KosaIzolacija ki in this)
			{
				result += ki.U * ki.Povrsina;
			}
			return result;
		}

		/// <summary>
		/// Only the first item's RDdp and RFix are added to the incoming resistance. Items are
		/// updated before U is summed, so the sums read U after the update. Example: areas 2 and 2
		/// with U 0.5 and 0.25 give SumaA 4 and SumaUA 1.5, so R2 is about 2.667; with ukupniOtpor
		/// 1 the result is about 1.667. An empty collection returns 0.
		/// </summary>
		public float IzracunOtporaKosogSloja(float ukupniOtpor)
		{
			float Rujk = 0;
			float Rsvi = ukupniOtpor;
			float Rx = ukupniOtpor;
			if (this.Count > 0)
			{
				float R1 = this[0].IzracunRDdp();
				float R3 = this[0].IzracunRFix();
				Rsvi += R1;
				Rsvi += R3;
				AzurirajProracun(Rsvi);

				float SumaUA = IzracunSumaUA();;
				float SumaA = IzracunSumaA();

				float R2 = SumaA / SumaUA;
				Rujk = R2 - Rx;
			}

			// Any result rejected by NumberIsValid is returned as 0.
			if (!Basics.SharedGlobals.NumberIsValid(Rujk))
			{
				Rujk = 0;
			}

			return Rujk;
		}

		private void AzurirajProracun(float r)
		{
			foreach (KosaIzolacija ki in this)
			{
				ki.AzurirajProracun(r);
			}
		}

		/// <summary>
		/// Stops at the first item whose ErrorList has errors; an empty collection counts as valid.
		/// </summary>
		public bool ProvjeriIspravnostSlojeva()
		{
			bool result = true;
			foreach (KosaIzolacija ki in this)
			{
				if (ki.ErrorList.HasErrors)
				{
					result = false;
					break;
				}
			}
			return result;
		}

		#region Events
		public event EventHandler ProracunChange;
		/// <summary>
		/// Listeners receive null event arguments.
		/// </summary>
		public void OnProracunChange()
		{
			if (ProracunChange != null && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.Initiating)
			{
				ProracunChange(this, null);
			}
		}

		public event EventHandler MaxDebljinaChanged;
		public void OnMaxDebljinaChanged()
		{
			if (MaxDebljinaChanged != null && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.Initiating)
			{
				MaxDebljinaChanged(this, null);
			}
		}

		public event EventHandler ErrorsListChanged;
		private void OnErrorsListChanged()
		{
			if (ErrorsListChanged != null && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.Initiating)
			{
				ErrorsListChanged(this, null);
			}
		}
		#endregion

		#region Event Handling
		private void KosaIzolacija_ToplinskiOtporChange(object sender, EventArgs e)
		{
			OnProracunChange();
		}

		private void KosaIzolacija_DebljinaChanged(object sender, EventArgs e)
		{
			OnMaxDebljinaChanged();
		}

		private void KosaIzolacijaCollection_ErrorsListChanged(object sender, EventArgs e)
		{
			OnErrorsListChanged();
		}

		/// <summary>
		/// Any change in membership is reported to listeners as an error-list change.
		/// </summary>
		private void KosaIzolacijaCollection_CollectionChanged(object sender, EventArgs e)
		{
			OnErrorsListChanged();
		}
		#endregion
	}
}
