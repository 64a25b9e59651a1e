namespace Proracuni.Zone
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using Basics;

    public class proZone
    {
        /// <summary>
        /// Property-grid editor for logZone that opens the modal zone data form.
        /// </summary>
        public class FormEditor : UITypeEditor
        {
            /// <summary>
            /// Returns the editing style used by EditValue method.
            /// </summary>
            /// <param name="context">An ITypeDescriptorContext that can be used to gain additional context information.</param>
            /// <returns>A UITypeEditorEditStyle value that indicates the style of editor used by the EditValue method. 
            /// If the UITypeEditor does not support this method, then GetEditStyle will return None.</returns>
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                return UITypeEditorEditStyle.Modal;
            }

            /// <summary>
            /// Edits the specified object's value using the editor style indicated by the GetEditStyle method.
            /// </summary>
            /// <param name="context">An ITypeDescriptorContext that can be used to gain additional context information.</param>
            /// <param name="provider">A service provider object through which editing services may be obtained.</param>
            /// <param name="value">An instance of the value being edited.</param>
            /// <returns>The new value of the object. If the value of the object hasn't changed, this should return the same object it was passed.</returns>
            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                // Matches the edited object by comparing the text of its category attributes with
                // those of the logZone singleton; any other object opens no form.
                if (((Logika)value).CategoryAttributes.ToString() == logZone.Instance.CategoryAttributes.ToString())
                {
                    SharedEvents.OnFormEditorClick(FormeZaPrikaz.Project_FrmZone, null);
                }

                // The base editor returns the value unchanged, so all the editing happens in the
                // form raised by the event.
                return base.EditValue(context, provider, value);
            }
        }

        /// <summary>
        /// Singleton used only as a property-grid source; the private constructor prevents other
        /// instances.
        /// </summary>
        private proZone()
        {
        }

        private static readonly proZone instance = new proZone();

        public static proZone Instance
        {
            get
            {
                return instance;
            }
        }

        [Editor(typeof(FormEditor), typeof(UITypeEditor))]
        [Category("Promjena podataka")]
        [ReadOnly(false)]
        [DisplayName("Podaci o zonama")]
        [Description("Omogućuje promjenu podataka o toplinskim zonama unutar objekta.")]
        public logZone logZone
        {
            get
            {
                return logZone.Instance;
            }
        }


    }
}
