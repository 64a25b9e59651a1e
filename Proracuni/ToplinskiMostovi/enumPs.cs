/*
 * Members are numbered explicitly from 1, so default(enumPs), which is 0, names no member.
 */
using Basics;
using DataBase;
using Proracuni.Zone;
using Proracuni.GradjevniDijelovi;


namespace Proracuni.ToplinskiMostovi
{
    public enum enumPs { PsE = 1, PsOI = 2, PsI = 3 }
}
