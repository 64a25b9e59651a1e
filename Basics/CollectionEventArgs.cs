/*
 * Carries the affected item of an add or remove event.
 */
using System;

namespace Basics
{
    public class CollectionEventArgs:EventArgs
    {
        public object o;
        public CollectionEventArgs()
        {
        }
    }
}
