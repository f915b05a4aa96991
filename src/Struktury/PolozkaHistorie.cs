namespace Evade_jadro.Struktury
{
    /// <summary>
    /// One entry of the move history; the parameterless constructor lets XmlSerializer create it.
    /// </summary>
    public class PolozkaHistorie
    {
        private SouradniceOdkudKam odkudKam;

        public PolozkaHistorie()
        {  }

        public PolozkaHistorie(SouradniceOdkudKam OdkudKam)
        {
            odkudKam = OdkudKam;
        }

        public SouradniceOdkudKam OdkudKam
        {
            get { return odkudKam; }
            set { odkudKam = value; }
        }
    }
}
