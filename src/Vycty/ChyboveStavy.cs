/*
 * Result codes returned by Rozhodci; USPECH is declared first, so its value is 0 and
 * default(ChyboveStavy) equals USPECH.
 */
namespace Evade_jadro.Vycty
{
     public enum ChyboveStavy
     {
          USPECH,
          NaTahuBile,
          NaTahuCerne,
          KralNemrazi,
          NemraziVlastni,
          NelzeDopredu,
          NelzeDozadu,
          NelzeDoleva,
          NelzeDoprava,
          VsemiSmery1Policko,
          Stani,
          PrazdnePolicko,
          ZdrojovePolickoZablokovane,
          CilovePolickoZablokovane,
          ZmrazeneFigurky,
          KliknutiMimoDesku
     }
}
