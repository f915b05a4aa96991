/*
 * Bundles a move history and both players into one object that XmlSerializer writes under the root
 * element EvadeSaveGame; the list and player objects are held by reference, not copied.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Evade_jadro.Tridy;

namespace Evade_jadro.Struktury
{
    [XmlRoot("EvadeSaveGame")]
    public class SaveGame
    {
        private List<PolozkaHistorie> historie;
        private Hrac hracBily;
        private Hrac hracCerny;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create the object before it fills
        /// the properties.
        /// </summary>
        public SaveGame() 
        {  }

        public SaveGame(List<PolozkaHistorie> Historie, Hrac BilyHrac, Hrac CernyHrac)
        {
            historie = Historie;

            // Each branch stores the same object it was given; a null argument, or an Hrac of any
            // other subtype, leaves the field null because of the as cast.
            if (BilyHrac is HracLidsky)
                hracBily = BilyHrac as HracLidsky;
            else
                hracBily = BilyHrac as HracPocitacovy;

            if (CernyHrac is HracLidsky)
                hracCerny = CernyHrac as HracLidsky;
            else
                hracCerny = CernyHrac as HracPocitacovy; 
        }

        [XmlElement("HistorieHry", typeof(List<PolozkaHistorie>))]
        public List<PolozkaHistorie> Historie
        {
            get { return historie; }
            set { historie = value; }
        }

        [XmlElement("HracBily", typeof(Hrac))]
        public Hrac HracBily
        {
            get { return hracBily; }
            set { hracBily = value; }
        }

        [XmlElement("HracCerny", typeof(Hrac))]
        public Hrac HracCerny
        {
            get { return hracCerny; }
            set { hracCerny = value; }
        }
    }
}
