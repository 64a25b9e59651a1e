/*
 * Maps one row of the GradoviGlobalnoSuncevoZracenje table, keyed by a city id and a month id, to
 * an object holding thirty-five float figures: five facing groups at each of seven tilts. The
 * object is built by one of three constructors. The first inserts a fresh zeroed row into the
 * working and template databases, the second selects a row by its two ids, and the third reads a
 * row from a reader that the caller supplies. Each figure has a private setter that, on a real
 * change, raises a notification and immediately issues an UPDATE. That UPDATE is mirrored to the
 * template database unless loading has cleared the static _updateTemplate flag. Public string
 * accessors let callers edit the figures as text and so reach those setters, and Odredi_S_S_k
 * turns a tilt and a direction code into a property name to read one figure back.
 */
using System;
using DataBase;
using Basics;
using System.ComponentModel;
using System.Data.Common;
using DataBase.Shared;

namespace Proracuni.KlimatskiPodaci
{
    /// <summary>
    /// Holds one city's monthly global solar irradiation for one month. The figures cover the
    /// facing groups S, SE/SW, E/W, NE/NW and N, at tilts from 0 (horizontal) to 90 (vertical) in
    /// steps of 15. The row is keyed by IdGradovi and IdMjeseci.
    /// </summary>
    public class GradGlobalnoSuncevoZracenje : Logika
    {
        #region Private fields

        /// <summary>
        /// Backing field for the city part of the key. The inserting constructor writes it
        /// directly, skipping the setter and its notification, while LoadData assigns it through
        /// IdGradovi.
        /// </summary>
        private int idGradovi;
        /// <summary>
        /// Backing field for the month part of the key, filled in the same two ways as idGradovi;
        /// both must hold the intended ids before any figure setter runs.
        /// </summary>
        private int idMjeseci;

        /// <summary>
        /// Used as the Category attribute of both id properties, so a property grid lists IdGradovi
        /// and IdMjeseci together under this heading.
        /// </summary>
        public const string category = "Globalno sunčevo zračenje.";
        public const string categoryDesc = "Prikazuje podatke za globalno sunčevo zračenje za svaki mjesec posebno.";

        #region Vodoravna površina

        /// <summary>
        /// Horizontal figures, one per facing group. Each field has a property and a column of the
        /// same name in upper case, and LoadData reads the column by that name, for example
        /// dr["S_0"] into s_0.
        /// </summary>
        private float s_0;
        private float se_sw_0;
        private float e_w_0;
        private float ne_nw_0;
        private float n_0;

        #endregion Vodoravna površina

        /// <summary>
        /// Tilt 15 figures. Like every figure field they start at 0, the float default, and stay 0
        /// when no row is loaded.
        /// </summary>
        private float s_15;
        private float se_sw_15;
        private float e_w_15;
        private float ne_nw_15;
        private float n_15;

        /// <summary>
        /// Tilt 30 figures; Odredi_S_S_k reaches them when called with kut 30, for example "NE"
        /// reads ne_nw_30.
        /// </summary>
        private float s_30;
        private float se_sw_30;
        private float e_w_30;
        private float ne_nw_30;
        private float n_30;

        /// <summary>
        /// Tilt 45 figures; "E" and "W" both read e_w_45 through Odredi_S_S_k, since one column
        /// serves the pair.
        /// </summary>
        private float s_45;
        private float se_sw_45;
        private float e_w_45;
        private float ne_nw_45;
        private float n_45;

        /// <summary>
        /// Tilt 60 figures. Within this class the figure fields are assigned only inside their
        /// setters, so each change made here also issues an UPDATE.
        /// </summary>
        private float s_60;
        private float se_sw_60;
        private float e_w_60;
        private float ne_nw_60;
        private float n_60;

        /// <summary>
        /// Tilt 75 figures. The table has no columns between the 15-degree steps, so a tilt such as
        /// 80 cannot be read from this object.
        /// </summary>
        private float s_75;
        private float se_sw_75;
        private float e_w_75;
        private float ne_nw_75;
        private float n_75;

        #region Okomita površina

        /// <summary>
        /// Vertical figures, the last group LoadData reads, so they are set only if every earlier
        /// column parsed.
        /// </summary>
        private float s_90;
        private float se_sw_90;
        private float e_w_90;
        private float ne_nw_90;
        private float n_90;

