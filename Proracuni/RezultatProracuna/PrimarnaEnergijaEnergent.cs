/*
 * Holds one row of the PrimarnaEnergijaEnergenti table as an object whose persisted properties
 * write straight back to the database. The parameterless constructor inserts a new row and takes
 * the generated id, the int constructor reads one row by id, and the reader constructor fills from
 * the reader's current row. In every constructor SetupFields runs first, and SubscribeEvents runs
 * after the object is filled. Each setter ignores an equal value; otherwise it stores the value,
 * raises OnPropertyValueChanged and issues an UPDATE for that single column. Faktor is the
 * exception: DisableFaktorCommit lets it change in memory only. The link to PrimarnaEnergijaIzvor
 * is persisted as its Id and resolved through PrimarnaEnergijaIzvorCollection.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using DataBase;

using Basics;

namespace Proracuni.RezultatProracuna
{
/// <summary>
/// Property-grid attributes on the members leave only Id and Naziv visible, and both are read-only;
/// every other property is marked Browsable(false).
/// </summary>
[TypeConverter(typeof(Basics.PropertySorter))]
public class PrimarnaEnergijaEnergent : Logika, IDatabaseObject
    {
    #region CONSTRUCTORS
    /// <summary>
    /// Creates a new instance and assigns an id
    /// </summary>
    public PrimarnaEnergijaEnergent()
        {
        // SetupFields must come first so CorrespondingTable and the defaults (empty Naziv, zero
        // Faktor) exist when CreateSQLInsert builds the INSERT from this object.
        this.SetupFields();

        string sql = ManageDB.CreateSQLInsert(this);
        ManageDB.ExecuteNonQuery(sql);
        // The generated id is written to the field directly, bypassing the Id setter, so no change
        // notification or UPDATE follows the insert.
        this._id = ManageDB.GetLastInsertedId();

        this.SubscribeEvents();
        }

    /// <summary>
    /// Creates a instance with an existing id
    /// </summary>
    /// <param name="Id"></param>
    public PrimarnaEnergijaEnergent(int Id)
        {
        this.SetupFields();

        //FILLS ALL vm FIELDS FROM DATABASE
        DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PrimarnaEnergijaEnergenti WHERE Id = '" + Id + "'");

        if (dr.Read())
            {
            this.FillObject(dr);
            }
        // The reader is closed here because this constructor opened it.
        dr.Close();

        this.SubscribeEvents();
        }

    /// <summary>
    /// The caller must already have moved the reader onto a row and remains its owner; it is not
    /// advanced or closed here.
    /// </summary>
    public PrimarnaEnergijaEnergent(DbDataReader dr)
        {
        this.SetupFields();
        this.FillObject(dr);
        this.SubscribeEvents();
        }

    private void FillObject(DbDataReader dr)
        {
        try
            {
            // The inherited InitializeObject does the filling; any exception it throws propagates
            // unchanged to the constructor's caller.
            InitializeObject(this, dr);
            }
        catch (Exception)
            {
            throw;
            }
        }

    #endregion CONSTRUCTORS

    #region METHODS
    /// <summary>
    /// Deletes the row of the object passed in, which need not be this instance, after detaching
    /// this instance's events; setting the parameter to null changes only the local copy, not the
    /// caller's reference.
    /// </summary>
    public void Dispose(object objectToDispose)
        {
        this.UnSubscribeEvents();
        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
        objectToDispose = null;

        GC.Collect();
        }
    #endregion

    #region EVENT SUBSCRIPTION
    private void SubscribeEvents()
        {
        }

    private void UnSubscribeEvents()
        {
        }
    #endregion EVENT SUBSCRIPTION

    #region PROPERTIES
    #region DATABASE FIELDS
    /// <summary>
    /// Category label shared by Id and Naziv in the property grid.
    /// </summary>
    public const string catOsnovniPodaci = "01. Osnovni podaci";

    private int _id;
    [PrimaryKey(true)]
    [AutoIncrement(true)]
    [DataBase(true)]
    [DisplayName("Id")]
    [Description("Identifikacijski broj energenta primarne energije")]
    [Category(catOsnovniPodaci)]
    [ReadOnly(true)]
    public int Id
        {
        get
            {
            return this._id;
            }
        // Protected; the constructors set _id directly, so only derived code goes through this
        // notifying path.
        protected set
            {
            if (this._id != value)
                {
                this._id = value;

                OnPropertyValueChanged();
                }
            }
        }

    /// <summary>
    /// Not persisted itself; the database holds it through IdPrimarnaEnergijaIzvori.
    /// </summary>
    PrimarnaEnergijaIzvor _primarnaEnergijaIzvor;
    [Browsable(false)]
    public PrimarnaEnergijaIzvor PrimarnaEnergijaIzvor
        {
        get
            {
            return this._primarnaEnergijaIzvor;
            }
        set
            {
            if (this._primarnaEnergijaIzvor != value)
                {
                this._primarnaEnergijaIzvor = value;

                OnPropertyValueChanged();

                // The column written is IdPrimarnaEnergijaIzvori, whose getter reads the id back
                // from the object just assigned.
                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPrimarnaEnergijaIzvori"));
                }
            }
        }
    [DataBase(true)]
    [Browsable(false)]
    public int IdPrimarnaEnergijaIzvori
        {
        get
            {
            // A missing link is reported, and therefore stored, as 0.
            if (PrimarnaEnergijaIzvor != null)
                return PrimarnaEnergijaIzvor.Id;
            else
                return 0;
            }
        set
            {
            // Setting an id looks the object up in PrimarnaEnergijaIzvorCollection and goes
            // through the object setter, so a changed link also raises the notification and writes
            // the UPDATE.
            PrimarnaEnergijaIzvor = PrimarnaEnergijaIzvorCollection.Instance.Find(value);
            }
        }

    private string _naziv;
    [DefaultValue("")]
    [DataBase(true)]
    [DisplayName("Naziv")]
    [Description("Naziv energenta primarne energije")]
    [Category(catOsnovniPodaci)]
    [ReadOnly(true)]
    public string Naziv
        {
        get
            {
            return this._naziv;
            }
        set
            {
            // Setter pattern used throughout: an equal value is ignored; otherwise the field is
            // stored, OnPropertyValueChanged is raised, and an UPDATE for this column alone runs
            // at once. Every changed assignment therefore costs one database write.
            if (this._naziv != value)
                {
                this._naziv = value;

                OnPropertyValueChanged();

                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                }
            }
        }

    /// <summary>
    /// Compared as exact floats; assigning 1.5f when 1.5f is held does nothing, but any value that
    /// differs even slightly counts as a change.
    /// </summary>
    private float _faktor;
    [Browsable(false)]
    [DataBase(true)]
    public float Faktor
        {
        get
            {
            return this._faktor;
            }
        set
            {
            if (this._faktor != value)
                {
                this._faktor = value;

                // With DisableFaktorCommit true, the new value stays in memory only, with no
                // notification and no UPDATE. Setting the flag back to false does not write the
                // held value; only the next assignment of a different value does.
                if (!DisableFaktorCommit)
                    {
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Faktor"));
                    }
                }
            }
        }

    /// <summary>
    /// Backed by _CO2 but written to the FaktorCO2 column.
    /// </summary>
    private float _CO2;
    [DataBase(true)]
    [Browsable(false)]
    public float FaktorCO2
        {
        get
            {
            return this._CO2;
            }
        set
            {
            if (this._CO2 != value)
                {
                this._CO2 = value;

                OnPropertyValueChanged();

                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "FaktorCO2"));
                }
            }
        }

    private int _MGIPU;
    [Browsable(false)]
    [DataBase(true)]
    public int MGIPU
        {
        get
            {
            return this._MGIPU;
            }
        set
            {
            if (this._MGIPU != value)
                {
                this._MGIPU = value;

                OnPropertyValueChanged();

                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "MGIPU"));
                }
            }
        }

    /// <summary>
    /// This and the following Is... properties are ints, not bools; each one maps to the column of
    /// the same name, and this class compares them only for equality.
    /// </summary>
    private int _isAbsorpcijskiRashladniUredjaj;
    [Browsable(false)]
    [DataBase(true)]
    public int IsAbsorpcijskiRashladniUredjaj
        {
        get
            {
            return this._isAbsorpcijskiRashladniUredjaj;
            }
        set
            {
            if (this._isAbsorpcijskiRashladniUredjaj != value)
                {
                this._isAbsorpcijskiRashladniUredjaj = value;

                OnPropertyValueChanged();

                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IsAbsorpcijskiRashladniUredjaj"));
                }
            }
        }

    private int _isObnovljiviIzvor;
    [Browsable(false)]
    [DataBase(true)]
    public int IsObnovljiviIzvor
        {
        get
            {
            return this._isObnovljiviIzvor;
            }
        set
            {
            if (this._isObnovljiviIzvor != value)
                {
                this._isObnovljiviIzvor = value;

                OnPropertyValueChanged();

                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IsObnovljiviIzvor"));
                }
            }
        }

    private int _isPelet;
    [Browsable(false)]
    [DataBase(true)]
    public int IsPelet
        {
        get
            {
            return this._isPelet;
            }
        set
            {
            if (this._isPelet != value)
                {
                this._isPelet = value;

                OnPropertyValueChanged();

                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IsPelet"));
                }
            }
        }

    private int _isSjecka;
    [DataBase(true)]
    [Browsable(false)]
    public int IsSjecka
        {
        get
            {
            return this._isSjecka;
            }
        set
            {
            if (this._isSjecka != value)
                {
                this._isSjecka = value;

                OnPropertyValueChanged();

                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IsSjecka"));
                }
            }
        }

    private int _isPlin;
    [DataBase(true)]
    [Browsable(false)]
    public int IsPlin
        {
        get
            {
            return this._isPlin;
            }
        set
            {
            if (this._isPlin != value)
                {
                this._isPlin = value;

                OnPropertyValueChanged();

                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IsPlin"));
                }
            }
        }

    private int _isUNP;
    [DataBase(true)]
    [Browsable(false)]
    public int IsUNP
        {
        get
            {
            return this._isUNP;
            }
        set
            {
            if (this._isUNP != value)
                {
                this._isUNP = value;

                OnPropertyValueChanged();

                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IsUNP"));
                }
            }
        }

    private int _isElektricna;
    [DataBase(true)]
    [Browsable(false)]
    public int IsElektricna
        {
        get
            {
            return this._isElektricna;
            }
        set
            {
            if (this._isElektricna != value)
                {
                this._isElektricna = value;

                OnPropertyValueChanged();

                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IsElektricna"));
                }
            }
        }

    private int _isNedefinirano;
    [Browsable(false)]
    [DataBase(true)]
    public int IsNedefinirano
        {
        get
            {
            return this._isNedefinirano;
            }
        set
            {
            if (this._isNedefinirano != value)
                {
                this._isNedefinirano = value;

                OnPropertyValueChanged();

                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IsNedefinirano"));
                }
            }
        }

    private int _isOgrjevno;
    [Browsable(false)]
    [DataBase(true)]
    public int IsOgrjevno
        {
        get
            {
            return this._isOgrjevno;
            }
        set
            {
            if (this._isOgrjevno != value)
                {
                this._isOgrjevno = value;

                OnPropertyValueChanged();

                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IsOgrjevno"));
                }
            }
        }

    private int _isKogeneracija;
    [DataBase(true)]
    [Browsable(false)]
    public int IsKogeneracija
        {
        get
            {
            return this._isKogeneracija;
            }
        set
            {
            if (this._isKogeneracija != value)
                {
                this._isKogeneracija = value;

                OnPropertyValueChanged();

                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IsKogeneracija"));
                }
            }
        }

    private int _isSunceva;
    [DataBase(true)]
    [Browsable(false)]
    public int IsSunceva
        {
        get
            {
            return this._isSunceva;
            }
        set
            {
            if (this._isSunceva != value)
                {
                this._isSunceva = value;

                OnPropertyValueChanged();

                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IsSunceva"));
                }
            }
        }

    private int _isDrvnaBiomasa;
    [Browsable(false)]
    [DataBase(true)]
    public int IsDrvnaBiomasa
        {
        get
            {
            return this._isDrvnaBiomasa;
            }
        set
            {
            if (this._isDrvnaBiomasa != value)
                {
                this._isDrvnaBiomasa = value;

                OnPropertyValueChanged();

                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IsDrvnaBiomasa"));
                }
            }
        }

    private int _isLozivoUlje;
    [DataBase(true)]
    [Browsable(false)]
    public int IsLozivoUlje
        {
        get
            {
            return this._isLozivoUlje;
            }
        set
            {
            if (this._isLozivoUlje != value)
                {
                this._isLozivoUlje = value;

                OnPropertyValueChanged();

                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IsLozivoUlje"));
                }
            }
        }

    private int _isDaljinsko;
    [Browsable(false)]
    [DataBase(true)]
    public int IsDaljinsko
        {
        get
            {
            return this._isDaljinsko;
            }
        set
            {
            if (this._isDaljinsko != value)
                {
                this._isDaljinsko = value;

                OnPropertyValueChanged();

                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IsDaljinsko"));
                }
            }
        }

    /// <summary>
    /// Persisted like the other flags; nothing in this class reads it or filters on it.
    /// </summary>
    private int _isObrisan;
    [Browsable(false)]
    [DataBase(true)]
    public int IsObrisan
        {
        get
            {
            return this._isObrisan;
            }
        set
            {
            if (this._isObrisan != value)
                {
                this._isObrisan = value;

                OnPropertyValueChanged();

                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IsObrisan"));
                }
            }
        }

    /// <summary>
    /// Not marked DataBase, so it is never stored; SetupFields resets it to false in every
    /// constructor.
    /// </summary>
    private bool _disableFaktorCommit;
    [Browsable(false)]
    public bool DisableFaktorCommit
        {
        get
            {
            return _disableFaktorCommit;
            }
        set
            {
            _disableFaktorCommit = value;
            }
        }
    #endregion DATABASE FIELDS

    /// <summary>
    /// Fixed label, hidden in the property grid and in every view named by the visibility
    /// attributes.
    /// </summary>
    [Browsable(false)]
    [StambeneNestambeneVisible(false)]
    [SlobodnostojeceVisible(false)]
    [EnergetskiCertifikatVisible(false)]
    [GlavniProjektVisible(false)]
    [IdejniProjektVisible(false)]
    public override string ObjectName
        {
        get
            {
            return "Energent primarne energije";
            }
        }

    #endregion PROPERTIES

    /// <summary>
    /// Writes the fields directly rather than through the setters, so no notification or UPDATE is
    /// issued before a row or an id exists.
    /// </summary>
    private void SetupFields()
        {
        this.CorrespondingTable = "PrimarnaEnergijaEnergenti";
        this._naziv = "";
        this._faktor = 0;
        this._disableFaktorCommit = false;
        }
    }
}
