/*
 * Computes, for one zone's ventilation record, the air changes from opening windows
 * (prozračivanje) for heating (H) and cooling (C), hour by hour for each month, then the resulting
 * heat transfer coefficients and hourly heat amounts. Its inputs come from the zone, from the
 * mechanical ventilation and infiltration objects looked up for the same Ventilacija, and from the
 * current project city's hourly outdoor temperatures. AzurirajProracun runs the steps in a fixed
 * order, because each step reads values written by the earlier ones. Hourly results are kept in
 * month × hour jagged arrays (12 × 24) that SetupFields allocates, and every constructor calls it
 * first. Attributes on the properties drive a property grid and the database mapping, and the
 * string properties show the float values to two decimals.
 */
using System;
using System.Linq;
using System.Data.Common;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing;
using Basics;
using Proracuni.KlimatskiPodaci;
using Proracuni.Zone;
using DataBase;
using System.Xml.Serialization;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
   /// <summary>
   /// Builds on Logika, which provides the error list, the validation pass, CorrespondingTable and
   /// filling an object from a data reader. IUnsubscribe and IDatabaseObject match
   /// UnsubscribeEvents and the SQL built through ManageDB from this object.
   /// </summary>
   public class Prozracivanje : Logika, IUnsubscribe, IDatabaseObject
   {
      /// <summary>
      /// Category names group the grid properties. Their numeric prefixes keep the groups in this
      /// order, because the grid sorts category names as text.
      /// </summary>
      public const string catOsnovniPodaci = "01. Osnovni podaci";
      public const string catProtokZraka = "02. Protok zraka uslijed prozračivanja";
      public const string catPotrebnaToplina = "03. Potrebna toplina zbog prozračivanja";

      /// <summary>
      /// Primary key of the row in V2_Prozracivanja. It is set on insert, from an existing record,
      /// or from the row read by FillObject.
      /// </summary>
      private int _id;

      /// <summary>
      /// Owning ventilation. The zone, the mechanical ventilation and the infiltration are all
      /// reached through it, so almost every input depends on it being set.
      /// </summary>
      private Ventilacija _ventilacija;

      #region Atributi

      /// <summary>
      /// Yearly scalar corrections, one per mode. They are written by AzurirajProracun and are not
      /// stored per hour.
      /// </summary>
      private float _delta_n_win_mech_0_H;
      private float _delta_n_win_mech_0_C;
      private float _delta_n_win_mech_H;
      private float _delta_n_win_mech_C;

      /// <summary>
      /// Day-weighted yearly means of the hourly H_Ve,win arrays, in W/K.
      /// </summary>
      private float _h_Ve_win_H_os;
      private float _h_Ve_win_C_os;
      /// <summary>
      /// Every array here is indexed [month 0..11][hour 0..23]. Only the outer arrays exist at this
      /// point; InicijalizirajSatnePodatke creates the 24-element rows.
      /// </summary>
      private float[][] _delta_n_win_H_Satni = new float[12][];
      private float[][] _delta_n_win_C_Satni = new float[12][];
      private float[][] _n_win_H_Satni = new float[12][];
      private float[][] _n_win_C_Satni = new float[12][];
      private float[][] _h_Ve_win_H_Satni = new float[12][];
      private float[][] _h_Ve_win_C_Satni = new float[12][];
      private double[][] _q_Ve_win_H_Satni = new double[12][];
      private double[][] _q_Ve_win_C_Satni = new double[12][];

      #endregion


      #region Konstruktori i destruktori

      /// <summary>
      /// Inserts a row only when this ventilation has none yet; otherwise the Id is the one
      /// already stored for it.
      /// </summary>
      public Prozracivanje(Ventilacija ventilacija)
      {
         // Must come first. It sets CorrespondingTable, which CreateSQLInsert needs, and it
         // allocates the hourly rows.
         this.SetupFields();

         this._ventilacija = ventilacija;
         // A ventilation keeps at most one airing record. When the collection already holds one,
         // its Id is reused and no second row is inserted.
         if (!ProzracivanjeCollection.Instance.ProvjeriPostojanjeProzracivanja(ventilacija))
         {
            string sqlInsert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sqlInsert);
            // GetLastInsertedId is read right after the insert, before any other statement runs,
            // so the Id belongs to this row.
            this._id = ManageDB.GetLastInsertedId(); //ono sta je u bazi mora se vratiti u listek
         }
         else
            this._id = ProzracivanjeCollection.Instance.GetProzracivanje(ventilacija).Id;

         // Events are wired before the error list is built. Only this constructor validates
         // immediately; the two loading constructors leave validation to later calls.
         this.SubscribeEvents();
         this.InitializeErrorList();
         this.CheckObjectValidity(); //pokrece validaciju objekta
      }

      /// <summary>
      /// Reads a single row by Id. If no row matches, FillObject is skipped and the object keeps
      /// its default field values.
      /// </summary>
      public Prozracivanje(int Id)
      {
         this.SetupFields();

         DbDataReader dataReader = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");
         if (dataReader.Read())
            this.FillObject(dataReader);

         // The reader is closed whether or not a row was found.
         dataReader.Close();

         this.SubscribeEvents();
         this.InitializeErrorList();
      }

      /// <summary>
      /// Expects a reader already positioned on a row. The caller owns the reader, including
      /// calling Read and closing it.
      /// </summary>
      public Prozracivanje(DbDataReader dr)
      {
         this.SetupFields();

         this.FillObject(dr);

         this.SubscribeEvents();
         this.InitializeErrorList();
      }

      /// <summary>
      /// Logika.InitializeObject maps the current row's columns onto this object. The catch
      /// rethrows unchanged, so any failure reaches the constructor's caller.
      /// </summary>
      private void FillObject(DbDataReader dr)
      {
         try
         {
            Logika.InitializeObject(this, dr);
         }
         catch (Exception)
         {
            throw;
         }
      }

      /// <summary>
      /// Unsubscribes this instance's handler, then deletes the row that CreateSQLDelete builds for
      /// the passed object. Setting the parameter to null changes only the local copy, not the
      /// caller's reference.
      /// </summary>
      public void Dispose(object objectToDispose)
      {
         this.UnsubscribeEvents();
         ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));

         objectToDispose = null;
      }


      /// <summary>
      /// An override must keep the call to InicijalizirajSatnePodatke. Otherwise every hourly
      /// Azuriraj method would write into null rows.
      /// </summary>
      protected virtual void SetupFields()
      {
         this.CorrespondingTable = "V2_Prozracivanja";
         InicijalizirajSatnePodatke();
      }

      /// <summary>
      /// Reacts to changes in the inherited error list by revalidating. UnsubscribeEvents removes
      /// the same handler; a newly created delegate for the same method and target matches it.
      /// </summary>
      protected virtual void SubscribeEvents()
      {
         base.ErrorsListChange += new EventHandler(this.Prozracivanje_ErrorsListChange);
      }

      public virtual void UnsubscribeEvents()
      {
         base.ErrorsListChange -= new EventHandler(this.Prozracivanje_ErrorsListChange);
      }

      #endregion Konstruktori i destruktori


      #region Properties

      #region Interface (public) properties

      /// <summary>
      /// Fixed display name, hidden from the grid in every project type.
      /// </summary>
      [Browsable(false)]
      [SlobodnostojeceVisible(false)]
      [EnergetskiCertifikatVisible(false)]
      [GlavniProjektVisible(false)]
      [IdejniProjektVisible(false)]
      [StambeneNestambeneVisible(false)]
      public override string ObjectName
      {
         get
         {
            return "Protok zraka prozračivanjem";
         }
      }

      /// <summary>
      /// Auto-incremented primary key, read-only in the grid. The protected setter assigns only
      /// when the value changes.
      /// </summary>
      [DisplayName("#")]
      [AutoIncrement(true)]
      [Description("Identifikacijski broj prozračivanja.")]
      [Category(catOsnovniPodaci)]
      [ReadOnly(true)]
      [DataBase(true)]
      [PrimaryKey(true, "V2_Prozracivanja")]
      public int Id
      {
         get
         {
            return this._id;
         }
         protected set
         {
            if (this._id != value)
               this._id = value;
         }
      }

      /// <summary>
      /// Every change of reference immediately issues an UPDATE of the IdVentilacije column.
      /// Assigning the same instance issues nothing.
      /// </summary>
      [Browsable(false)] 
      public Ventilacija Ventilacija
      {
         get
         {
            return this._ventilacija;
         }
         set
         {
            if (this._ventilacija != value)
            {
               this._ventilacija = value;
               ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVentilacije"));
            }
         }
      }

      /// <summary>
      /// Foreign key to V2_Ventilacije, or 0 without a ventilation. The setter goes through
      /// Ventilacija, so setting it can also trigger the database update.
      /// </summary>
      [ForeignKey("V2_Ventilacije", typeof(Ventilacija))]
      [Browsable(false)]
      [DataBase(true)]
      public int IdVentilacije
      {
         get
         {
            if (this.Ventilacija != null)
               return this.Ventilacija.Id;
            return 0;
         }
         set
         {
            this.Ventilacija = VentilacijaCollection.Instance.Find(value);
         }
      }

      /// <summary>
      /// Taken from the current project on every access. It supplies the hourly outdoor
      /// temperatures used for Q.
      /// </summary>
      [Browsable(false)]
      public Grad Grad
      {
         get
         {
            return ProjectNew.logNewProject.Instance.Grad;
         }
      }

      /// <summary>
      /// Looked up in the collection on every access rather than cached. Most getters below check
      /// its result for null first.
      /// </summary>
      [Browsable(false)]
      public MehanickaVentilacija MehanickaVentilacija
      {
         get
         {
            return MehanickaVentilacijaCollection.Instance.GetMehanickaVentilacija(Ventilacija);
         }
      }

      [Browsable(false)]      
      public Infiltracija Infiltracija
      {
         get
         {
            return InfiltracijaCollection.Instance.GetInfiltracija(Ventilacija);
         }
      }

      #region Mehanička ventilacija prisutna
      /// <summary>
      /// False when no mechanical ventilation record exists or its ChkPrisutnaBool is false.
      /// </summary>
      [Browsable(false)]
      public bool ChkMehanickaVentilacijaPrisutna
      {
         get
         {
            return MehanickaVentilacija != null && this.MehanickaVentilacija.ChkPrisutnaBool;
         }
      }
      
      /// <summary>
      /// Shown in the grid as "Da" or "Ne". There is no setter, so choosing a value in the cmbBool
      /// list stores nothing.
      /// </summary>
      [ReadOnly(false)] 
      [DisplayName("Mehanička ventilacija prisutna")]
      [Description("Pokazuje da li je prisutna mehanička ventilacija.")]
      [DefaultValue("Ne")]
      [Category(catOsnovniPodaci)]
      [TypeConverter(typeof(cmbBool))]
      public string StrChkMehanickaVentilacijaPrisutna
      {
         get
         {
            if (this.ChkMehanickaVentilacijaPrisutna)
               return "Da";
            return "Ne";
         }
      }
      #endregion
 
      
      #region N req,H
      /// <summary>
      ///Minimalno potreban broj izmjena vanjskog zraka za režim grijanja, n req,H [h-1]. 
      /// </summary>
      [Browsable(false)]
      public float N_req_H
      {
         // Falls back to 0 without mechanical ventilation or its flow data. With n_req = 0,
         // formula (24) takes the low branch and gives max(0, 0.2·n_inf − 0.1).
         get
         {
            if (MehanickaVentilacija != null && MehanickaVentilacija.ProtokZraka != null)
               return MehanickaVentilacija.ProtokZraka.N_req_H;
            return 0;
         }
      }

      /// <summary>
      ///Minimalno potreban broj izmjena vanjskog zraka za režim grijanja, n req,H [h-1]. 
      /// </summary>
      [DisplayName("n req,H")]
      [Description("Minimalno potreban broj izmjena vanjskog zraka za režim grijanja, n <sub>req,H</sub> [h<sup>-1</sup>].")]
      [DefaultValue("0,00")]
      [ReadOnly(true)]
      [Category(catOsnovniPodaci)]
      [Browsable(true)]
      public string StrN_req_H
      {
         get
         {
            // Formats with the current culture to two decimals. For example, 0.456 shows as "0,46"
            // where the decimal separator is a comma, as the DefaultValue strings use.
            return String.Format("{0:0.00}", this.N_req_H);
         }
      }    
      #endregion


      #region N req,C
      /// <summary>
      ///Minimalno potreban broj izmjena vanjskog zraka za režim hlađenja, n req,C [h-1]. 
      /// </summary>
      [Browsable(false)]
      public float N_req_C
      {
         get
         {
            // Same fallback to 0 as the heating value, read from the same flow data object.
            if (MehanickaVentilacija != null && MehanickaVentilacija.ProtokZraka != null)
               return MehanickaVentilacija.ProtokZraka.N_req_C;
            return 0;
         }
      }
      /// <summary>
      ///Minimalno potreban broj izmjena vanjskog zraka za režim hlađenja, n req,C [h-1]. 
      /// </summary>
      [DisplayName("n req,C")]
      [Description("Minimalno potreban broj izmjena vanjskog zraka za režim hlađenja, n <sub>req,C</sub> [h<sup>-1</sup>].")]
      [DefaultValue("0,00")]
      [ReadOnly(true)]
      [Category(catOsnovniPodaci)]
      [Browsable(true)]
      public string StrN_req_C
      {
         get
         {
            return String.Format("{0:0.00}", this.N_req_C);
         }

      }
      #endregion


      #region f v,mech,H
      [Browsable(false)]
      public float F_v_mech_H
      {
         get
         {
            // 0 without an infiltration record. The value enters formula (25) as the factor (1 +
            // f), so 0 leaves n50·e_wind unscaled.
            if (Infiltracija != null)
               return Infiltracija.F_v_mech_H;
            return 0;
         }
      }
      /// <summary>
      ///Faktor korekcije zbog mehaničke ventilacije za režim grijanja, f v,mech,H [-]. 
      /// </summary>
      [DisplayName("f v,mech,H")]
      [Description("Faktor korekcije zbog mehaničke ventilacije za režim grijanja, f<sub> v,mech,H</sub> [-].")]
      [DefaultValue("0,00")]
      [ReadOnly(true)]
      [Category(catOsnovniPodaci)]
      [Browsable(true)]
      public string StrF_v_mech_H
      {
         get
         {
            return String.Format("{0:0.00}", this.F_v_mech_H);
            
         }
      }
      #endregion


      #region f v,mech,C
      [Browsable(false)]
      public float F_v_mech_C
      {
         get
         {
            // Cooling counterpart, with the same fallback to 0.
            if (Infiltracija != null)
               return Infiltracija.F_v_mech_C;
            return 0;
         }
      }
      /// <summary>
      ///Faktor korekcije zbog mehaničke ventilacije za režim hlađenja, f v,mech,C [-]. 
      /// </summary>
      [DisplayName("f v,mech,C")]
      [Description("Faktor korekcije zbog mehaničke ventilacije za režim hlađenja, f<sub> v,mech,C</sub> [-].")]
      [DefaultValue("0,00")]
      [ReadOnly(true)]
      [Category(catOsnovniPodaci)]
      [Browsable(true)]
      public string StrF_v_mech_C
      {
         get
         {
            return String.Format("{0:0.00}", this.F_v_mech_C);
         }
      }
      #endregion


      #region n 50
      [Browsable(false)]
      public float N50
      {
         get
         {
            // 0 without infiltration. In that case the n50·e_wind terms of formulas (25) and (30)
            // vanish.
            if (Infiltracija != null)
               return Infiltracija.N50;
            return 0;
         }
      }
      /// <summary>
      ///Broj izmjena zraka pri nametnutoj razlici tlaka od 50 Pa, n 50. 
      /// </summary>
      [DisplayName("n 50")]
      [Description(" Broj izmjena zraka pri nametnutoj razlici tlaka od 50 Pa, n <sub>50</sub> [1/h].")]
      [DefaultValue("0,00")]
      [ReadOnly(true)]
      [Category(catOsnovniPodaci)]
      [Browsable(true)]
      public string StrN50
      {
         get
         {
            return String.Format("{0:0.00}", this.N50);
         }

      }
      #endregion


      #region f wind
      [Browsable(false)]
      public float F_wind
      {
         get
         {
            // Also needs the wind protection factor object, not only the infiltration record, or
            // it returns 0.
            if( Infiltracija != null && Infiltracija.FaktorZasticenostiOdVjetra != null )
               return Infiltracija.F_wind;
            return 0;
         }
      }
      /// <summary>
      ///Faktor zaštićenosti od vjetra, f wind [-]. 
      /// </summary>
      [DisplayName("f wind")]
      [Description("Faktor zaštićenosti od vjetra, f <sub>wind</sub> [-].")]
      [DefaultValue("0,00")]
      [ReadOnly(true)]
      [Category(catOsnovniPodaci)]
      [Browsable(true)]
      public string StrF_wind
      {
         get
         {
            return String.Format("{0:0.00}", this.F_wind);
         }
      }
      #endregion


      #region e wind
      [Browsable(false)]
      public float E_wind
      {
         get
         {
            // Same guard as F_wind. Formulas (25) and (30) use e_wind only as the product
            // n50·e_wind.
            if (Infiltracija != null && Infiltracija.FaktorZasticenostiOdVjetra != null)
               return Infiltracija.E_wind;
            return 0;
         }
      }
      /// <summary>
      ///Faktor zaštićenosti od vjetra, e wind [-]. 
      /// </summary>
      [DisplayName("e wind")]
      [Description("Faktor zaštićenosti od vjetra, e <sub>wind</sub> [-].")]
      [DefaultValue("0,00")]
      [ReadOnly(true)]
      [Category(catOsnovniPodaci)]
      [Browsable(true)]
      public string StrE_wind
      {
         get
         {
            return String.Format("{0:0.00}", this.E_wind);
         }
      }
      #endregion


      #region n mech,sup,H
      [Browsable(false)]
      public float N_mech_sup_H
      {
         get
         {
            // No null guard here, unlike the getters above. MehanickaVentilacija and its
            // DovedeniZrak must both exist, or reading this property throws.
            return MehanickaVentilacija.DovedeniZrak.N_mech_sup_H;
         }
      }
      /// <summary>
      /// broj izmjena zraka dovedenog u prostor mehaničkom ventilacijom za režim grijanja, n mech,sup,H [h-1]. 
      /// </summary>
      [Description("Broj izmjena zraka dovedenog u prostor mehaničkom ventilacijom za režim grijanja (za satnu metodu), n <sub>mech,sup,H</sub> [h<sup>-1</sup>].")]
      [DisplayName("n mech,sup,H")]
      [DefaultValue("0,00")]
      [ReadOnly(true)]
      [Category(catOsnovniPodaci)]
      [Browsable(true)]
      public string StrN_mech_sup_H
      {
         get
         {
            return String.Format("{0:0.00}", this.N_mech_sup_H);
         }
      }
      #endregion


      #region n mech,sup,C
      [Browsable(false)]
      public float N_mech_sup_C
      {
         get
         {
            // Same precondition as the heating supply value.
            return MehanickaVentilacija.DovedeniZrak.N_mech_sup_C;
         }
      }
      /// <summary>
      /// broj izmjena zraka dovedenog u prostor mehaničkom ventilacijom za režim hlađenja, n mech,sup,C [h-1]. 
      /// </summary>
      [DisplayName("n mech,sup,C")]
      [Description("Broj izmjena zraka dovedenog u prostor mehaničkom ventilacijom za režim hlađenja (za satnu metodu), n <sub>mech,sup,dan,C</sub> [h<sup>-1</sup>].")]
      [DefaultValue("0,00")]
      [ReadOnly(true)]
      [Category(catOsnovniPodaci)]
      [Browsable(true)]
      public string StrN_mech_sup_C
      {
         get
         {
            return String.Format("{0:0.00}", this.N_mech_sup_C);
         }

      }
      #endregion


      #region n mech,exh,H
      [Browsable(false)]
      public float N_mech_exh_H
      {
         get
         {
            // Requires MehanickaVentilacija.OdvedeniZrak to exist.
            return MehanickaVentilacija.OdvedeniZrak.N_mech_exh_H;
         }
      }
      /// <summary>
      ///  broj izmjena zraka odvedenog mehaničkom ventilacijom za režim grijanja, n mech,exh,H [h-1]. 
      /// </summary>
      [DisplayName("n mech,exh,H")]
      [Description("Broj izmjena zraka odvedenog mehaničkom ventilacijom za režim grijanja (za satnu metodu), n <sub>mech,exh,dan,H</sub> [h<sup>-1</sup>].")]
      [DefaultValue("0,00")]
      [ReadOnly(true)]
      [Category(catOsnovniPodaci)]
      [Browsable(true)]
      public string StrN_mech_exh_H
      {
         get
         {
            return String.Format("{0:0.00}", this.N_mech_exh_H);
         }

      }
      #endregion


      #region n mech,exh,C
      [Browsable(false)]
      public float N_mech_exh_C
      {
         get
         {
            // Same precondition as the heating exhaust value.
            return MehanickaVentilacija.OdvedeniZrak.N_mech_exh_C;
         }
      }
      /// <summary>
      ///  broj izmjena zraka odvedenog mehaničkom ventilacijom za režim hlađenja, n mech,exh,C [h-1]. 
      /// </summary>
      [DisplayName("n mech,exh,C")]
      [Description("Broj izmjena zraka odvedenog mehaničkom ventilacijom za režim hlađenja (za satnu metodu), n <sub>mech,exh,dan,C</sub> [h<sup>-1</sup>].")]
      [DefaultValue("0,00")]
      [ReadOnly(true)]
      [Category(catOsnovniPodaci)]
      [Browsable(true)]
      public string StrN_mech_exh_C
      {
         get
         {
            return String.Format("{0:0.00}", this.N_mech_exh_C);
         }
      }
      #endregion


      #region t v,mech
      /// <summary>
      ///  broj sati rada sustava ventilacije/klimatizacije t v,mech [h/d]. 
      /// </summary>
      [Browsable(false)]
      public float Tv_mech
      {
         get
         {
            // Daily operating hours. Comparing them with TKor selects the branch of formula (43)
            // in the N_win methods.
            if (MehanickaVentilacija != null && MehanickaVentilacija.ProtokZraka != null)
               return MehanickaVentilacija.ProtokZraka.Tv_mech;
            return 0;
         }
      }
      /// <summary>
      ///  broj sati rada sustava ventilacije/klimatizacije t v,mech [h/d]. 
      /// </summary>
      [Description("Broj sati rada sustava ventilacije/klimatizacije t<sub>v,mech</sub> [h/d].")]
      [DisplayName("t v,mech")]
      [DefaultValue("0,00")]
      [ReadOnly(true)]
      [Category(catOsnovniPodaci)]
      [Browsable(true)]
      public string StrTv_mech
      {
         get
         {
            return String.Format("{0:0.00}", this.Tv_mech);
         }
      }
      #endregion


      #region t kor
      /// <summary>
      ///  broj sati korištenja prostora t kor [h/d]. 
      /// </summary>
      [Browsable(false)]
      public float TKor
      {
         get
         {
            // Daily usage hours. They are 0 without mechanical ventilation data, and then tv_mech
            // >= t_kor holds trivially because both are 0.
            if (MehanickaVentilacija != null && MehanickaVentilacija.ProtokZraka != null)
               return MehanickaVentilacija.ProtokZraka.TKor;
            return 0;
         }
      }
      /// <summary>
      ///  broj sati korištenja prostora t kor [h/d]. 
      /// </summary>
      [DisplayName("t kor")]
      [Description("Broj sati korištenja prostora, t<sub> kor</sub> [h/d].")]
      [DefaultValue("0,00")]
      [ReadOnly(true)]
      [Category(catOsnovniPodaci)]
      [Browsable(true)]
      public string StrTKor
      {
         get
         {
            return String.Format("{0:0.00}", this.TKor);
         }

      }
      #endregion


      #region V
      /// <summary>
      ///  neto volumen zone, V [m3]. 
      /// </summary>

      [Browsable(false)]
      public float V
      {
         get
         {
            // Requires Ventilacija and its Zona. H_Ve,win scales linearly with this volume.
            return Ventilacija.Zona.ObujamGrijanogZraka;
         }
      }
      /// <summary>
      ///  neto volumen zone, V [m3]. 
      /// </summary>
      [Description("Neto volumen zone, V [m<sup>3</sup>].")]
      [DisplayName("V")]
      [DefaultValue("0,00")]
      [ReadOnly(true)]
      [Category(catOsnovniPodaci)]
      [Browsable(true)]
      public string StrV
      {
         get
         {
            return String.Format("{0:0.00}", this.V);
         }
      }
      #endregion


      #region Theta int,H
      [Browsable(false)]
      public float Theta_int_H
      {
         get
         {
            // Heating-mode interior temperature, used as the setpoint in Q_Ve,win,H.
            return this.Ventilacija.Zona.Ti;
         }
      }
      #endregion


      #region Theta int,C
      [Browsable(false)]
      public float Theta_int_C
      {
         get
         {
            // Cooling-mode interior temperature, used in Q_Ve,win,C.
            return this.Ventilacija.Zona.Ti_C;
         }
      }
      #endregion


      #region Delta_n_win,H satni
      [Browsable(false)]
      public float[][] Delta_n_win_H_Satni
      {
         get
         {
            // The hourly getters return the stored arrays themselves, not copies. Code that writes
            // into them changes this object's results.
            return _delta_n_win_H_Satni;
         }
      }
      #endregion


      #region Delta_n_win,C satni
      [Browsable(false)]
      public float[][] Delta_n_win_C_Satni
      {
         get
         {
            return _delta_n_win_C_Satni;
         }
      }
      #endregion

      #region Delta n win,mech,0,H
      [Browsable(false)]
      public float Delta_n_win_mech_0_H
      {
         get
         {
            return _delta_n_win_mech_0_H;
         }
         set
         {
            // Plain assignment with no notification. The grid shows the new value only when it is
            // refreshed.
            if (_delta_n_win_mech_0_H != value)
               _delta_n_win_mech_0_H = value;
         }
      }

      [Description("Broj izmjena zraka koji ovisi o profilu korištenja za režim grijanja, Δn <sub>win,mech,0,H</sub> [h<sup>-1</sup>].")]
      [DisplayName("Δn win,mech,0,H")]
      [ReadOnly(true)]
      [Browsable(true)]
      [DefaultValue("0,00")]
      [Category(catProtokZraka)]
      public string StrDelta_n_win_mech_0_H
      {
         get
         {
            return String.Format("{0:0.00}", Delta_n_win_mech_0_H);
         }
      }
      #endregion

      #region Delta n win,mech,0,C
      [Browsable(false)]
      public float Delta_n_win_mech_0_C
      {
         get
         {
            return _delta_n_win_mech_0_C;
         }
         set
         {
            if (_delta_n_win_mech_0_C != value)
               _delta_n_win_mech_0_C = value;
         }
      }

      [ReadOnly(true)]
      [Browsable(true)]
      [DisplayName("Δn win,mech,0,C")]
      [Description("Broj izmjena zraka koji ovisi o profilu korištenja za režim hlađenja, Δn <sub>win,mech,0,C</sub> [h<sup>-1</sup>].")]
      [DefaultValue("0,00")]
      [Category(catProtokZraka)]
      public string StrDelta_n_win_mech_0_C
      {
         get
         {
            return String.Format("{0:0.00}", Delta_n_win_mech_0_C);
         }
      }
      #endregion

      #region Delta_n_win,mech,H

      [Browsable(false)]
      public float Delta_n_win_mech_H
      {
         get
         {
            return _delta_n_win_mech_H;
         }
         set
         {
            if (_delta_n_win_mech_H != value)
               _delta_n_win_mech_H = value;
         }
      }
      [Browsable(true)]
      [DisplayName("Δn win,mech,H")]
      [Description("Korekcija izmjena zraka uslijed mehaničke ventilacije (za režim grijanja), Δn <sub>win,mech,H</sub> [h<sup>-1</sup>].")]
      [DefaultValue("0,00")]
      [ReadOnly(true)]
      [Category(catProtokZraka)]
      public string StrDelta_n_win_mech_H
      {
         get
         {
            return String.Format("{0:0.00}", Delta_n_win_mech_H);
         }
         
      }
      #endregion

      #region Delta_n_win,mech,C

      [Browsable(false)]
      public float Delta_n_win_mech_C
      {
         get
         {
            return _delta_n_win_mech_C;
         }
         set
         {
            if (_delta_n_win_mech_C != value)
               _delta_n_win_mech_C = value;
         }
      }
      [Browsable(true)]
      [ReadOnly(true)]
      [DisplayName("Δn win,mech,C")]
      [Description("Korekcija izmjena zraka uslijed mehaničke ventilacije (za režim hlađenja), Δn <sub>win,mech,C</sub> [h<sup>-1</sup>].")]
      [DefaultValue("0,00")]
      [Category(catProtokZraka)]
      public string StrDelta_n_win_mech_C
      {
         get
         {
            return String.Format("{0:0.00}", Delta_n_win_mech_C);
         }

      }
      #endregion


      #region n_win,H satni
      [Browsable(false)]
      public float[][] N_win_H_Satni
      {
         get
         {
            return _n_win_H_Satni;
         }
      }
      #endregion


      #region n_win,C satni
      [Browsable(false)]
      public float[][] N_win_C_Satni
      {
         get
         {
            return _n_win_C_Satni;
         }
      }

      #endregion


      #region H_Ve,win,H,satni
      [Browsable(false)]
      public float[][] H_Ve_win_H_Satni
      {
         get
         {
            return _h_Ve_win_H_Satni;
         }
      }
      #endregion


      #region H_Ve,win,C,satni
      [Browsable(false)]
      public float[][] H_Ve_win_C_Satni
      {
         get
         {
            return _h_Ve_win_C_Satni;
         }
      }
      #endregion


      #region H Ve,win,H,os
      [Browsable(false)]
      public float H_Ve_win_H_os
      {
         get
         {
            return _h_Ve_win_H_os;
         }
         private set
         {
            // Private, so only Azuriraj_H_Ve_win_os writes this value.
            if (_h_Ve_win_H_os != value)
               _h_Ve_win_H_os = value;
         }
      }
      /// <summary>
      /// Koeficijent ventilacijske izmjene topline uslijed prozračivanja za period grijanja, H Ve,win,H,os [W/K]. 
      /// </summary>
      [Description("Koeficijent ventilacijske izmjene topline uslijed prozračivanja za period grijanja [W/K], H <sub>Ve,win,H,os</sub> [W/K].")]
      [Hidable(true)]
      [DefaultValue("0,00")]
      [DisplayName("H Ve,win,H,os")]
      [ReadOnly(true)]
      [Category(catOsnovniPodaci)]
      [Browsable(true)]
      public string StrH_Ve_win_H_os
      {
         get
         {
            return String.Format("{0:0.00}", this.H_Ve_win_H_os);
         }
      }
      #endregion


      #region H Ve,win,C,os
      [Browsable(false)]
      public float H_Ve_win_C_os
      {
         get
         {
            return _h_Ve_win_C_os;
         }
         private set
         {
            if (_h_Ve_win_C_os != value)
               _h_Ve_win_C_os = value;
         }
      }
      /// <summary>
      /// Koeficijent ventilacijske izmjene topline uslijed prozračivanja za period hlađenja, H Ve,win,C,os [W/K]. 
      /// </summary>
      [DefaultValue("0,00")]
      [DisplayName("H Ve,win,C,os")]
      [Description("Koeficijent ventilacijske izmjene topline uslijed prozračivanja za period hlađenja [W/K], H <sub>Ve,win,C,os</sub> [W/K].")]
      [Category(catOsnovniPodaci)]
      [ReadOnly(true)]
      [Browsable(true)]
      [Hidable(true)]
      public string StrH_Ve_win_C_os
      {
         get
         {
            return String.Format("{0:0.00}", this.H_Ve_win_C_os);
         }
      }
      #endregion


      #region Q_Ve,win,H_satni
      [Browsable(false)]
      public double[][] Q_Ve_win_H_Satni
      {
         get
         {
            return _q_Ve_win_H_Satni;
         }
      }
      #endregion


      #region Q_Ve,win,C_satni
      [Browsable(false)]
      public double[][] Q_Ve_win_C_Satni
      {
         get
         {
            return _q_Ve_win_C_Satni;
         }
      }
      #endregion
      #endregion
      #endregion Properties


      #region Methods

      #region General Methods

      /// <summary>
      /// Gives every month a fresh 24-hour row in all eight arrays. Calling it again after a
      /// calculation would reset all hourly results to zero.
      /// </summary>
      private void InicijalizirajSatnePodatke()
      {
         for (int i = 0; i < 12; i++)
         {
            this.Q_Ve_win_H_Satni[i] = new double[24];
            this.Q_Ve_win_C_Satni[i] = new double[24];
            this.N_win_H_Satni[i] = new float[24];
            this.N_win_C_Satni[i] = new float[24];
            this.Delta_n_win_H_Satni[i] = new float[24];
            this.Delta_n_win_C_Satni[i] = new float[24];
            this.H_Ve_win_H_Satni[i] = new float[24];
            this.H_Ve_win_C_Satni[i] = new float[24];

         }
      }

      /// <summary>
      /// The order is required. The mech,0 values feed the mech values; n_win reads both Δn arrays
      /// and the mech values; H_Ve,win reads n_win; the yearly mean and Q read H_Ve,win.
      /// Infiltracija's hourly arrays must already be filled, and MehanickaVentilacija must exist,
      /// since n_win and the mech inputs read it unguarded.
      /// </summary>
      public void AzurirajProracun()
      {
         // Azuriranje Delta_n_win
         Azuriraj_Delta_n_win_H();
         Azuriraj_Delta_n_win_C();

         // Azuriranje Delta_n_win,mech,0
         Azuriraj_Delta_n_win_mech_0_H();
         // These depend only on yearly scalars, not on the hourly arrays computed above.
         Azuriraj_Delta_n_win_mech_0_C();

         // Azuriranje Delta_n_win,mech
         Azuriraj_Delta_n_win_mech_H();
         // Reads the Delta_n_win_mech_0 values set by the previous pair, so it must follow them.
         Azuriraj_Delta_n_win_mech_C();

         // Azuriranje n_win satni
         Azuriraj_N_win_Satni();
         
         // Azuriranje H_Ve,win satni
         Azuriraj_H_Ve_win_Satni();
         
         //Azuriranje H_Ve,win,os
         Azuriraj_H_Ve_win_os();

         //Azuriranje Q_Ve,win_satni
         Azuriraj_Q_Ve_win_Satni();
         
         // Validation runs after all results are written, so errors reflect the new values. The
         // error list properties are then refreshed for display.
         this.CheckObjectValidity();
         this.ErrorList.RefreshListProperties();
      }

      /// <summary>
      /// Azurira atribut Delta_n_win_H_Satni[i][j], i = [0, 11], j = [0, 23]
      /// </summary>
      private void Azuriraj_Delta_n_win_H()
      {
         // Every hour uses the same n_req,H and only that hour's infiltration rate. Infiltracija
         // must be non-null with its hourly arrays filled.
         for (int mjesec = 0; mjesec < 12; mjesec++)
            for (int sat = 0; sat < 24; sat++)
            {
               this.Delta_n_win_H_Satni[mjesec][sat] = Izracunaj_Delta_n_win_H(this.N_req_H, this.Infiltracija.N_inf_H_Satni[mjesec][sat]);
            }
      }

      /// <summary>
      /// Azurira atribut Delta_n_win_C_Satni[i][j], i = [0, 11], j = [0, 23]
      /// </summary>
      private void Azuriraj_Delta_n_win_C()
      {
         // Cooling counterpart, using n_req,C and the cooling infiltration rates.
         for (int mjesec = 0; mjesec < 12; mjesec++)
            for (int sat = 0; sat < 24; sat++)
            {
               this.Delta_n_win_C_Satni[mjesec][sat] = Izracunaj_Delta_n_win_C(this.N_req_C, this.Infiltracija.N_inf_C_Satni[mjesec][sat]);
            }
      }

      /// <summary>
      /// Azurira atribut Delta_n_win_mech_0_H
      /// </summary>
      private void Azuriraj_Delta_n_win_mech_0_H()
      {
         // A single yearly value. It uses n50·e_wind·(1 + f_v,mech) in place of the hourly
         // infiltration.
         this.Delta_n_win_mech_0_H = Izracunaj_Delta_n_win_mech_0_H(this.N_req_H, this.N50, this.E_wind, this.F_v_mech_H);
      }

      /// <summary>
      /// Azurira atribut Delta_n_win_mech_0_C
      /// </summary>
      private void Azuriraj_Delta_n_win_mech_0_C()
      {
         this.Delta_n_win_mech_0_C = Izracunaj_Delta_n_win_mech_0_C(this.N_req_C, this.N50, this.E_wind, this.F_v_mech_C);
      }

      /// <summary>
      /// Azurira atribut Delta_n_win_mech_H
      /// </summary>
      private void Azuriraj_Delta_n_win_mech_H()
      {
         // Uses the Delta_n_win_mech_0_H value that was stored just before.
         this.Delta_n_win_mech_H = Izracunaj_Delta_n_win_mech_H(this.Delta_n_win_mech_0_H, this.N_mech_sup_H, 
            this.N_mech_exh_H, this.N50, this.E_wind);
      }

      /// <summary>
      /// Azurira atribut Delta_n_win_mech_C
      /// </summary>
      private void Azuriraj_Delta_n_win_mech_C()
      {
         this.Delta_n_win_mech_C = Izracunaj_Delta_n_win_mech_C(this.Delta_n_win_mech_0_C, this.N_mech_sup_C,
            this.N_mech_exh_C, this.N50, this.E_wind);
      }

      /// <summary>
      /// Azurira atribut N_win_H_Satni[i][j] = [0, 11]; [j]= [0, 23]
      /// </summary>
      private void Azuriraj_N_win_Satni()
      {
         bool koristenjeProstora, koristenjeMehVentilacije;
         // The zone decides, per hour of day, whether the space and the mechanical ventilation are
         // in use. The answer is the same in every month.
         Zona zona = this.Ventilacija.Zona;
         for (int mjesec = 0; mjesec < 12; mjesec++)
            for (int sat = 0; sat < 24; sat++)
            {
               koristenjeProstora = zona.KoristiSeProstor(sat);
               koristenjeMehVentilacije = zona.KoristiSeMehanickaVentilacija(sat);
               // Heating and cooling share the usage flags and the TKor/Tv_mech comparison. They
               // differ only in their Δn values and infiltration rates.
               this.N_win_H_Satni[mjesec][sat] = Izracunaj_N_win_H_Satni(this.MehanickaVentilacija.ChkPrisutnaBool,
                  Delta_n_win_H_Satni[mjesec][sat], this.TKor, this.Tv_mech, this.Delta_n_win_mech_H,
                  this.Infiltracija.N_inf_H_Satni[mjesec][sat], koristenjeProstora, koristenjeMehVentilacije);
               this.N_win_C_Satni[mjesec][sat] = Izracunaj_N_win_C_Satni(this.MehanickaVentilacija.ChkPrisutnaBool,
                  Delta_n_win_C_Satni[mjesec][sat], this.TKor, this.Tv_mech, this.Delta_n_win_mech_C,
                  this.Infiltracija.N_inf_C_Satni[mjesec][sat], koristenjeProstora, koristenjeMehVentilacije);
            }

      }

      /// <summary>
      /// Azurira H_Ve,win_satni[i][j], i= [0, 11], j = [0, 23]
      /// </summary>
      private void Azuriraj_H_Ve_win_Satni()
      {
         for (int mjesec = 0; mjesec < 12; mjesec++)
            for (int sat = 0; sat < 24; sat++)
            {
               // Both modes use the same zone volume V; only the hourly air change rate differs.
               this.H_Ve_win_H_Satni[mjesec][sat] = Izracunaj_H_Ve_win_Satni(this.N_win_H_Satni[mjesec][sat], this.V);
               this.H_Ve_win_C_Satni[mjesec][sat] = Izracunaj_H_Ve_win_Satni(this.N_win_C_Satni[mjesec][sat], this.V);
            }
      }
      
      /// <summary>
      /// Azurira atribut H_Ve,win,os
      /// </summary>
      private void Azuriraj_H_Ve_win_os()
      {
         // Collapses each 12 × 24 array into one day-weighted coefficient.
         this.H_Ve_win_H_os = Izracunaj_H_Ve_win_os(this.H_Ve_win_H_Satni);
         this.H_Ve_win_C_os = Izracunaj_H_Ve_win_os(this.H_Ve_win_C_Satni);
      }

      /// <summary>
      /// Azurira Q_Ve_win_satni[i][j], i = [0, 11], j= [0, 23]
      /// </summary>
      private void Azuriraj_Q_Ve_win_Satni()
      {
         // One outdoor temperature per month and hour, taken from the city and shared by both
         // modes. TemperatureSatni must therefore cover 12 months of 24 hours each.
         float theta_e = 0;
         for (int mjesec = 0; mjesec < 12; mjesec++)
            for (int sat = 0; sat < 24; sat++)
            {
               theta_e = this.Grad.TemperatureSatni[mjesec].Temperature[sat];
               this.Q_Ve_win_H_Satni[mjesec][sat] = Izracunaj_Q_Ve_win_H_Satni(this.H_Ve_win_H_Satni[mjesec][sat], this.Theta_int_H, theta_e);
               this.Q_Ve_win_C_Satni[mjesec][sat] = Izracunaj_Q_Ve_win_C_Satni(this.H_Ve_win_C_Satni[mjesec][sat], this.Theta_int_C, theta_e);
            }
      }

      /// <summary>
      /// Scales one representative day to a month. For example, 24 hourly values of 0.5 with
      /// BrojDana = 31 give 24 · 0.5 · 31 = 372. A result that NumberIsValid rejects becomes 0.
      /// </summary>
      private float Izracunaj_Q_Ve_win_Mjesecni(double[] karakteristicniDan, Mjesec mjesec)
      {
         float result = 0;
         foreach (var sat in karakteristicniDan)
         {
            result += (float)sat * mjesec.BrojDana;
         }
         if (!SharedGlobals.NumberIsValid(result))
            result = 0;
         return result;
      }

      #endregion General Methods


      #region Calculation Methods

      /// <summary>
      /// Formula (24), with its branch at n_req = 1.2. For n_req = 0.5 and n_inf = 0.2: 0.5 −
      /// 0.3·0.2 − 0.1 = 0.34. For n_req = 1.5 and n_inf = 0.2: 1.5 − 0.2 − 0.1 = 1.2. Negative
      /// results are clamped to 0.
      /// </summary>
      private float Izracunaj_Delta_n_win_H(float n_req_H, float n_inf_H)
      {
         float result = 0;
         // Point 7.4.3, Formula (24)
         if (n_req_H < 1.2)
            result = Math.Max(0, n_req_H - (n_req_H - 0.2f) * n_inf_H - 0.1f);
         else
            result = Math.Max(0, n_req_H - n_inf_H - 0.1f);

         // Each Izracunaj method replaces a result that SharedGlobals.NumberIsValid rejects with
         // 0. This keeps a bad input from spreading into the later steps.
         if (!SharedGlobals.NumberIsValid(result))
            result = 0;
         return result;
      }

      /// <summary>
      /// Same rule as the heating version, fed with cooling inputs.
      /// </summary>
      private float Izracunaj_Delta_n_win_C(float n_req_C, float n_inf_C)
      {
         float result = 0;
         // Point 7.4.3, Formula (24)
         if (n_req_C < 1.2)
            result = Math.Max(0, n_req_C - (n_req_C - 0.2f) * n_inf_C - 0.1f);
         else
            result = Math.Max(0, n_req_C - n_inf_C - 0.1f);

         if (!SharedGlobals.NumberIsValid(result))
            result = 0;
         return result;
      }

      /// <summary>
      /// Formula (25) replaces n_inf with n50·e_wind·(1 + f_v,mech). For example, n_req = 0.5, n50
      /// = 2, e_wind = 0.07 and f = 0 give 0.5 − 0.3·0.14 − 0.1 = 0.358.
      /// </summary>
      private float Izracunaj_Delta_n_win_mech_0_H(float n_req_H, float n50, float e_wind, float f_v_mech_H)
      {
         float result = 0;
         // Point 7.4.3, Formula (25)
         if (n_req_H < 1.2)
            result = Math.Max(0, n_req_H - (n_req_H - 0.2f) * n50 * e_wind * (1 + f_v_mech_H) - 0.1f);
         else
            result = Math.Max(0, n_req_H - n50 * e_wind * (1 + f_v_mech_H) - 0.1f);

         if (!SharedGlobals.NumberIsValid(result))
            result = 0;
         return result;
      }

      /// <summary>
      /// Cooling counterpart of formula (25), with the same branch at 1.2.
      /// </summary>
      private float Izracunaj_Delta_n_win_mech_0_C(float n_req_C, float n50, float e_wind, float f_v_mech_C)
      {
         float result = 0;
         // Point 7.4.3, Formula (25)
         if (n_req_C < 1.2)
            result = Math.Max(0, n_req_C - (n_req_C - 0.2f) * n50 * e_wind * (1 + f_v_mech_C) - 0.1f);
         else
            result = Math.Max(0, n_req_C - n50 * e_wind * (1 + f_v_mech_C) - 0.1f);

         if (!SharedGlobals.NumberIsValid(result))
            result = 0;
         return result;
      }

      /// <summary>
      /// Formula (30). Each returned difference is positive under its guarding condition, so the
      /// result is never negative. For example, mech,0 = 0.358, sup = 0.3, exh = 0.5 and n50·e_wind
      /// = 0.14: since 0.5 &gt; 0.498, the result is 0.5 − 0.3 − 0.14 = 0.06.
      /// </summary>
      private float Izracunaj_Delta_n_win_mech_H(float delta_n_win_mech_0_H, float n_mech_sup_H, float n_mech_exh_H, float n50, float e_wind)
      {
         float result = 0;
         // Point 7.4.4.2, Formula (30)
         if (delta_n_win_mech_0_H > n_mech_sup_H)
            if (n_mech_exh_H > delta_n_win_mech_0_H + n50 * e_wind)
               result = n_mech_exh_H - n_mech_sup_H - n50 * e_wind;
            else
               result = delta_n_win_mech_0_H - n_mech_sup_H;
         else
            if (n_mech_exh_H > n_mech_sup_H + n50 * e_wind)
               result = n_mech_exh_H - n_mech_sup_H - n50 * e_wind;
            else
               result = 0;

         if (!SharedGlobals.NumberIsValid(result))
            result = 0;
         return result;
      }

      /// <summary>
      /// Same case analysis as the heating version, with cooling supply and exhaust rates.
      /// </summary>
      private float Izracunaj_Delta_n_win_mech_C(float delta_n_win_mech_0_C, float n_mech_sup_C, float n_mech_exh_C, float n50, float e_wind)
      {
         float result = 0;
         // Point 7.4.4.2, Formula (30)
         if (delta_n_win_mech_0_C > n_mech_sup_C)
            if (n_mech_exh_C > delta_n_win_mech_0_C + n50 * e_wind)
               result = n_mech_exh_C - n_mech_sup_C - n50 * e_wind;
            else
               result = delta_n_win_mech_0_C - n_mech_sup_C;
         else
            if (n_mech_exh_C > n_mech_sup_C + n50 * e_wind)
               result = n_mech_exh_C - n_mech_sup_C - n50 * e_wind;
            else
               result = 0;

         if (!SharedGlobals.NumberIsValid(result))
            result = 0;
         return result;
      }

      /// <summary>
      /// Formula (43). Every branch includes the base 0.1. The correction added on top depends on
      /// whether mechanical ventilation exists, whether it runs at least as long as the space is
      /// used, and the usage flags for this hour.
      /// </summary>
      private float Izracunaj_N_win_H_Satni(bool mehanickaVentilacijaPrisutna, float delta_n_win_H, float t_kor, float tv_mech, 
         float delta_n_win_mech_H, float n_inf_H, bool koristenjeProstora, bool koristenjeMehVentilacije)
      {
         float result = 0;

         // Point 7.4.5.1, Formula (43)
         if (mehanickaVentilacijaPrisutna)
         {
            // When ventilation runs at least as long as the space is used, only the ventilation
            // flag counts. The space flag is ignored in this branch.
            if (tv_mech >= t_kor)
            {
               if (koristenjeMehVentilacije)
                  result = 0.1f + delta_n_win_mech_H;
               else
                  result = 0.1f;
            }
            else if (!koristenjeProstora)
               result = 0.1f;
            else
               if (koristenjeProstora && !koristenjeMehVentilacije)
                  result = 0.1f + delta_n_win_H;
               else if (koristenjeProstora)
               {
                  // Within this else branch the space is always in use, so only the ventilation
                  // flag still decides between the two corrections.
                  if (koristenjeMehVentilacije)
                     result = 0.1f + delta_n_win_mech_H;
               }

         }
         else if (koristenjeProstora)
         {
            // Without mechanical ventilation, an occupied hour is raised so that n_win + n_inf
            // reaches 0.5. For example, Δn_win = 0.18 and n_inf = 0.2 give 0.28 + 0.2 = 0.48, so
            // n_win becomes 0.3.
            result = 0.1f + delta_n_win_H;
            if (result + n_inf_H < 0.5)
               result = 0.5f - n_inf_H;
         }
         else
            result = 0.1f;

         if (!SharedGlobals.NumberIsValid(result))
            result = 0;
         return result;
      }

      /// <summary>
      /// Same branches as the heating version. The 0.5 floor likewise applies only to occupied
      /// hours without mechanical ventilation.
      /// </summary>
      private float Izracunaj_N_win_C_Satni(bool mehanickaVentilacijaPrisutna, float delta_n_win_C, float t_kor, float tv_mech,
         float delta_n_win_mech_C, float n_inf_C, bool koristenjeProstora, bool koristenjeMehVentilacije)
      {
         float result = 0;

         // Point 7.4.5.1, Formula (43)
         if (mehanickaVentilacijaPrisutna)
         {
            if (tv_mech >= t_kor)
            {
               if (koristenjeMehVentilacije)
                  result = 0.1f + delta_n_win_mech_C;
               else
                  result = 0.1f;
            }
            else if (!koristenjeProstora)
               result = 0.1f;
            else
               if (koristenjeProstora && !koristenjeMehVentilacije)
                  result = 0.1f + delta_n_win_C;
               else if (koristenjeProstora)
               {
                  if (koristenjeMehVentilacije)
                     result = 0.1f + delta_n_win_mech_C;
               }
         }
         else if (koristenjeProstora)
         {
            result = 0.1f + delta_n_win_C;

            if (result + n_inf_C < 0.5)
               result = 0.5f - n_inf_C;
         }
         else
            result = 0.1f;

         if (!SharedGlobals.NumberIsValid(result))
            result = 0;
         return result;
      }

      /// <summary>
      /// Formula (44), linear in both inputs. For example, n_win = 0.5 and V = 300 give 0.34 · 0.5
      /// · 300 = 51 W/K.
      /// </summary>
      private float Izracunaj_H_Ve_win_Satni(float n_win_H, float v)
      {
         float result = 0;
         // Point 7.6.3.2, Formula (44)
         result = 0.34f * n_win_H * v;

         if (!SharedGlobals.NumberIsValid(result))
            result = 0;
         return result;
      }

      /// <summary>
      /// Formula (46). The sum of H·BrojDana is divided by 24 times the total days, since brojDana
      /// grows by a month's days once per hour. A constant 51 in every cell averages back to 51. An
      /// all-zero day count gives NaN, which becomes 0.
      /// </summary>
      private float Izracunaj_H_Ve_win_os(float[][] h_Ve_win_Satni)
      {
         float result = 0;
         float brojDana = 0;
         Mjesec mjesec;
         // Point 7.6.4, Formula (46)
         for (int indexMjeseca = 0; indexMjeseca < 12; indexMjeseca++)
         {
            // Assumes MjesecCollection index 0..11 follows the same month order as the hourly
            // arrays.
            mjesec = MjesecCollection.Instance[indexMjeseca];
            for (int sat = 0; sat < 24; sat++)
            {
               result += h_Ve_win_Satni[indexMjeseca][sat] * mjesec.BrojDana;
               brojDana += mjesec.BrojDana;
            }
         }
         result = result / brojDana;
         if (!SharedGlobals.NumberIsValid(result))
            result = 0;
         return result;
      }

      /// <summary>
      /// Formula (48). For example, H = 51 W/K, θ_int = 20 and θ_e = 0 give 51·20/1000 = 1.02. The
      /// value is positive when the inside is warmer than outside.
      /// </summary>
      private double Izracunaj_Q_Ve_win_H_Satni(float h_Ve_win_H, float theta_int_H, float theta_e)
      {
         double result = 0;
         // Point 7.7.2, Formula (48)
         result = h_Ve_win_H * (theta_int_H - theta_e) / 1000 * 1;

         if (!SharedGlobals.NumberIsValid(result))
            result = 0;
         return result;
      }

      /// <summary>
      /// Computed in float and widened to double when stored in Q_Ve_win_C_Satni. It is negative
      /// when the outdoor temperature exceeds θ_int,C.
      /// </summary>
      private float Izracunaj_Q_Ve_win_C_Satni(float h_Ve_win_C, float theta_int_C, float theta_e)
      {
         float result = 0;
         // Point 7.7.2, Formula (48)
         result = h_Ve_win_C * (theta_int_C - theta_e) / 1000 * 1;

         if (!SharedGlobals.NumberIsValid(result))
            result = 0;
         return result;
      }

      #endregion Calculation Methods
      
      #endregion Methods


      #region Validation methods

      /// <summary>
      /// Initializes error list and adds errors that this class throws.
      /// </summary>
      protected override void InitializeErrorList()
      {
         // The base list must exist before PROZ_01 is added to it.
         base.InitializeErrorList();
         
         // Registers PROZ_01, the n_inf + n_win ≥ 0.5 rule, for this object. The ?. guards only a
         // null Ventilacija; a null Zona would still throw here.
         base.ErrorList.AddError("PROZ_01", "Zbroj izmjena zraka infiltracijom i prozračivanjem mora biti veći od 0.5 [h-1], n inf + n win = max [n inf + n win; 0.5] [h-1]!", "Prozračivanje", this, CustomErrorType.Error, this.Ventilacija?.Zona.NazivZone, false);

      }

      public override void CheckObjectValidity()
      {
         // After the base validation, every error is tagged with this source and the zone's name.
         // This needs Ventilacija and Zona to be non-null.
         base.CheckObjectValidity();

         foreach (CustomError error in base.ErrorList.Lista)
         {
            error.ErrorSource = "Prozračivanje"; error.NazivZone = this.Ventilacija.Zona.NazivZone;
         }
      }

      #endregion Validation methods


      #region ERROR EVENTS

      /// <summary>
      /// Revalidates first, then raises this object's own change event, so listeners see errors
      /// that are already tagged.
      /// </summary>
      private void Prozracivanje_ErrorsListChange(object sender, EventArgs e)
      {
         this.CheckObjectValidity();
         this.OnErrorsListChanged();
      }

      #endregion ERROR EVENTS


      #region GUI Converters

      /// <summary>
      /// Drop-down converter that offers only "Da" and "Ne". Any other typed text is refused.
      /// </summary>
      internal class cmbBool : StringConverter
      {
         /// <summary>
         /// Restricts the property to the values in the list.
         /// </summary>
         public override Boolean GetStandardValuesExclusive(ITypeDescriptorContext context)
         {
            return true; //true means that only values from the list are accepted.
         }

         public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
         {
            string[] vals = { "Da", "Ne"};
            return new TypeConverter.StandardValuesCollection(vals);
         }

         public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
         {
            return true;// true means show a combobox
         }
      }

      /// <summary>
      /// Any conversion yields an empty string, so the grid shows blank text. The property can
      /// still be expanded to show its members.
      /// </summary>
      internal class GenericConverter : ExpandableObjectConverter
      {
         public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
         {
            return "";
         }
      }

      #endregion GUI Converters

   }
}
