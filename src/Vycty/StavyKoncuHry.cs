/*
 * Results of Rozhodci.KontrolaKonceHry; TextyKoncuHry has text for the first three, and
 * HraPokracuje falls to its default message.
 */
namespace Evade_jadro.Vycty
{
     public enum StavyKoncuHry
     {
          VyhraBilych,
          VyhraCernych,
          Remiza,
          HraPokracuje
     }
}
