/*
 * Holds a window-opening template that adds a frame type and an opening material name to the
 * inherited template data. The frame type can be set in three ways: as a database id through
 * IdTipoviOkvira, as editor text through strTipOkvira, or directly. Each of these goes through the
 * TipOkvira setter, which raises the shared property-changed notification only on a real change.
 * SetupFields gives new objects their defaults. The two template methods write this object's
 * insert or delete statement to every database.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Basics;

using DataBase;

namespace Proracuni.Otvori
{
	[TypeConverter(typeof(PropertySorter))]   
	public class PredlozakDeklariraniOtvor: PredlozakOtvor
	{
		private TipOkvira _tipOkvira;
        private string _nazivMaterijalaOtvori;

		public PredlozakDeklariraniOtvor():base()
		{
		}

		public PredlozakDeklariraniOtvor(int Id):base(Id)
		{
			
		}
	
		public PredlozakDeklariraniOtvor(DbDataReader dr):base(dr)
		{	
		}

		[Browsable(false)]
		public TipOkvira TipOkvira
		{
			set
			{
				// Comparing before assigning keeps the change notification from firing when the
				// same frame type is set again.
				if(_tipOkvira != value)
				{
					_tipOkvira = value;
					Logika.OnPropertyValueChanged();
				}
			}
			get
			{
				return _tipOkvira;
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public int IdTipoviOkvira
		{
			set
			{
				// An id with no match in the collection sets TipOkvira to whatever Find returns,
				// and the getter below then reports 0.
				TipOkvira = TipOkviraCollection.Instance.Find(value);
			}
			get
			{
				if (this.TipOkvira != null)
				{
					return this.TipOkvira.Id;
				}
				return 0;
			}
		}

		/// <summary>
		/// Supplies the editor's drop-down list, built from the VrstaMaterijala column of the frame
		/// type collection; typed values outside the list are rejected.
		/// </summary>
		internal class cmbVrsteOkvira:StringConverter
		{
			public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
				{return true;}
			public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
                string[] v = TipOkviraCollection.Instance.GetIndexedColumn("VrstaMaterijala");
				return new TypeConverter.StandardValuesCollection(v);
			}
			public override bool GetStandardValuesSupported(ITypeDescriptorContext context) 
				{return true;}
		}

		[PropertyOrder(107)]
		[Category("01. Osnovni podaci")]
		[Description("Materijal okvira promatranog otvora")]
		[DisplayName("Materijal okvira")]
		[TypeConverter(typeof(cmbVrsteOkvira))]
		[ReadOnly(true)]
		[DefaultValue("Drvo")]
		public string strTipOkvira
		{
			set
			{
				int id;
				// Text without a colon is taken as a plain frame type id, so "5" looks up id 5.
				if (value.IndexOf(":")==-1)
				{
					id = int.Parse(value);
				} 
				else
				{
					// Text such as "3:Drvo" is treated as a 1-based row position: 3 becomes row
					// index 2 of the catalog, and that row's Id column gives the id.
					id = Convert.ToInt32(
						DataBase.Catalogs.TipoviOkvira.Instance.GetValue(
						Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
				}

				this.TipOkvira = TipOkviraCollection.Instance.Find(id);
			}
			get 
			{
				if (this.TipOkvira != null)
					return this.TipOkvira.VrstaMaterijala;
				else
					return "";
			}
		}

		[PropertyOrder(109)]
		[Category("01. Osnovni podaci")]
		[DisplayName("Materijal otvora")]
		[Description("Naziv materijala otvora. Unosi se kada otvor nema ostakljenja.")]
		[DataBase(true)]
		[DefaultValue("")]
		[ReadOnly(true)]
		public string NazivMaterijalaOtvori
		{
			get 
			{
				return _nazivMaterijalaOtvori;
			}
			set
			{
                if (_nazivMaterijalaOtvori != value)
                {
                    // Changing the opening material clears the inherited glazing type id, since a
                    // named material is entered when the opening has no glazing.
                    IdTipoviOstakljenja = 0;
                    _nazivMaterijalaOtvori = value;
                    Logika.OnPropertyValueChanged();
                }
			}
		}


		private void SubscribeEvents()
		{
		}

		protected override void SetupFields()
		{
			base.SetupFields();
			_nazivOtvora = "";
            _nazivMaterijalaOtvori = "";
            // The first frame type in the collection is the default, so that collection must hold
            // at least one entry before a template is set up.
            _tipOkvira = TipOkviraCollection.Instance[0];
			_proracun = 0;      
			SubscribeEvents();
		}

		public void SpremiTemplatePredlozak()
		{
			List<string> queries = new List<string>();
			queries.Add(ManageDB.CreateSQLInsert(this));
			ManageDB.ExecuteNonQueryOnAllDatabases(queries.ToArray(), true, true);
		}

		public void ObrisiTemplatePredlozak()
		{
			List<string> queries = new List<string>();
			queries.Add(ManageDB.CreateSQLDelete(this));
			ManageDB.ExecuteNonQueryOnAllDatabases(queries.ToArray(), true, true);
		}


	}
}
