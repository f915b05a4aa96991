using Evade_jadro.Struktury;
using Evade_jadro.Tridy;

namespace Evade_jadro.Testy
{
    /// <summary>
    /// Builds boards and moves for the tests.
    /// </summary>
    public static class Pomoc
    {
        /// <summary>
        /// An otherwise empty board, white to move, from pairs of square and value.
        /// </summary>
        public static Deska Pozice(params int[] polickaAHodnoty)
        {
            Deska deska = new Deska();
            for (int i = 0; i < polickaAHodnoty.Length; i += 2)
                deska.Table[polickaAHodnoty[i]] = polickaAHodnoty[i + 1];
            return deska;
        }

        public static SouradniceOdkudKam Tah(int odkud, int kam)
        {
            return new SouradniceOdkudKam(new Souradnice(odkud), new Souradnice(kam));
        }
    }
}
