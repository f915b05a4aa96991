using System.Collections.Generic;
using Evade_jadro.Struktury;
using Evade_jadro.Vycty;

namespace Evade_jadro.Tridy
{
    /// <summary>
    /// The computer player; its level is saved with the game, its events are not.
    /// </summary>
    public class HracPocitacovy : Hrac
    {
        /// <summary>
        /// Rating of a won game before the number of moves that it takes is subtracted.
        /// </summary>
        private const int Vyhra = 1000;

        private ChytrostPocitacovehoHrace chytrost;

        public event Delegaty.PredPocitanimTahu PredPocitanimTahu;
        public event Delegaty.PoSpocitaniTahu PoSpocitaniTahu;

        public ChytrostPocitacovehoHrace Chytrost
        {
            get { return chytrost; }
            set { chytrost = value; }
        }

        /// <summary>
        /// Rates each move of the side on move on copies of the board, looking one (Easy), two (Medium)
        /// or three (Hard) moves ahead, and hands the moves that share the best rating to PoSpocitaniTahu.
        /// </summary>
        public void SpocitejTah(Deska Table)
        {
            if (PredPocitanimTahu != null)
                PredPocitanimTahu();

            bool bily = Table.VratBilyHracNaTahu;
            List<SouradniceOdkudKam> tahy = bily ? Table.generovaniVsechTahuHrace() : Table.generovaniVsechTahuProtihrace();
            List<SouradniceOdkudKam> nejlepsi = new List<SouradniceOdkudKam>();
            int nejlepsiHodnoceni = int.MinValue;

            foreach (SouradniceOdkudKam tah in tahy)
            {
                Deska kopie = new Deska(Table);
                kopie.ZaznamenejTah(tah, kopie);
                // Easy (0), Medium (1) and Hard (2) look that many moves past their own.
                int hodnoceni = Ohodnot(kopie, bily, 1, (int)chytrost);

                if (hodnoceni > nejlepsiHodnoceni)
                {
                    nejlepsiHodnoceni = hodnoceni;
                    nejlepsi.Clear();
                }
                if (hodnoceni == nejlepsiHodnoceni)
                    nejlepsi.Add(tah);
            }

            if (PoSpocitaniTahu != null)
                PoSpocitaniTahu(nejlepsi);
        }

        /// <summary>
        /// Rates the position for the side bily, after hloubka moves, with zbyva moves still to look at.
        /// </summary>
        private int Ohodnot(Deska Table, bool bily, int hloubka, int zbyva)
        {
            StavyKoncuHry stav = Rozhodci.KontrolaKonceHry(Table);
            if (stav == StavyKoncuHry.Remiza)
                return 0;
            if (stav != StavyKoncuHry.HraPokracuje)
                return (stav == StavyKoncuHry.VyhraBilych) == bily ? Vyhra - hloubka : hloubka - Vyhra;

            if (zbyva == 0)
            {
                // How far the free kings have come toward their goal rows, white's less black's.
                int postup = 0;
                for (int i = 0; i < 36; i++)
                {
                    if (Table.Table[i] == 40)
                        postup += 5 - i / 6;
                    if (Table.Table[i] == 30)
                        postup -= i / 6;
                }
                return bily ? postup : -postup;
            }

            bool naTahuBily = Table.VratBilyHracNaTahu;
            List<SouradniceOdkudKam> tahy = naTahuBily ? Table.generovaniVsechTahuHrace() : Table.generovaniVsechTahuProtihrace();
            int nejlepsi = naTahuBily == bily ? int.MinValue : int.MaxValue;

            foreach (SouradniceOdkudKam tah in tahy)
            {
                Deska kopie = new Deska(Table);
                kopie.ZaznamenejTah(tah, kopie);
                int hodnoceni = Ohodnot(kopie, bily, hloubka + 1, zbyva - 1);

                if (naTahuBily == bily && hodnoceni > nejlepsi)
                    nejlepsi = hodnoceni;
                if (naTahuBily != bily && hodnoceni < nejlepsi)
                    nejlepsi = hodnoceni;
            }

            return nejlepsi;
        }
    }
}
