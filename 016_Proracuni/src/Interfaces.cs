namespace Proracuni
{
}
