/*
 * Checks moves against the codes in Deska.Table, a 36-cell array indexed only by the X of each
 * Souradnice, in rows of six. HraniBarvou tests whose piece sits at the source, ZkontrolujTah
 * applies the movement rules and KontrolaKonceHry decides whether the game has ended. Each check
 * returns the first matching ChyboveStavy, so the order of the tests fixes which error is
 * reported.
 */
using Evade_jadro.Struktury;
using Evade_jadro.Vycty;

namespace Evade_jadro.Tridy
{
     /// <summary>
     /// Rozhodci kotroluje dane tahy
     /// </summary>
     public static class Rozhodci
     {
         /// <summary>
         /// When VratBilyHracNaTahu is true, source codes 30 or 1 give NaTahuBile; when false,
         /// codes 40 or 2 give NaTahuCerne; every other code, 0 included, passes.
         /// </summary>
         public static ChyboveStavy HraniBarvou(Souradnice souradnice, Deska Table)
         {
             if ((Table.VratBilyHracNaTahu) && (Table.Table[souradnice.X] == 30 || Table.Table[souradnice.X] == 1))
                 return ChyboveStavy.NaTahuBile;
             else
             {
                 if ((!Table.VratBilyHracNaTahu) && (Table.Table[souradnice.X] == 40 || Table.Table[souradnice.X] == 2))
                     return ChyboveStavy.NaTahuCerne;
                 else
                     return ChyboveStavy.USPECH;
             }
         }

        public static ChyboveStavy ZkontrolujTah(SouradniceOdkudKam odkudKam, Deska Table)
        {
            // Kam.X minus Odkud.X; with rows of six, 1 and -1 stay in the row, 6 and -6 change the
            // row, and 5, 7, -5, -7 are diagonal, so 8 to 15 gives 7.
            int Vzdalenost = odkudKam.Kam.X - odkudKam.Odkud.X;

            // Codes 3, 32 and 41 count as blocked here, for both source and target, and in
            // ZablokovaneFigurky.
            if (Table.Table[odkudKam.Odkud.X] == 41 || Table.Table[odkudKam.Odkud.X] == 32 || Table.Table[odkudKam.Odkud.X] == 3)
                return ChyboveStavy.ZdrojovePolickoZablokovane;


            if (Table.Table[odkudKam.Kam.X] == 41 || Table.Table[odkudKam.Kam.X] == 32 || Table.Table[odkudKam.Kam.X] == 3)
                return ChyboveStavy.CilovePolickoZablokovane;

            if (Table.Table[odkudKam.Odkud.X] == 0)
                return ChyboveStavy.PrazdnePolicko;

            // Sources 130 or 30 may not land on 2, 40 or 1, nor sources 140 or 40 on 2, 30 or 1;
            // both report KralNemrazi.
            if (Table.Table[odkudKam.Odkud.X] == 130 || Table.Table[odkudKam.Odkud.X] == 30)
            {
                if (Table.Table[odkudKam.Kam.X] == 2 || Table.Table[odkudKam.Kam.X] == 40 || Table.Table[odkudKam.Kam.X] == 1)
                return ChyboveStavy.KralNemrazi;
            }

            if (Table.Table[odkudKam.Odkud.X] == 140 || Table.Table[odkudKam.Odkud.X] == 40)
            {
                if (Table.Table[odkudKam.Kam.X] == 2 || Table.Table[odkudKam.Kam.X] == 30 || Table.Table[odkudKam.Kam.X] == 1)
                    return ChyboveStavy.KralNemrazi;
            }

            // These four tests pair the side on move with source and target codes and report
            // NemraziVlastni; a pair already caught by the KralNemrazi tests never gets here.
            if (Table.VratBilyHracNaTahu && (Table.Table[odkudKam.Odkud.X] == 140 || Table.Table[odkudKam.Odkud.X] == 40) && (Table.Table[odkudKam.Kam.X] == 2 || Table.Table[odkudKam.Kam.X] == 40))
                return ChyboveStavy.NemraziVlastni;

            if (Table.VratBilyHracNaTahu && (Table.Table[odkudKam.Odkud.X] == 102 || Table.Table[odkudKam.Odkud.X] == 2) && (Table.Table[odkudKam.Kam.X] == 2 || Table.Table[odkudKam.Kam.X] == 40))
                return ChyboveStavy.NemraziVlastni;

            if (!Table.VratBilyHracNaTahu && (Table.Table[odkudKam.Odkud.X] == 130 || Table.Table[odkudKam.Odkud.X] == 30) && (Table.Table[odkudKam.Kam.X] == 1 || Table.Table[odkudKam.Kam.X] == 30))
                return ChyboveStavy.NemraziVlastni;

            if (!Table.VratBilyHracNaTahu && (Table.Table[odkudKam.Odkud.X] == 101 || Table.Table[odkudKam.Odkud.X] == 1) && (Table.Table[odkudKam.Kam.X] == 1 || Table.Table[odkudKam.Kam.X] == 30))
                return ChyboveStavy.NemraziVlastni;

            // Odkud.X plus Vzdalenost equals Kam.X, so these tests catch a target below 0 or above
            // 35.
            if ((odkudKam.Odkud.X < 5) && ((odkudKam.Odkud.X + Vzdalenost) < 0))
                return ChyboveStavy.NelzeDopredu;

            if ((odkudKam.Odkud.X > 30) && ((odkudKam.Odkud.X + Vzdalenost) > 35))
                return ChyboveStavy.NelzeDozadu;

            // The column is X % 6; from column 0 the steps -1, -7 and 5 would wrap into column 5,
            // so 12 with -1 gives 11 and is refused; column 5 is the mirror case.
            if ((odkudKam.Odkud.X % 6 == 0) && ((Vzdalenost == -1) || (Vzdalenost == -7) || (Vzdalenost == 5)))
                return ChyboveStavy.NelzeDoleva;

            if ((odkudKam.Odkud.X % 6 == 5) && ((Vzdalenost == 1) || (Vzdalenost == 7) || (Vzdalenost == -5)))
                return ChyboveStavy.NelzeDoprava;

            // Any other distance, such as 2 or 12, is a longer jump and gives VsemiSmery1Policko.
            if (Vzdalenost != 6 && Vzdalenost != -6 && Vzdalenost != 1 && Vzdalenost != -1 && Vzdalenost != -7 && Vzdalenost != -5 && Vzdalenost != 5 && Vzdalenost != 7)
                return ChyboveStavy.VsemiSmery1Policko;

            return ChyboveStavy.USPECH;
        }

