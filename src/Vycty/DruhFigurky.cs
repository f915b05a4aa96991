/*
 * Three piece kinds, Kral, Pesec and Prazdna, numbered 0 to 2 in that order.
 */
namespace Evade_jadro.Vycty
{
    public enum DruhFigurky
    {
        Kral,
        Pesec,
        Prazdna
    }
}