        #endregion Okomita površina

        #endregion Private fields

        #region Public fields

        /// <summary>
        /// ObjectName returns a constant, so every row shows the same name whatever its city or
        /// month; Browsable(false) keeps it out of property grids.
        /// </summary>
        [Browsable(false), SlobodnostojeceVisible(false), EnergetskiCertifikatVisible(false), GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Globalno sunčevo zračenje";
            }
        }

        /// <summary>
        /// Both ids carry PrimaryKey(true) and together identify the row. ReadOnly(true) makes a
        /// property grid show them without allowing edits, and since both use DisplayName "#", only
        /// the Description text tells them apart.
        /// </summary>
        [DataBase(true), ReadOnly(true), PrimaryKey(true), DisplayName("#"), Description("Identifikacijski broj grada"), Category(category)]
        public int IdGradovi
        {
            get { return idGradovi; }
            // The setter is private, so the city id is assigned only inside this class, in
            // practice when a row is loaded. Unlike the figure setters, neither id setter writes
            // to the database.
            private set
            {
                // The guard skips the notification when the same id is assigned again, as when
                // LoadData reloads a row into an object that already holds it.
                if (idGradovi != value)
                {
                    idGradovi = value;

                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Unlike IdGradovi, this setter is public. Changing it from outside changes only the
        /// in-memory key and moves no row, but later figure setters build their UPDATE from this
        /// instance and so use the new month id.
        /// </summary>
        [DataBase(true), ReadOnly(true), PrimaryKey(true), DisplayName("#"), Description("Identifikacijski broj mjeseca"), Category(category)]
        public int IdMjeseci
        {
            get { return idMjeseci; }
            set
            {
                if (idMjeseci != value)
                {
                    idMjeseci = value;

                    OnPropertyValueChanged();
                }
            }
        }
        
        //Vodoravna površina

        [DataBase(true), Browsable(false)]
        public float S_0
        {
            get { return s_0; }
            // The pattern here is the same for every figure setter. A write happens only when the
            // value actually changes. The UPDATE always goes to the working database. When
            // _updateTemplate is true, the same statement is also run on the template database and
            // SetKorisnickaPromjena is called. Because of the equality guard, assigning the same
            // value again causes no database traffic.
            private set
            {
                // The comparison is exact: 123.6f and 123.60001f count as different. NaN compares
                // unequal to every value, itself included, so assigning NaN passes the guard on
                // every call.
                if (s_0 != value)
                {
                    s_0 = value;

                    // The field and the notification take effect before any SQL runs. If the
                    // UPDATE below throws, the object already holds the new value, and neither the
                    // template write nor SetKorisnickaPromjena happens.
                    OnPropertyValueChanged();

                    // The statement is built from this instance after the field has been assigned,
                    // so it carries the new value. The ids must already be set for it to target
                    // the right row.
                    string s = ManageDB.CreateSQLUpdate(this, "S_0");

                    ManageDB.ExecuteNonQuery(s);
                    // This is false only while a loading constructor runs, so loading a row does
                    // not overwrite the template database.
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        // Reached only after the template UPDATE returns, so a failing template
                        // write leaves the change flag untouched.
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as S_0. The column name passed to CreateSQLUpdate is a string literal, so
        /// renaming this property also means changing "SE_SW_0" here and in LoadData.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public float SE_SW_0
        {
            get { return se_sw_0; }
            private set
            {
                if (se_sw_0 != value)
                {
                    se_sw_0 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "SE_SW_0");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        /// <summary>
        /// One column serves both east and west: Odredi_S_S_k maps "E" and "W" at kut 0 to this
        /// property.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public float E_W_0
        {
            get { return e_w_0; }
            private set
            {
                if (e_w_0 != value)
                {
                    e_w_0 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "E_W_0");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        /// <summary>
        /// Shared in the same way by "NE" and "NW"; there is no separate column for either side.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public float NE_NW_0
        {
            get { return ne_nw_0; }
            private set
            {
                if (ne_nw_0 != value)
                {
                    ne_nw_0 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "NE_NW_0");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        /// <summary>
        /// Figure properties are Browsable(false), so they do not appear in a property grid. Inside
        /// this class their private setters are reached from the str accessors and from LoadData.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public float N_0
        {
            get { return n_0; }
            private set
            {
                if (n_0 != value)
                {
                    n_0 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "N_0");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        /// <summary>
        /// Tilt 15 setters repeat the tilt 0 pattern. When LoadData fills a fresh object, each
        /// nonzero figure here costs one UPDATE, while a figure that is 0 in the row costs none
        /// because it already matches.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public float S_15
        {
            get { return s_15; }
            private set
            {
                if (s_15 != value)
                {
                    s_15 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "S_15");

                    // Each real change runs its own statement with no batching, so setting all
                    // five tilt-15 figures one after another issues five separate UPDATEs.
                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float SE_SW_15
        {
            get { return se_sw_15; }
            private set
            {
                if (se_sw_15 != value)
                {
                    se_sw_15 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "SE_SW_15");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float E_W_15
        {
            get { return e_w_15; }
            private set
            {
                if (e_w_15 != value)
                {
                    e_w_15 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "E_W_15");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float NE_NW_15
        {
            get { return ne_nw_15; }
            private set
            {
                if (ne_nw_15 != value)
                {
                    ne_nw_15 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "NE_NW_15");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float N_15
        {
            get { return n_15; }
            private set
            {
                if (n_15 != value)
                {
                    n_15 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "N_15");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        /// <summary>
        /// For Odredi_S_S_k with kut 30 and orientation "S", the built name is "S_30", which reads
        /// this property.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public float S_30
        {
            get { return s_30; }
            private set
            {
                if (s_30 != value)
                {
                    s_30 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "S_30");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float SE_SW_30
        {
            get { return se_sw_30; }
            private set
            {
                if (se_sw_30 != value)
                {
                    se_sw_30 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "SE_SW_30");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float E_W_30
        {
            get { return e_w_30; }
            private set
            {
                if (e_w_30 != value)
                {
                    e_w_30 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "E_W_30");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float NE_NW_30
        {
            get { return ne_nw_30; }
            private set
            {
                if (ne_nw_30 != value)
                {
                    ne_nw_30 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "NE_NW_30");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float N_30
        {
            get { return n_30; }
            private set
            {
                if (n_30 != value)
                {
                    n_30 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "N_30");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        /// <summary>
        /// kut.ToString() for 45f yields "45" with no decimals, so the name Odredi_S_S_k builds
        /// matches this property.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public float S_45
        {
            get { return s_45; }
            private set
            {
                if (s_45 != value)
                {
                    s_45 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "S_45");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float SE_SW_45
        {
            get { return se_sw_45; }
            private set
            {
                if (se_sw_45 != value)
                {
                    se_sw_45 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "SE_SW_45");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float E_W_45
        {
            get { return e_w_45; }
            private set
            {
                if (e_w_45 != value)
                {
                    e_w_45 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "E_W_45");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float NE_NW_45
        {
            get { return ne_nw_45; }
            private set
            {
                if (ne_nw_45 != value)
                {
                    ne_nw_45 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "NE_NW_45");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float N_45
        {
            get { return n_45; }
            private set
            {
                if (n_45 != value)
                {
                    n_45 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "N_45");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        /// <summary>
        /// Tilt 60 setters follow the same order of steps: field, notification, working UPDATE,
        /// then the optional template UPDATE and change flag.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public float S_60
        {
            get { return s_60; }
            private set
            {
                if (s_60 != value)
                {
                    s_60 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "S_60");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float SE_SW_60
        {
            get { return se_sw_60; }
            private set
            {
                if (se_sw_60 != value)
                {
                    se_sw_60 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "SE_SW_60");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float E_W_60
        {
            get { return e_w_60; }
            private set
            {
                if (e_w_60 != value)
                {
                    e_w_60 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "E_W_60");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float NE_NW_60
        {
            get { return ne_nw_60; }
            private set
            {
                if (ne_nw_60 != value)
                {
                    ne_nw_60 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "NE_NW_60");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float N_60
        {
            get { return n_60; }
            private set
            {
                if (n_60 != value)
                {
                    n_60 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "N_60");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        /// <summary>
        /// The steps here match every other figure setter, so a failure leaves the same kind of
        /// state whichever figure is being set.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public float S_75
        {
            get { return s_75; }
            private set
            {
                if (s_75 != value)
                {
                    s_75 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "S_75");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float SE_SW_75
        {
            get { return se_sw_75; }
            private set
            {
                if (se_sw_75 != value)
                {
                    se_sw_75 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "SE_SW_75");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float E_W_75
        {
            get { return e_w_75; }
            private set
            {
                if (e_w_75 != value)
                {
                    e_w_75 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "E_W_75");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float NE_NW_75
        {
            get { return ne_nw_75; }
            private set
            {
                if (ne_nw_75 != value)
                {
                    ne_nw_75 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "NE_NW_75");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float N_75
        {
            get { return n_75; }
            private set
            {
                if (n_75 != value)
                {
                    n_75 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "N_75");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        //Okomita površina

        [DataBase(true), Browsable(false)]
        public float S_90
        {
            get { return s_90; }
            // Vertical south figure; Odredi_S_S_k reaches it only with kut 90, which formats as
            // "90".
            private set
            {
                if (s_90 != value)
                {
                    s_90 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "S_90");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float SE_SW_90
        {
            get { return se_sw_90; }
            private set
            {
                if (se_sw_90 != value)
                {
                    se_sw_90 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "SE_SW_90");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float E_W_90
        {
            get { return e_w_90; }
            private set
            {
                if (e_w_90 != value)
                {
                    e_w_90 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "E_W_90");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        [DataBase(true), Browsable(false)]
        public float NE_NW_90
        {
            get { return ne_nw_90; }
            private set
            {
                if (ne_nw_90 != value)
                {
                    ne_nw_90 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "NE_NW_90");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }
        /// <summary>
        /// N_90 is the last figure property, and LoadData assigns it last, so its UPDATE is the
        /// final statement of a full load.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public float N_90
        {
            get { return n_90; }
            private set
            {
                if (n_90 != value)
                {
                    n_90 = value;

                    OnPropertyValueChanged();

                    string s = ManageDB.CreateSQLUpdate(this, "N_90");

                    ManageDB.ExecuteNonQuery(s);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        /// <summary>
        /// The text accessors show figures rounded to whole units, so 123.6 displays as "124".
        /// Setting text that TryParse rejects, such as "" or "abc", leaves the figure as it was.
        /// </summary>
        [Browsable(false)]
        public string strS_0
        {
            // Only the display is rounded; the field keeps its full value. Reading 123.6 gives
            // "124", and writing "124" back stores 124, which differs from 123.6 and so triggers
            // an UPDATE.
            get { return String.Format("{0:0}", s_0); }
            set
            {
                float tmp;
                // The parsed value is assigned through S_0, not to the field, so a successful
                // parse that changes the figure goes through the guard and the database writes.
                // Parsing uses the current culture's decimal separator.
                if (float.TryParse(value, out tmp)) S_0 = tmp;
            }
        }

        [Browsable(false)]
        public string strSE_SW_0
        {
            get { return String.Format("{0:0}", se_sw_0); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) SE_SW_0 = tmp;
            }
        }

        [Browsable(false)]
        public string strE_W_0
        {
            get { return String.Format("{0:0}", e_w_0); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) E_W_0 = tmp;
            }
        }

        [Browsable(false)]
        public string strNE_NW_0
        {
            get { return String.Format("{0:0}", ne_nw_0); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) NE_NW_0 = tmp;
            }
        }

        [Browsable(false)]
        public string strN_0
        {
            get { return String.Format("{0:0}", n_0); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) N_0 = tmp;
            }
        }
        /// <summary>
        /// As with strS_0, a null text makes TryParse return false, so it leaves the figure
        /// unchanged.
        /// </summary>
        [Browsable(false)]
        public string strS_15
        {
            get { return String.Format("{0:0}", s_15); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) S_15 = tmp;
            }
        }

        [Browsable(false)]
        public string strSE_SW_15
        {
            get { return String.Format("{0:0}", se_sw_15); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) SE_SW_15 = tmp;
            }
        }

        [Browsable(false)]
        public string strE_W_15
        {
            get { return String.Format("{0:0}", e_w_15); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) E_W_15 = tmp;
            }
        }

        [Browsable(false)]
        public string strNE_NW_15
        {
            get { return String.Format("{0:0}", ne_nw_15); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) NE_NW_15 = tmp;
            }
        }

        [Browsable(false)]
        public string strN_15
        {
            get { return String.Format("{0:0}", n_15); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) N_15 = tmp;
            }
        }
        [Browsable(false)]
        public string strS_30
        {
            // The "0" pattern has no group separator, so 1234.4 displays as "1234".
            get { return String.Format("{0:0}", s_30); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) S_30 = tmp;
            }
        }

        [Browsable(false)]
        public string strSE_SW_30
        {
            get { return String.Format("{0:0}", se_sw_30); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) SE_SW_30 = tmp;
            }
        }

        [Browsable(false)]
        public string strE_W_30
        {
            get { return String.Format("{0:0}", e_w_30); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) E_W_30 = tmp;
            }
        }

        [Browsable(false)]
        public string strNE_NW_30
        {
            get { return String.Format("{0:0}", ne_nw_30); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) NE_NW_30 = tmp;
            }
        }

        [Browsable(false)]
        public string strN_30
        {
            get { return String.Format("{0:0}", n_30); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) N_30 = tmp;
            }
        }
        [Browsable(false)]
        public string strS_45
        {
            // Figures within half a unit of the same whole number display alike: 44.6 and 45.4
            // both show as "45".
            get { return String.Format("{0:0}", s_45); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) S_45 = tmp;
            }
        }

        [Browsable(false)]
        public string strSE_SW_45
        {
            get { return String.Format("{0:0}", se_sw_45); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) SE_SW_45 = tmp;
            }
        }

        [Browsable(false)]
        public string strE_W_45
        {
            get { return String.Format("{0:0}", e_w_45); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) E_W_45 = tmp;
            }
        }

        [Browsable(false)]
        public string strNE_NW_45
        {
            get { return String.Format("{0:0}", ne_nw_45); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) NE_NW_45 = tmp;
            }
        }

        [Browsable(false)]
        public string strN_45
        {
            get { return String.Format("{0:0}", n_45); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) N_45 = tmp;
            }
        }
        [Browsable(false)]
        public string strS_60
        {
            // Assigning one accessor's text to another copies only the rounded value: strS_60 =
            // strS_45 stores the whole number shown, not the exact figure.
            get { return String.Format("{0:0}", s_60); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) S_60 = tmp;
            }
        }

        [Browsable(false)]
        public string strSE_SW_60
        {
            get { return String.Format("{0:0}", se_sw_60); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) SE_SW_60 = tmp;
            }
        }

        [Browsable(false)]
        public string strE_W_60
        {
            get { return String.Format("{0:0}", e_w_60); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) E_W_60 = tmp;
            }
        }

        [Browsable(false)]
        public string strNE_NW_60
        {
            get { return String.Format("{0:0}", ne_nw_60); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) NE_NW_60 = tmp;
            }
        }

        [Browsable(false)]
        public string strN_60
        {
            get { return String.Format("{0:0}", n_60); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) N_60 = tmp;
            }
        }
        [Browsable(false)]
        public string strS_75
        {
            // Text that parses to the current value, such as "0" when the figure is 0, passes
            // TryParse but is stopped by the setter's guard, so no SQL runs.
            get { return String.Format("{0:0}", s_75); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) S_75 = tmp;
            }
        }

        [Browsable(false)]
        public string strSE_SW_75
        {
            get { return String.Format("{0:0}", se_sw_75); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) SE_SW_75 = tmp;
            }
        }

        [Browsable(false)]
        public string strE_W_75
        {
            get { return String.Format("{0:0}", e_w_75); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) E_W_75 = tmp;
            }
        }

        [Browsable(false)]
        public string strNE_NW_75
        {
            get { return String.Format("{0:0}", ne_nw_75); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) NE_NW_75 = tmp;
            }
        }

        [Browsable(false)]
        public string strN_75
        {
            get { return String.Format("{0:0}", n_75); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) N_75 = tmp;
            }
        }
        [Browsable(false)]
        public string strS_90
        {
            // Like the figure properties, the str accessors are Browsable(false), so a property
            // grid shows neither form of any figure.
            get { return String.Format("{0:0}", s_90); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) S_90 = tmp;
            }
        }

        [Browsable(false)]
        public string strSE_SW_90
        {
            get { return String.Format("{0:0}", se_sw_90); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) SE_SW_90 = tmp;
            }
        }

        [Browsable(false)]
        public string strE_W_90
        {
            get { return String.Format("{0:0}", e_w_90); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) E_W_90 = tmp;
            }
        }

        [Browsable(false)]
        public string strNE_NW_90
        {
            get { return String.Format("{0:0}", ne_nw_90); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) NE_NW_90 = tmp;
            }
        }

        [Browsable(false)]
        public string strN_90
        {
            get { return String.Format("{0:0}", n_90); }
            set
            {
                float tmp;
                if (float.TryParse(value, out tmp)) N_90 = tmp;
            }
        }

        #endregion Public fields

        #region Private methods

        private void SetupFields()
        {
            // This table name is what CreateSQLInsert, CreateSQLUpdate and CreateSQLDelete write
            // to. It must be set before any of them is called, which is why every constructor
            // calls this first.
            CorrespondingTable = "GradoviGlobalnoSuncevoZracenje";
        }

        #endregion Private methods

        #region Public methods
        
        /// <summary>
        /// Creates a new city/month row and inserts it, with all figures at 0, into both the
        /// working database and the template database. The ids are set on the fields directly, so
        /// no property-change notification is raised for them.
        /// </summary>
        public GradGlobalnoSuncevoZracenje(Grad grad, Mjesec mjesec)
            : base()
        {
            SetupFields();
            // grad and mjesec must be non-null; grad.Id on null throws NullReferenceException
            // before any SQL runs.
            this.idGradovi = grad.Id;
            this.idMjeseci = mjesec.Id;

            // The INSERT is built from this instance, so the ids must be assigned before this
            // call.
            string s = ManageDB.CreateSQLInsert(this);

            // This insert ignores _updateTemplate and targets both databases. The working insert
            // runs first, and if it throws, the template insert is not attempted.
            ManageDB.ExecuteNonQuery(s);
            ManageDB.ExecuteNonQuery(s, ManageDB.TemplateDB);
        }

        /// <summary>
        /// Static, so it is shared by every instance: while any loading constructor runs, setters
        /// on all instances skip the template write and SetKorisnickaPromjena. It is reset to true
        /// at the end of each loading constructor; the reader constructor resets it in a finally,
        /// so a row whose column does not parse does not leave it false for all later edits.
        /// </summary>
        private static bool _updateTemplate = true;

        /// <summary>
        /// Loads one city/month row from the working database. While loading, _updateTemplate is
        /// held false so that property setters reached through FillObject do not write to the
        /// template database. If no row matches, every figure stays 0 and the ids stay 0 as well,
        /// because the id fields are only set from the row.
        /// </summary>
        public GradGlobalnoSuncevoZracenje(int idGrada, int idMjeseca)
        {
            _updateTemplate = false;
            SetupFields();
            // The ids are embedded as quoted text in the SQL string. The reader is closed once the
            // row has been read.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GradoviGlobalnoSuncevoZracenje WHERE IdGradovi = '" + idGrada + "' AND IdMjeseci= '" + idMjeseca + "'");

            // Only the first matching row is read. Any further rows with the same key are ignored.
            if (dr.Read())
            {
                FillObject(dr);
            }
            // The reader is closed whether or not a row matched; when Read returns false,
            // FillObject is simply skipped.
            dr.Close();
            // Setting the flag back to true turns template mirroring on again for all instances,
            // so edits made after construction reach the template database.
            _updateTemplate = true;
        }

        /// <summary>
        /// Builds the object from an open reader positioned on a row. In template mode it goes
        /// through LoadData, which assigns through the setters. Otherwise FillObject is used.
        /// _updateTemplate is false during both, so the template database is not written while
        /// loading.
        /// </summary>
        public GradGlobalnoSuncevoZracenje(System.Data.Common.DbDataReader dr)
        {
            // This constructor neither calls Read nor Close on dr, so advancing and closing the
            // reader stay with the caller.
            _updateTemplate = false;
            SetupFields();
            try
            {
                // The mode is read once per construction, so the same reader row takes the
                // LoadData path or the FillObject path depending on the global state at that
                // moment.
                if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Template)
                {
                    // LoadData assigns through the private setters. Each field that differs from its
                    // current value (all start at 0) is written back to the working database with one
                    // UPDATE per field. The template write is skipped only because _updateTemplate is
                    // false here.
                    LoadData(dr);
                }
                else
                {
                    FillObject(dr);
                }
            }
            finally
            {
                // If LoadData throws partway, the exception leaves the constructor and no object
                // is returned, but the UPDATEs already issued for earlier columns stay in the
                // working database.
                _updateTemplate = true;
            }
        }

        /// <summary>
        /// Fills the fields from the reader row through InitializeObject. Any exception is rethrown
        /// unchanged.
        /// </summary>
        private void FillObject(System.Data.Common.DbDataReader dr)
        {
            try
            {
                // InitializeObject receives both this object and the reader; how columns are
                // matched to members is decided there, not in LoadData.
                InitializeObject(this, dr);
            }
            catch (Exception)
            {

                throw;
            }

        }

        /// <summary>
        /// Deletes the row of the given object from the working database only, not from the
        /// template database. Setting the parameter to null affects only the local copy of the
        /// reference, not the caller's variable.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            // CreateSQLDelete builds the statement from objectToDispose, which need not be this
            // instance; passing this deletes this object's own row.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            // GC.Collect forces a full collection on every call. It does not affect this instance,
            // which stays usable after its row is deleted.
            GC.Collect();
        }

        /// <summary>
        /// Every column must be present and must parse. float.Parse and int.Parse throw on DBNull
        /// (whose text is empty) or on text that is not numeric in the current culture, and the
        /// columns assigned before the failure remain set. The ids are assigned first because each
        /// later setter builds its UPDATE from this instance.
        /// </summary>
        public void LoadData(System.Data.Common.DbDataReader dr)
        {
            // IdGradovi and IdMjeseci are marked as primary keys. Setting them first lets the
            // UPDATEs issued by the following setters address this row.
            this.IdGradovi = int.Parse(dr["IdGradovi"].ToString());
            // IdMjeseci goes through its public setter; like IdGradovi, it raises a notification
            // only if the id actually changes.
            this.IdMjeseci = int.Parse(dr["IdMjeseci"].ToString());

            // For a fresh object with every figure at 0, a row with all 35 figures nonzero issues
            // 35 UPDATEs on the working database. It issues 70 when _updateTemplate is true, as
            // when LoadData is called outside a loading constructor.
            this.S_0 = float.Parse(dr["S_0"].ToString());
            this.SE_SW_0 = float.Parse(dr["SE_SW_0"].ToString());
            this.E_W_0 = float.Parse(dr["E_W_0"].ToString());
            this.NE_NW_0 = float.Parse(dr["NE_NW_0"].ToString());
            this.N_0 = float.Parse(dr["N_0"].ToString());

            // If a column fails to parse, say S_15, the five tilt-0 figures are already set and
            // written, while S_15 and every later figure keep their previous values.
            this.S_15 = float.Parse(dr["S_15"].ToString());
            this.SE_SW_15 = float.Parse(dr["SE_SW_15"].ToString());
            this.E_W_15 = float.Parse(dr["E_W_15"].ToString());
            this.NE_NW_15 = float.Parse(dr["NE_NW_15"].ToString());
            this.N_15 = float.Parse(dr["N_15"].ToString());

            // ToString and Parse both use the current culture, so a column value that formats as
            // "12,5" under a comma-decimal culture parses back to 12.5 under that same culture.
            this.S_30 = float.Parse(dr["S_30"].ToString());
            this.SE_SW_30 = float.Parse(dr["SE_SW_30"].ToString());
            this.E_W_30 = float.Parse(dr["E_W_30"].ToString());
            this.NE_NW_30 = float.Parse(dr["NE_NW_30"].ToString());
            this.N_30 = float.Parse(dr["N_30"].ToString());

            this.S_45 = float.Parse(dr["S_45"].ToString());
            this.SE_SW_45 = float.Parse(dr["SE_SW_45"].ToString());
            this.E_W_45 = float.Parse(dr["E_W_45"].ToString());
            this.NE_NW_45 = float.Parse(dr["NE_NW_45"].ToString());
            this.N_45 = float.Parse(dr["N_45"].ToString());

            // Parsed values are held at float precision, so a double column holding 0.1 becomes
            // the nearest float, about 0.100000001.
            this.S_60 = float.Parse(dr["S_60"].ToString());
            this.SE_SW_60 = float.Parse(dr["SE_SW_60"].ToString());
            this.E_W_60 = float.Parse(dr["E_W_60"].ToString());
            this.NE_NW_60 = float.Parse(dr["NE_NW_60"].ToString());
            this.N_60 = float.Parse(dr["N_60"].ToString());

            this.S_75 = float.Parse(dr["S_75"].ToString());
            this.SE_SW_75 = float.Parse(dr["SE_SW_75"].ToString());
            this.E_W_75 = float.Parse(dr["E_W_75"].ToString());
            this.NE_NW_75 = float.Parse(dr["NE_NW_75"].ToString());
            this.N_75 = float.Parse(dr["N_75"].ToString());

            // Only when this line returns is the whole row loaded. When called from the reader
            // constructor, its finally then restores template mirroring.
            this.S_90 = float.Parse(dr["S_90"].ToString());
            this.SE_SW_90 = float.Parse(dr["SE_SW_90"].ToString());
            this.E_W_90 = float.Parse(dr["E_W_90"].ToString());
            this.NE_NW_90 = float.Parse(dr["NE_NW_90"].ToString());
            this.N_90 = float.Parse(dr["N_90"].ToString());
        }

        /// <summary>
        /// Returns the stored figure for a tilt angle kut and a facing direction. East and west
        /// share one column, and so do SE/SW and NE/NW. Only the tilts 0, 15, 30, 45, 60, 75 and 90
        /// have columns. For example, kut 30 with orientation "SW" reads SE_SW_30. Any other angle
        /// or direction code is not mapped here, and the result then falls back to 0.
        /// </summary>
        public float Odredi_S_S_k(float kut, Orijentacija orijentacija)
        {
            // TryParse always assigns its out argument, using 0 when parsing fails, so this
            // starting value is overwritten by that call.
            float sC_k = 0.0f;
            string nazivSvojstva = "";
            // Matching is exact and case-sensitive: "n", "S " or a longer code such as "NNE"
            // matches no case.
            switch (orijentacija.NazivEngShort)
            {
                case "N":
                    // The property name is built from kut.ToString(), so kut must be a whole
                    // number. With the current culture, 30f formats as "30". A value such as 22.5
                    // yields a name that has no property.
                    nazivSvojstva = "N_" + kut.ToString();
                    break;
                // kut 0 with "S" gives "S_0", the horizontal south figure.
                case "S":
                    nazivSvojstva = "S_" + kut.ToString();
                    break;
                // "E" and "W" build the same name: kut 45 gives "E_W_45" for both.
                case "E":
                    nazivSvojstva = "E_W_" + kut.ToString();
                    break;
                case "W":
                    nazivSvojstva = "E_W_" + kut.ToString();
                    break;
                // "SE" and "SW" share the SE_SW_ prefix, so kut 60 with "SW" reads SE_SW_60.
                case "SE":
                    nazivSvojstva = "SE_SW_" + kut.ToString();
                    break;
                case "SW":
                    nazivSvojstva = "SE_SW_" + kut.ToString();
                    break;
                // "NE" and "NW" share the NE_NW_ prefix, so kut 15 with "NE" reads NE_NW_15.
                case "NE":
                    nazivSvojstva = "NE_NW_" + kut.ToString();
                    break;
                case "NW":
                    nazivSvojstva = "NE_NW_" + kut.ToString();
                    break;
                default:
                    break;
            }

            // TryParse leaves sC_k at 0 when the text does not parse. The text comes from
            // ToString() on the property value, so it is in the current culture's format.
            float.TryParse((GetPropertyValue(this, nazivSvojstva)).ToString(), out sC_k);

            // Any value that NumberIsValid rejects is returned as 0. Callers cannot tell this
            // apart from a real stored zero.
            if (!SharedGlobals.NumberIsValid(sC_k))
            {
                sC_k = 0.0f;
            }
            // Worked example: kut 90 with "W" and e_w_90 = 312.4 gives the name "E_W_90". The
            // value is formatted to text, parsed back as 312.4 and returned if NumberIsValid
            // accepts it.
            return sC_k;
        }
        #endregion Public methods
    }
}
