/*
 * Three-member enum ordered Slaba, Srednja, Jaka, with implicit values 0 to 2.
 */
using Basics;
using DataBase;

namespace Proracuni.SustaviRasvjete
{
    public enum KolicinaDnevneSvjetlostiEnum { Slaba, Srednja, Jaka };
}
