/*
 * Event data carrying a previous and a new value, both typed as object.
 */
using System;
using Basics;

public class GradjevniDioChangedEventArgs:EventArgs
{
    public object StariGradjevniDio;

    public object NoviGradjevniDio;

    public GradjevniDioChangedEventArgs()
        : base()
    {
    }
}
