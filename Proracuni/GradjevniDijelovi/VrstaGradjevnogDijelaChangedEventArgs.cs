/*
 * Event arguments with a single public field that passes a GradjevniDio reference to handlers.
 */
using System;

namespace Proracuni.GradjevniDijelovi
{
    public class VrstaGradjevnogDijelaChangedEventArgs : EventArgs
    {
        public GradjevniDio GradjevniDio;
    }
}
