/*
 * Pairs a source and target coordinate for one move and serializes them as the Odkud and Kam
 * elements.
 */
using System;
using System.Xml.Serialization;
using Evade_jadro.Vycty;

namespace Evade_jadro.Struktury
{
     public struct SouradniceOdkudKam
     {
         private Souradnice odkud;
         private Souradnice kam;

         public SouradniceOdkudKam(Souradnice souradniceOdkud, Souradnice souradniceKam)
         {
              // Only X is compared, so a move with equal X values is rejected; the property
              // setters and default(SouradniceOdkudKam) bypass this check.
              if (souradniceOdkud.X == souradniceKam.X)
              {
                  throw new ArgumentException("Nulovy pohyb");
              }

              odkud = souradniceOdkud;
              kam = souradniceKam;
         }

         [XmlElement("Odkud", typeof(Souradnice))]
         public Souradnice Odkud
         {
             get { return odkud; }
             set { odkud = value; }
         }

         [XmlElement("Kam", typeof(Souradnice))]
         public Souradnice Kam
         {
             get { return kam; }
             set { kam = value; }
         }
    }
}
