/*
 * Holds one row of V2_VremenaRada, an operating schedule for heating, cooling and ventilation, as
 * an object for property grids and calculations. There are three ways to build one: the
 * parameterless constructor inserts a new row, takes its key and registers itself in
 * VrijemeRadaCollection; the Id constructor reads one row by key; the reader constructor fills
 * from a reader the caller has already positioned. Values live only in the fields once loaded.
 * Integer flag columns are also exposed as bool Chk views, and F_im is derived from the
 * Kontinuirano flag rather than stored.
 */
namespace Proracuni.Zone
{
    
    using System;
    using System.ComponentModel;

    using System.Data.Common;
    using Basics;
    using DataBase;

    /// <summary>
    /// Heating/cooling operating schedule from V2_VremenaRada; unlike the other types, its setters
    /// never write to the database.
    /// </summary>
    public class VrijemeRada : Logika
    {
        public const string catVrijemeRada = "Osnovni podaci o vremenu rada";
        public const string catVrijemeRadaDesc = "Prikazuje osnovne podatke o vremenu rada";
        #region Constructor

        public VrijemeRada()
        {
            // SetupFields runs first so that CorrespondingTable and the default field values are
            // in place when CreateSQLInsert builds the insert from this object.
            SetupFields();
            string cmd = ManageDB.CreateSQLInsert(this);

            ManageDB.ExecuteNonQuery(cmd);
            // The key is read right after the insert so this object carries the Id of the row it
            // has just created; it is written to the field directly, since the Id setter would
            // only do the same.
            _id = ManageDB.GetLastInsertedId();

            // Adding here keeps the cached collection in step with a row created at runtime.
            // VrijemeRadaCollection.Add only constructs a new VrijemeRada and relies on this line
            // to register it.
            VrijemeRadaCollection.Instance.Add(this);

        }

        /// <summary>
        /// When no row has this Id, the object keeps the SetupFields defaults with Id 0, and it is
        /// neither inserted nor added to the collection.
        /// </summary>
        public VrijemeRada(int Id)
        {
            SetupFields();
            // CorrespondingTable must already be set by SetupFields, because the table name is
            // read while this query text is built.
            DbDataReader data =
                ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");
            if (data.Read())
            {
                // Only the first row is read; FillObject calls SetupFields again before filling,
                // so the fill starts from the same defaults.
                FillObject(data);
            }
            // The reader is closed whether or not a row was found.
            data.Close();
        }

        /// <summary>
        /// During XML setup the columns are read explicitly by name; otherwise the generic
        /// reflection fill is used.
        /// </summary>
        public VrijemeRada(DbDataReader dr)
        {
            // The application state is checked on every construction from a reader, so the same
            // reader row can be loaded in two different ways depending on when it is read.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.XMLSetup)
            {
                // This path does not run SetupFields, so every field, including the flags, takes
                // its value from the named columns of the reader.
                LoadData(dr);
            }
            else
            {
                FillObject(dr);
            }
        }

        /// <summary>
        /// Only the stored string and float fields are reset here; _id and the int flag fields are
        /// not touched and keep their current values, which are 0 on a new object.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "V2_VremenaRada";
            // Resets every stored field so a fill that leaves a column unset keeps a known
            // default.
            _vrstaProstora = "";
            
            
            _periodKoristenja = "";
            _tKor = 0F;
            _tv_mech = 0F;
            _v_a = 0F;
            _periodKoristenjaH = "";
            _t_d = 0F;
            _d_use_tj = 0F;
            _d_use_a = 0F;
            
        }