        public static ChyboveStavy ZablokovaneFigurky(Souradnice souradnice, Deska Table)
        {
            if (Table.Table[souradnice.X] == 3 || Table.Table[souradnice.X] == 32 || Table.Table[souradnice.X] == 41)
                return ChyboveStavy.ZmrazeneFigurky;
            else
                return ChyboveStavy.USPECH;

        }

        /// <summary>
        /// Order matters: no 30 or 40 anywhere gives Remiza, then an empty move list gives
        /// VyhraCernych for generovaniVsechTahuHrace and VyhraBilych for
        /// generovaniVsechTahuProtihrace, and only then a 40 in cells 0 to 5 or a 30 in cells 30 to
        /// 35 decides.
        /// </summary>
        public static StavyKoncuHry KontrolaKonceHry(Deska Table)
        {
            int pocetFigurekCelkem = 0;

            // Counts the free kings over all 36 squares.
            for (int i = 0; i < 36; i++)
            {
                if (Table.Table[i] == 30 || Table.Table[i] == 40)
                    pocetFigurekCelkem += 1;
            }

            if (pocetFigurekCelkem == 0)
                return StavyKoncuHry.Remiza;

            if (Table.generovaniVsechTahuHrace().Count == 0)
                return StavyKoncuHry.VyhraCernych;


            if (Table.generovaniVsechTahuProtihrace().Count == 0)
                return StavyKoncuHry.VyhraBilych;


            for (int i = 0; i < 6; i++)
            {
                if (Table.Table[i] == 40)
                    return StavyKoncuHry.VyhraBilych;
            }
            for (int i = 30; i < 36; i++)
            {
                if (Table.Table[i] == 30)
                    return StavyKoncuHry.VyhraCernych;
            }



            return StavyKoncuHry.HraPokracuje;
        }
    }
}
