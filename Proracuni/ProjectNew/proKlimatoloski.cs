/*
 * Exposes the climate and city data of the open project through a lazily created singleton. Its
 * one property hands out the shared logGradovi object and is tagged with a modal editor. When that
 * editor is invoked on a value whose category text matches logGradovi's, it raises a shared event
 * asking for the climate data form. Creation is blocked while DestroyingProjectFlag is set, so
 * Instance can return null during project teardown.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;

using System.ComponentModel;
using System.Drawing.Design;

using DataBase;
using Basics;

namespace Proracuni.ProjectNew
{
    //*************************************************************************
    //* 
    //* Sučelje za rad sa objektima u projektu koji su vezani za klimatološke
    //* podatke o projektu - podaci o gradu
    //* 
    //*************************************************************************
    public class proKlimatoloski
    {
        #region Privatna sučelja

        //***************************************************************
        //*
        //* Instanca
        //*
        //***************************************************************
        
        private static proKlimatoloski instance;
        
        #endregion

        #region Consturctor

        //***************************************************************
        //*
        //* Primarni konstruktor
        //*
        //***************************************************************
        
        private proKlimatoloski()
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
        /// Pristup jedinoj instanci vanjskog sučelja za rad sa klimatološkim podacima o projektu
        /// </summary>
        public static proKlimatoloski Instance
        {
            get
            {
                // A new instance is built only when none exists and the project is not being
                // destroyed. While the flag is set, the getter returns null, or the instance that
                // is still held, so callers must allow for null.
                if (instance == null && !SharedGlobals.Instance.DestroyingProjectFlag)
                {
                    instance = new proKlimatoloski();
                }

                return instance;
            }
            set
            {
                // Assigning null lets the next get build a fresh instance once
                // DestroyingProjectFlag is cleared.
                if (instance != value)
                {
                    instance = value;
                }
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Only logGradovi.Instance is cleared here; this object's own instance field stays set
        /// until the setter is used.
        /// </summary>
        public void Dispose()
        {
            // Ukidanje zamke na login objektima
            logGradovi.Instance = null;
        }

        #endregion

        #region Logički objekti u sučelju

        //***************************************************************
        //*
        //* Login objekt sa potrebnim podacima o klimatološkim
        //*   podacima projekta
        //*
        //***************************************************************
        [Category("Pregled podataka"),
         DisplayName("Podaci o gradovima"),
         Editor(typeof(FormEditor), typeof(UITypeEditor)),
         Description("Prikazuje osnovne podatke o gradovima."),
         ReadOnly(false)]
        public logGradovi logGradovi
        {
            get
            {
                // Nothing is cached here: each read returns whatever logGradovi.Instance holds at
                // that moment, so grid edits act on the same object the rest of the program sees.
                return logGradovi.Instance;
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
                // Modal style makes the property grid show an ellipsis button that calls
                // EditValue.
                return UITypeEditorEditStyle.Modal;
            }

            //***************************************************************
            //*
            //* Metoda koja određuje početno otvaranje forme editora
            //*
            //***************************************************************
            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                // Objects are matched by comparing the CategoryAttributes text with that of
                // logGradovi.Instance. A value that is not a Logika fails the cast, and a null
                // value fails on the member access.
                if (((Logika)value).CategoryAttributes.ToString() == logGradovi.Instance.CategoryAttributes.ToString())
                {
                    // Only the form identifier is raised; opening the form is left to whoever
                    // handles SharedEvents.
                    SharedEvents.OnFormEditorClick(FormeZaPrikaz.Project_FrmKlimatskiPodaci, null);
                }
                // The base call returns value unchanged, so the property keeps the same object
                // whatever the form does.
                return base.EditValue(context, provider, value);
            }
        }

        #endregion
    }
}
