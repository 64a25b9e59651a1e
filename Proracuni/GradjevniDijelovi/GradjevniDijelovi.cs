using Basics;
using DataBase;

using Proracuni;

namespace Proracuni.GradjevniDijelovi
{
}
