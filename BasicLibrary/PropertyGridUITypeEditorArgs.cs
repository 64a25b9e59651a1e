/*
 * Plain holder that pairs an object shown in a property grid with a string tag; the parameterless
 * constructor leaves both null until they are set through the properties.
 */
using System;
using Basics;

namespace BasicLibrary
{
    public class PropertyGridUITypeEditorArgs
    {
        private object _gridObject;
        private string _tag;

        public PropertyGridUITypeEditorArgs()
        {
        }

        public PropertyGridUITypeEditorArgs(object GridObject, String Tag)

        {
            this.GridObject = GridObject;
            this.Tag = Tag;
        }

        public object GridObject
        {
            get { return _gridObject; }
            set { _gridObject = value; }
        }

        public String Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
    }
}
