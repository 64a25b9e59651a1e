/*
 * Event-argument classes carry data to event handlers, and a singleton manager steps forward and
 * backward through an ordered list of forms. The shared Instance starts with no list, so
 * ChildForms must be assigned before Next or Previous is called. Navigation stops at both ends
 * instead of wrapping.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Basics
{
    public class ChangeInfoEventArgs: EventArgs
    {
        public string InfoMessage { get; set; }
        public DialogIcons Icon { get; set; }

        public ChangeInfoEventArgs(string infoMessage, DialogIcons icon)
        {
            this.InfoMessage = infoMessage;
            Icon = icon;
        }
    }

    public class ExpandPropertyGridEvenArgs:EventArgs
    {
        public string catGroup;

        public ExpandPropertyGridEvenArgs()
        {

        }

    }

    public class GeneralObjectChangedEventArgs : EventArgs
    {
        public object o;

        public GeneralObjectChangedEventArgs()
        {

        }
    }

    public class FormEditorEventArgs : EventArgs
    {
        public FormeZaPrikaz forma;
        public object obj;

        public FormEditorEventArgs()
        {

        }
    }

    public class FormGroupManager
    {
        /// <summary>
        /// Created once when the type is initialized; instances built with the list constructor are
        /// separate and do not share this list.
        /// </summary>
        static readonly FormGroupManager instance = new FormGroupManager();
        List<Form> _chilForms;


        private FormGroupManager()
        {
        }

        public static FormGroupManager Instance
        {
            get
            {
                return instance;
            }
        }

        public List<Form> ChildForms
        {
            get { return _chilForms; }
            set { _chilForms = value; }
        }

        public FormGroupManager(List<Form> childForms)
        {
            ChildForms = childForms;
        }

        #region Navigation methods

        public Form Next(Form form)
        {
            // For a form not in a non-empty list, IndexOf gives -1, so the first form is returned.
            int indx = ChildForms.IndexOf(form);
            if (indx == ChildForms.Count - 1)
                return ChildForms[indx];
            return ChildForms[indx + 1];
        }

        public Form Previous(Form form)
        {
            int indx = ChildForms.IndexOf(form);
            // At the first form, that same form is returned rather than the last.
            if (indx == 0)
                return ChildForms[indx];

            return ChildForms[indx - 1];

        }


        public Form Finished(Form form)
        {
            return null;
        }
        #endregion
    }
}
