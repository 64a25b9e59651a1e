/*
 * Event arguments with a single public bool field, RefreshVisual, for handlers to read.
 */
using System;

namespace Proracuni.GradjevniDijelovi
{
    public class VisualChangeEventArgs : EventArgs
    {
        public bool RefreshVisual;
    }
}
