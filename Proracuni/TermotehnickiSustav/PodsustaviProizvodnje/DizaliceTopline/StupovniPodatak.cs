/*
 * Abstract column of a table: one DefinirajucaVrijednost heading a RetkovniPodatakCollection of
 * rows. Subclasses must create the row collection in their constructor. They also supply
 * DefinirajRetkovnePodatke to add the rows and AzurirajRetkovnePodatke to compute their Iznos.
 * AzurirajVrijednosti calls the first only while there are no rows, and the second every time.
 * Dispose empties and drops the rows, and the nested converter and editor shape how a property
 * grid shows the column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Basics;
using System.Drawing.Design;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    [TypeConverter(typeof(StupovniPodatakConverter))]
    public abstract class StupovniPodatak
    {
        #region Attributes

        private double _definirajucaVrijednost;
        private RetkovniPodatakCollection _retkovniPodaci;

        #endregion

        #region Constructors

        public StupovniPodatak(double definirajucaVrijednost)
        {
            _definirajucaVrijednost = definirajucaVrijednost;
        }

        #endregion

        #region Methods

        private void SetupFields()
        {

        }

        public void Dispose(object objectToDispose)
        {
            this.UnsubscribeEvents();
            ObrisiRetke();
            objectToDispose = null;
        }

        /// <summary>
        /// Events are switched off while rows are removed from the last index down, so the indices
        /// of rows still to be removed stay valid. Events are then switched back on. Afterwards
        /// RetkovniPodaci is null, and AzurirajVrijednosti must not be called on this column again.
        /// </summary>
        private void ObrisiRetke()
        {
            if (this.RetkovniPodaci != null)
            {
                this.RetkovniPodaci.IskljuciSveDogadjaje();
                int lastIndex = this.RetkovniPodaci.Count - 1;
                for (int i = lastIndex; i >= 0; i--)
                {
                    this.RetkovniPodaci.Remove(this.RetkovniPodaci[i]);
                }
                this.RetkovniPodaci.UkljuciSveDogadjaje();
                this.RetkovniPodaci = null;
            }
        }

        private void SubscribeEvents()
        {

        }

        private void UnsubscribeEvents()
        { 
        
        }

        #endregion //Methods

        #region Properties

        [Browsable(false)]
        public RetkovniPodatakCollection RetkovniPodaci
        {
            get { return _retkovniPodaci; }
            set 
            {
                if (_retkovniPodaci!= value) 
                { 
                    _retkovniPodaci = value; 
                } 
            }
        }

        /// <summary>
        /// Browsable alias of RetkovniPodaci for the property grid: blank display name, expandable
        /// in place, and an editor whose style shows no edit button.
        /// </summary>
        [DisplayName(" ")]
        [DefaultValue("")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Editor(typeof(FormEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public RetkovniPodatakCollection StrRetkovniPodaci
        {
            get { return this.RetkovniPodaci; }
        }

        [Browsable(false)]
        [DataBase(false)]
        public double DefinirajucaVrijednost
        {
            get { return _definirajucaVrijednost; }
            set { if (_definirajucaVrijednost != value) { _definirajucaVrijednost = value; } }
        }

        #endregion



        #region Methods

        public void AzurirajVrijednosti()
        {
            // Row keys are defined once; later calls keep the existing rows and only recompute
            // their values. RetkovniPodaci must not be null here.
            if (this.RetkovniPodaci.Count == 0)
            {
                DefinirajRetkovnePodatke();
            }
            AzurirajRetkovnePodatke();
        }

        

        protected abstract void AzurirajRetkovnePodatke();


        protected abstract void DefinirajRetkovnePodatke();


        public void HandlePropertiesVisibility()
        { 
        
        }

        #endregion

        #region Classes

        public class FormEditor : UITypeEditor
        {
            /// <summary>
            /// None means the grid offers no drop-down or dialog for the rows.
            /// </summary>
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                return UITypeEditorEditStyle.None;
            }

            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                return base.EditValue(context, provider, value);
            }
        }

        internal class StupovniPodatakConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
            {
                // Blank text for the column's collapsed entry in a property grid.
                if (destType == typeof(string) && value is StupovniPodatak)
                {
                    return "";
                }
                return base.ConvertTo(context, culture, value, destType);
            }
        }

        #endregion
        #region Events

        public event EventHandler ProracunChanged;

        private void OnProracunChanged()
        {
            // ProracunChanged is raised only with listeners, global events on and the application
            // not loading.
            if (this.ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                this.ProracunChanged(this, null);
            }
        }


        #endregion //Events
    }
}
