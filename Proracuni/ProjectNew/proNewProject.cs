using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;

using System.ComponentModel;
using System.Drawing.Design;

using DataBase;
using Basics;

using Proracuni.Zone;

namespace Proracuni.ProjectNew
{
    //*************************************************************************
    //* 
    //* Sučelje za rad sa općim objektima u projektu
    //* 
    //*************************************************************************
    public class proNewProject
    {
        #region Privatna sučelja

        //***************************************************************
        //*
        //* Instanca
        //*
        //***************************************************************
        
        private static proNewProject instance;
        
        #endregion

        #region Consturctor

        //***************************************************************
        //*
        //* Primarni konstruktor
        //*
        //***************************************************************
        
        private proNewProject()
        {
        }

        #endregion

        #region Property

        //***************************************************************
        //*
        //* Instanca konstruktora - singelton
        //*
        //***************************************************************
        
        /// <summary>
        /// Pristup jedinoj instanci vanjskog sučelja za rad sa općim projektima
        /// </summary>
        public static proNewProject Instance
        {
            get
            {
                // Same rule as the climate interface: during project destruction the getter can
                // return null rather than recreate the object.
                if (instance == null && !SharedGlobals.Instance.DestroyingProjectFlag)
                {
                    instance = new proNewProject();
                }

                return instance;
            }
            set
            {
                if (instance != value)
                {
                    instance = value;
                }
            }
        }

        #endregion

        #region Dispose

        //***************************************************************
        //*
        //* Metoda koja ukida instance login objekata
        //*
        //***************************************************************
        
        /// <summary>
        /// Ubijanje instance objekta
        /// </summary>
        public void Dispose()
        {
            // Ukidanje zamke na event za promjenu podataka o projektu
            logNewProject.Instance.UnsubscribeEvents();
            // Events are unsubscribed before the instance is cleared; cleared the other way round,
            // the getter would return a new object and the old subscriptions would stay attached.
            logNewProject.Instance = null;

            // Ukidanje zamke na event za promjenu općih podataka
            logOpciPodaci.Instance.UnSubscribeEvents();
            // Same order as above for the general-data object: unsubscribe on the live instance,
            // then drop it.
            logOpciPodaci.Instance = null;

            // Ukidanje zamke na login objektima
            logZone.Instance = null;
            // Zones and cities are only cleared, with no unsubscribe step.
            logGradovi.Instance = null;
        }
        #endregion

        #region Provjera ispravnosti projekta

        //***************************************************************
        //*
        //* Metoda koja dohvaća podatke iz predanih projektnih datoteka
        //*
        //***************************************************************
        
        /// <summary>
        /// Metoda koja učitava osnovne podatke iz svih predanih projektnih datoteka.
        /// </summary>
        /// <returns>Vraća DataTable sa svim datotekama</returns>
        public static DataTable DohvatiProjekteZaUvoz(List<System.IO.FileInfo> listaProjekata)
        {
            // One row per project file that has at least one row in its Projekt table; files with
            // an empty table add nothing, so the row count can be lower than the file count.
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[]{
                new DataColumn("NazivProjekta"),
                new DataColumn("Grad"),
                new DataColumn("Projektant")});


            DbDataReader dr;
            string sql_search;
            DataRow row;
            foreach (System.IO.FileInfo file in listaProjekata)
            {
                // Each file replaces the shared auxiliary database, so after the loop that
                // database points at the last file in the list.
                ManageDB.AuxiliaryDB = new AccessDB(file.FullName);
                sql_search = "SELECT * FROM Projekt";
                // A missing Projekt table or unreadable file makes this call fail and stops the
                // whole import list at that file.
                dr = ManageDB.GetDataReader(sql_search, ManageDB.AuxiliaryDB);

                // Only the first row of Projekt is read; any further rows in the same file are
                // ignored.
                if (dr.Read())
                {
                    row = dt.NewRow();
                    row[0]= dr["NazivProjekta"].ToString();
                    // The Grad column holds the city id as text, not a city name.
                    row[1] = dr["IdGradovi"].ToString();
                    row[2] = dr["Projektant"].ToString();
                    dt.Rows.Add(row);
                }
                // The reader is closed only on the normal path; an exception in the row reads
                // leaves it open.
                dr.Close();

            }
            // An empty list gives an empty table that still has the three columns.
            return dt;
        }

        #endregion        

