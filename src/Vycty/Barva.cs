/*
 * Two colours with fixed values, Bila 0 and Cerna 1, so default(Barva) is Bila.
 */
namespace Evade_jadro.Vycty
{
     public enum Barva
     {
          Bila = 0,
          Cerna = 1     
     }
}
