/*
 * Represents one frame template row in the PredlozakOkvira table, with a name, a frame type id, a
 * Uf value and a default flag. The parameterless constructor inserts a new row, reads back its id
 * and registers the object in the shared PredlozakOkviraCollection. The other two constructors
 * load an existing row. SetupFields must run before any row is read or written so that the table
 * name is known. Changing Default writes that one column to the database straight away, while the
 * other setters only change the field.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.Otvori
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class PredlozakOkvira: Logika, IDatabaseObject
	{
		private int _id;
		private string _naziv;
		private int _idTipOkvira;
		private float _uf;
		private int _default;

		public PredlozakOkvira()
		{
			SetupFields();

			string SQLInsert = ManageDB.CreateSQLInsert(this);
			ManageDB.ExecuteNonQuery(SQLInsert);

			// The id is read back right after the insert, so no other insert should run between
			// these two calls.
			_id = ManageDB.GetLastInsertedId();
			PredlozakOkviraCollection.Instance.Add(this);
		}

		public PredlozakOkvira(int Id)
		{
			SetupFields();
			using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PredlozakOkvira WHERE Id = '" + Id + "'"))
			{
				// If no row has this Id, the object keeps its default field values and is not
				// added to any collection.
				if (dr.Read())
				{
					this.FillObject(dr);
				}
			}
		}

		public PredlozakOkvira(DbDataReader dr)
		{
			this.FillObject(dr);
		}

		void FillObject(DbDataReader dr) 
		{
			// The table name is set before InitializeObject reads the columns from the reader's
			// current row.
			SetupFields();
			try
			{
				InitializeObject(this,dr);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public void Dispose(object objectToDispose)
		{
			// Deletes the database row of the object that is passed in, which need not be this
			// instance.
			ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
			objectToDispose = null;
			System.GC.Collect();
		}

		[IdejniProjektVisibleAttribute(false)]
		[StambeneNestambeneVisibleAttribute(false)]
		[Browsable(false)]
		[EnergetskiCertifikatVisibleAttribute(false)]
		[GlavniProjektVisibleAttribute(false)]
		[SlobodnostojeceVisibleAttribute(false)]
		public override string ObjectName
		{
			get { return "Okvir po predlosku"; }
		}

		[Browsable(false)]
		[DataBase(true)]
		public int Id
		{
			set 
			{
				if(_id != value)
				{
					_id = value;
				}
			}
			get 
			{
				return _id;
			}
		}

		[DataBase(true)]
		[DisplayName("Naziv okvira")]
		[Description("Vrsta okvira na otvoru")]
		[DefaultValue("")]
		public string Naziv
		{
			set 
			{
				if(_naziv != value)
				{
					_naziv = value;
				}
			}
			get 
			{
				return _naziv;
			}
		}

		[DataBase(true)]
		[DisplayName("ID Materijal okvira")]
		[Description("Skupina okvira kojem ovaj tip pripada")]
		[DefaultValue("")]
		public int idTipOkvira
		{
			set 
			{
				if(_idTipOkvira != value)
				{
					_idTipOkvira = value;
				}
			}
			get 
			{
				return _idTipOkvira;
			}
		}

		[DataBase(true)]
		[DisplayName("Uf")]
		[DefaultValue("")]
		[Description("U<sub>f</sub> vrijednost")]
		public float Uf
		{
			set 
			{
				if(_uf != value)
				{
					_uf = value;
				}
			}
			get 
			{
				return _uf;
			}
		}

        [DefaultValue("0,00")]
		[Description("Koeficijent prolaska topline kroz okvir otvora.")]
		[DisplayName("Uf")]
		[PropertyOrder(113)]
		[ReadOnly(true)]
        public string strUf
		{
			set 
			{
				// The text is parsed as a decimal number in the current culture; text that
				// fails to parse sets Uf to 0.
				float floatValue = 0;
				float.TryParse(value, out floatValue);
				Uf = floatValue;
			}
			get 
			{
				// Uf is always shown with two decimals in the current culture, so 1.4 is shown as
				// "1,40" where the decimal separator is a comma.
				return string.Format("{0:0.00}", Uf);
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public int Default
		{
			set 
			{
				if(_default != value)
				{
					_default = value;
					Logika.OnPropertyValueChanged();                    
					// Only the Default column is updated, and the update runs immediately on each
					// real change, unlike the other properties.
					ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Default"));
				}
            }
			get 
			{
				return _default;
			}
		}

		[Browsable(false)]
		public bool ChkDefault
		{
			set
			{
				int intDefault;
				// true maps to 1 and false to 0. When reading, any nonzero Default counts as true.
				if(value)
				{
					intDefault = 1;
				}
				else
				{
					intDefault = 0;
				}

				if(Default != intDefault)
				{
					Default = intDefault;
				}
			}
			get
			{
				if(Default == 0)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
		}

		private void SetupFields()
		{
			this.CorrespondingTable = "PredlozakOkvira";
		}
	}
}