        #region Logički objekti u sučelju (Property)

        //***************************************************************
        //*
        //* Login objekt sa potrebnim podacima o projektu
        //*
        //***************************************************************
        /// <summary>
        /// Login objekt Novi projekt
        /// </summary>
        [DisplayName("Osnovni podaci o projektu"),
         Editor(typeof(FormEditor), typeof(UITypeEditor)),
         Category("Promjena podataka"),
         Description("Omogućuje promjenu osnovnih podataka o projektu."),
         ReadOnly(false)]
        public logNewProject logNewProject
        {
            get
            {
                return logNewProject.Instance;
            }
        }

        /// <summary>
        /// Login objekt za podatke o gradovima koji je omogućuje promjenu klimatoloških podataka koji se
        /// koriste diljem programa.
        /// </summary>
        [Category("Promjena podataka"),
         Editor(typeof(FormEditor), typeof(UITypeEditor)),
         DisplayName("Podaci o gradovima"),
         Description("Prikazuje osnovne podatke o gradovima."),
         ReadOnly(false)]
        public logGradovi logGradovi
        {
            get
            {
                return logGradovi.Instance;
            }
        }

        /// <summary>
        /// Shown in the same category as the other editable objects and opened through the same
        /// FormEditor.
        /// </summary>
        [Category("Promjena podataka"),
         DisplayName("Podaci o zonama"),
         Editor(typeof(FormEditor), typeof(UITypeEditor)),
         Description("Omogućuje promjenu podataka o toplinskim zonama unutar objekta."),
         ReadOnly(false)]
        public logZone logZone
        {
            get
            { 
                return logZone.Instance;
            }
        }

        /// <summary>
        /// Login objekt za promjenu općih podataka o projektu i podataka o odgovornim osobama.
        /// </summary>
        [Category("Promjena podataka"),
         Editor(typeof(FormEditor), typeof(UITypeEditor)),
         DisplayName("Opći podaci o projektu"),
         Description("Promjena općih podataka o projektu i podataka o odgovornim osobama."),
         ReadOnly(false)]
        public logOpciPodaci logOpciPodaci
        {
            get
            {
                return logOpciPodaci.Instance;
            }
        }

        #endregion
        
        #region Inner class - FormEditor

        //***************************************************************
        //*
        //* Klasa za određivanje forme editora
        //*
        //***************************************************************
        public class FormEditor : UITypeEditor
        {
            //***************************************************************
            //*
            //* Metoda koja određuje da se forma editora prikazuje u modal obliku
            //*
            //***************************************************************
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                return UITypeEditorEditStyle.Modal;
            }

            //***************************************************************
            //*
            //* Metoda koja određuje početno otvaranje forme editora
            //*
            //***************************************************************
            
            /// <summary>
            /// Prema kategoriji logičkog objekta (CategoryAttributes) određuje i pali
            /// formu koju je potrebno pokrenuti u Editor načinu.
            /// </summary>
            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                // Every check runs even after a match, so if two objects share category text, more
                // than one form is opened.
                if (((Logika)value).CategoryAttributes.ToString() == logZone.Instance.CategoryAttributes.ToString())
                {
                    // Each branch reads the shared Instance of its object, which builds it if it
                    // does not exist yet.
                    SharedEvents.OnFormEditorClick(FormeZaPrikaz.Project_FrmZone, null);
                }
                if (((Logika)value).CategoryAttributes.ToString() == logGradovi.Instance.CategoryAttributes.ToString())
                {
                    SharedEvents.OnFormEditorClick(FormeZaPrikaz.Project_FrmKlimatskiPodaci, null);
                }
                if (((Logika)value).CategoryAttributes.ToString() == logNewProject.Instance.CategoryAttributes.ToString())
                {
                    // Pali logički objekt novi projekt
                    SharedEvents.OnFormEditorClick(FormeZaPrikaz.Project_FrmNewProject, null);
                }
                if (((Logika)value).CategoryAttributes.ToString() == logOpciPodaci.Instance.CategoryAttributes.ToString())
                {
                    // Pali logički objekt opci podaci
                    SharedEvents.OnFormEditorClick(FormeZaPrikaz.Project_FrmOpciPodaci, null);
                }
                // Returns the value unchanged; changes made in the opened forms are not passed
                // back through the grid.
                return base.EditValue(context, provider, value);
            }
        }

        #endregion
    }
}
