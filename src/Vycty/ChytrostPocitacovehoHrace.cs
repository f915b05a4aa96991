/*
 * Three difficulty values, Easy, Medium and Hard, numbered 0 to 2 in that order.
 */
namespace Evade_jadro.Vycty
{
    public enum ChytrostPocitacovehoHrace
    {
        Easy,
        Medium,
        Hard
    }
}
