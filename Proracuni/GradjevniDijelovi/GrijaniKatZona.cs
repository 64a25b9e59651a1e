/*
 * Declares an internal delegate type, MyDelegate, taking no arguments and returning nothing.
 */
using System.ComponentModel;//
using System.Data.Common;//
using System.Diagnostics;//
using DataBase;//

using Proracuni;
using System.Drawing.Design;
using Basics;

namespace Proracuni.GradjevniDijelovi
{
    internal delegate void MyDelegate();
}
