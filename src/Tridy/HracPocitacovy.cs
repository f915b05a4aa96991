using Evade_jadro.Vycty;

namespace Evade_jadro.Tridy
{
    /// <summary>
    /// The computer player; its level is saved with the game.
    /// </summary>
    public class HracPocitacovy : Hrac
    {
        private ChytrostPocitacovehoHrace chytrost;

        public HracPocitacovy()
        {  }

        public ChytrostPocitacovehoHrace Chytrost
        {
            get { return chytrost; }
            set { chytrost = value; }
        }
    }
}