        /// <summary>
        /// SetupFields runs before InitializeObject so the table name and defaults are set before
        /// any column is copied in; the catch rethrows, so an error from the fill reaches the
        /// caller unchanged.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            SetupFields();
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the row that belongs to the object passed in. Setting the parameter to null
        /// affects only this method's local copy, and nothing here removes the object from
        /// VrijemeRadaCollection.
        /// </summary>
        public void Dispose(Object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        /// <summary>
        /// Parsing uses the current culture and throws on a missing or empty column; DBNull becomes
        /// "" and fails int.Parse and float.Parse.
        /// </summary>
        public void LoadData(DbDataReader dr)
        {
            // Values go through the property setters, and none of them writes to the database, so
            // loading a row never sends an update back to it.
            Id = int.Parse(dr["Id"].ToString());
            VrstaProstora = dr["VrstaProstora"].ToString();
            
            
            PeriodKoristenja = dr["PeriodKoristenja"].ToString();
            // Float texts are read with the current culture's separators, so the same stored text
            // can give different numbers on machines with different number settings.
            TKor = float.Parse(dr["TKor"].ToString());
            Tv_mech = float.Parse(dr["Tv_mech"].ToString());
            V_A = float.Parse(dr["V_A"].ToString());
            PeriodKoristenjaH = dr["PeriodKoristenjaH"].ToString();
            T_d = float.Parse(dr["T_d"].ToString());
            D_use_tj = float.Parse(dr["D_use_tj"].ToString());
            D_use_a = float.Parse(dr["D_use_a"].ToString());
            // The flag columns are read as plain integers; each one's Chk view turns any nonzero
            // value into true, so a stored 1 or 2 both count as set.
            Stambene = int.Parse(dr["Stambene"].ToString());
            Nestambene = int.Parse(dr["Nestambene"].ToString());
            KorisnickiUnos = int.Parse(dr["KorisnickiUnos"].ToString());
            Kontinuirano = int.Parse(dr["Kontinuirano"].ToString());
            Nekontinuirano = int.Parse(dr["Nekontinuirano"].ToString());
            
            // Default is read last. VrijemeRadaCollection.GetDefault uses its Chk view together
            // with ChkStambena to pick the schedule offered first for a zone kind.
            Default = int.Parse(dr["Default"].ToString());

            
        }
        #endregion
        #region Properties
        #region Id

        private int _id;
        [Browsable(false)] 
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)] 
        public override string ObjectName
        {
            // This is a fixed display name for the type; the attributes above hide it from the
            // grid and from every project view.
            get { return "Vrijeme rada grijanja/hlađenja"; }
        }
        /// <summary>
        /// The setter is public so that LoadData can assign the key by name. Unlike
        /// TipPregradnihZidova.Id, it raises no change notification.
        /// </summary>
        [Category(catVrijemeRadaDesc)]
        [DefaultValue("")]
        [AutoIncrement(true)]
        [ReadOnly(true)]
        [DataBase(true)]
        [PrimaryKey(true)]
        [DisplayName("#")]
        [Description("Identifikacijski broj vremena rada.")]
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        #endregion
        #region VrstaProstora
        private string _vrstaProstora;
        [DefaultValue("")]
        [Category(catVrijemeRadaDesc)]
        [DisplayName("Vrsta prostora")]
        [Description("Vrsta prostora prema vremenu rada sustava.")]
        [DataBase(true)]
        public string VrstaProstora
        {
            get
            {
                return _vrstaProstora;
            }
            set
            {
                _vrstaProstora = value;
            }
        }
        #endregion
        #region PeriodKoristenja
        /// <summary>
        /// PeriodKoristenja and PeriodKoristenjaH share the display name "Period korištenja"; the
        /// first is the ventilation period and the second the heating/cooling period, so only the
        /// description tells them apart in the grid.
        /// </summary>
        private string _periodKoristenja;
        [DefaultValue("")]
        [Category(catVrijemeRadaDesc)]
        [DisplayName("Period korištenja")]
        [Description("Period korištenja sustava za mehaničku ventilaciju.")]
        [DataBase(true)]
        public string PeriodKoristenja
        {
            get
            {
                return _periodKoristenja;
            }
            set
            {
                _periodKoristenja = value;
            }
        }
        #endregion
        #region TKor
        private float _tKor;
        [DefaultValue("")]
        [Category(catVrijemeRadaDesc)]
        [DisplayName("t kor")]
        [Description("Broj sati korištenja prostora za mehaničku ventilaciju, t<sub>kor</sub> [h/d].")]
        [DataBase(true)]
        public float TKor
        {
            get
            {
                return _tKor;
            }
            set
            {
                if (_tKor != value)
                {
                    _tKor = value;
                }
            }
        }
        #endregion
        #region Tvmech
        private float _tv_mech;
        [DefaultValue("")]
        [Category(catVrijemeRadaDesc)]
        [DisplayName("t v,mech")]
        [Description("Broj sati rada sustava ventilacije/klimatizacije t<sub>v,mech</sub> [h/d].")]
        [DataBase(true)]
        public float Tv_mech
        {
            get
            {
                return _tv_mech;
            }
            set
            {
                if (_tv_mech != value)
                {
                    _tv_mech = value;
                }
            }
        }
        #endregion
        #region VA
        private float _v_a;
        [DefaultValue("")]
        [Category(catVrijemeRadaDesc)]
        [DisplayName("V A")]
        [Description("Minimalno potrebni protok vanjskog zraka po jedinici površine, V<sub>A</sub> [m<sup>3</sup>/m<sup>2</sup>h].")]
        [DataBase(true)]
        public float V_A
        {
            get
            {
                return _v_a;
            }
            set
            {
                if (_v_a != value)
                {
                    _v_a = value;
                }
            }
        }
        #endregion
        #region PeriodKoristenjaH
        private string _periodKoristenjaH;
        [DefaultValue("")]
        [Category(catVrijemeRadaDesc)]
        [DisplayName("Period korištenja")]
        [Description("Period korištenja sustava za grijanje/hlađenje.")]
        [DataBase(true)]
        public string PeriodKoristenjaH
        {
            get
            {
                return _periodKoristenjaH;
            }
            set
            {
                _periodKoristenjaH = value;
            }
        }
        #endregion
        #region T_d
        private float _t_d;
        [DefaultValue("")]
        [Category(catVrijemeRadaDesc)]
        [DisplayName("t d")]
        [Description("Broj sati rada sustava grijanja/hlađenja, t <sub>d</sub> [h/d].")]
        [DataBase(true)]
        public float T_d
        {
            get
            {
                return _t_d;
            }
            set
            {
                if (_t_d != value)
                {
                    _t_d = value;
                }
            }
        }
        #endregion
        #region D_use_tj
        private float _d_use_tj;
        [DefaultValue("")]
        [Category(catVrijemeRadaDesc)]
        [DisplayName("d use,tj")]
        [Description("Broj dana korištenja sustava grijanja/hlađenja u tjednu, d <sub>use,tj</sub> (dan/tj).")]
        [DataBase(true)]
        public float D_use_tj
        {
            get
            {
                return _d_use_tj;
            }
            set
            {
                if (_d_use_tj != value)
                {
                    _d_use_tj = value;
                }
            }
        }
        #endregion
        #region D_use_a
        private float _d_use_a;
        [DefaultValue("")]
        [Category(catVrijemeRadaDesc)]
        [DisplayName("d use,a")]
        [Description("Broj dana korištenja sustava grijanja/hlađenja u godini, d <sub>use,a</sub> (d/a).")]
        [DataBase(true)]
        public float D_use_a
        {
            get
            {
                return _d_use_a;
            }
            set
            {
                if (_d_use_a != value)
                {
                    _d_use_a = value;
                }
            }
        }
        #endregion
        #region F_im
        /// <summary>
        /// DataBase(false) keeps this out of the stored columns, so it is computed on every read.
        /// For example, Kontinuirano 0 gives 0.97, while Kontinuirano 1 or 2 gives 1.
        /// </summary>
        [DefaultValue("")]
        [Category(catVrijemeRadaDesc)]
        [DisplayName("f im")]
        [Description("Faktor intermitentnog rada, f <sub>im</sub> [-].")]
        [DataBase(false)]
        public float F_im
        {
            get
            {
                // A non-continuous schedule gets 0.97 and a continuous one 1; Nekontinuirano is
                // not consulted here.
                if (ChkKontinuirano.Equals(false))
                {
                    return 0.97F;
                }
                else
                {
                    return 1F;
                }
            }
        }
        #endregion
        #region Default
        /// <summary>
        /// Default is an int flag column; code that needs a yes/no answer reads ChkDefault below.
        /// </summary>
        private int _default;
        [DataBase(true)]
        public int Default
        {
            get
            {
                return _default;
            }
            set
            {
                if (_default != value)
                {
                    _default = value;
                }
            }
        }
        /// <summary>
        /// Any nonzero value counts as true, so flag columns may hold values other than 1.
        /// </summary>
        [Browsable(false)] 
        public bool ChkDefault
        {
            get
            {
                if (Default == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        #endregion
        #region Stambene
        private int _stambena;
        [DataBase(true)]
        public int Stambene
        {
            get
            {
                return _stambena;
            }
            set
            {
                if (_stambena != value)
                {
                    _stambena = value;
                }
            }
        }
        /// <summary>
        /// VrijemeRadaCollection compares this value with its stambena argument, both when picking
        /// the default schedule and when listing the schedules for a zone kind.
        /// </summary>
        [Browsable(false)] 
        public bool ChkStambena
        {
            get
            {
                if (Stambene == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }          
        }
        #endregion
        #region Nestambene
        private int _nestambena;
        [DataBase(true)]
        public int Nestambene
        {
            get
            {
                return _nestambena;
            }
            set
            {
                if (_nestambena != value)
                {
                    _nestambena = value;
                }
            }
        }
        /// <summary>
        /// GetListByVrstaZone compares this with the negation of its argument. With stambena false,
        /// an entry whose Nestambene is nonzero matches on this test even when its ChkStambena is
        /// true.
        /// </summary>
        [Browsable(false)] 
        public bool ChkNestambena
        {
            get
            {
                if (Nestambene == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }          
        }
        #endregion
        #region Nekontinuirano
        private int _nekontinuirano;
        [DataBase(true)]
        public int Nekontinuirano
        {
            get
            {
                return _nekontinuirano;
            }
            set
            {
                if (_nekontinuirano != value)
                {
                    _nekontinuirano = value;
                }
            }
        }
        /// <summary>
        /// Nekontinuirano and Kontinuirano are separate columns, and nothing in this class keeps
        /// them mutually exclusive; only Kontinuirano affects F_im.
        /// </summary>
        [Browsable(false)] 
        public bool ChkNekontinuirano
        {
            get
            {
                if (Nekontinuirano == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }          
        }
        #endregion
        #region Kontinuirano
        private int _kontinuirano;
        [DataBase(true)]
        public int Kontinuirano
        {
            get
            {
                return _kontinuirano;
            }
            set
            {
                if (_kontinuirano != value)
                {
                    _kontinuirano = value;
                }
            }
        }
        [Browsable(false)] 
        public bool ChkKontinuirano
        {
            get
            {
                if (Kontinuirano == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }          
        }
        #endregion
        #region KorisnickiUnos
        private int _korisnickiUnos;
        [DataBase(true)]
        public int KorisnickiUnos
        {
            get
            {
                return _korisnickiUnos;
            }
            set
            {
                if (_korisnickiUnos != value)
                {
                    _korisnickiUnos = value;
                }
            }
        }
        /// <summary>
        /// Like the other Chk views, this one is hidden from the property grid and only turns the
        /// stored integer into a yes/no answer for code.
        /// </summary>
        [Browsable(false)] 
        public bool ChkKorisnickiUnos
        {
            get
            {
                if (KorisnickiUnos == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }          
        }
        #endregion
   
    }
    #endregion
}
