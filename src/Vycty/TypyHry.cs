/*
 * Four game types, PocitacPocitac, HracHrac, HracPocitac and PocitacHrac, numbered 0 to 3 in
 * order.
 */
namespace Evade_jadro.Vycty
{
     public enum TypyHry
     {
         PocitacPocitac,
         HracHrac,
         HracPocitac,
         PocitacHrac
     }
}
