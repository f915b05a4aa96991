using System.Collections.Generic;
using Evade_jadro.Struktury;
using Evade_jadro.Tridy;
using Xunit;
using static Evade_jadro.Testy.Pomoc;

namespace Evade_jadro.Testy
{
    public class DeskaTesty
    {
        [Fact]
        public void OtevreniMaFigurkyNaKrajnichRadachAKazdaStranaSestnactTahu()
        {
            Deska deska = new Deska();
            deska.NaplnHraciDesku();

            // Black pawns (1) and kings (30) fill row 0, white pawns (2) and kings (40) fill row
            // 5, and white moves first.
            Assert.Equal(new int[] { 1, 1, 30, 30, 1, 1 }, deska.Table[0..6]);
            Assert.Equal(new int[24], deska.Table[6..30]);
            Assert.Equal(new int[] { 2, 2, 40, 40, 2, 2 }, deska.Table[30..36]);
            Assert.True(deska.VratBilyHracNaTahu);
            // Corner pawns have 2 forward moves and the other four pieces 3 each, so 2 + 2 + 4 × 3
            // = 16. Sideways steps are blocked by own pieces.
            Assert.Equal(16, deska.generovaniVsechTahuHrace().Count);
            Assert.Equal(16, deska.generovaniVsechTahuProtihrace().Count);
        }

        [Fact]
        public void TahPresouvaFigurkuZmraziDvojiciAStridaStrany()
        {
            // The pawn on 14 is selected (102) and steps without its mark.
            Deska deska = Pozice(14, 102, 8, 30, 20, 1, 26, 2);

            deska.ZaznamenejTah(Tah(14, 15), deska);
            Assert.Equal(0, deska.Table[14]);
            Assert.Equal(2, deska.Table[15]);
            Assert.False(deska.VratBilyHracNaTahu);

            // A black pawn (1) stepping onto a white pawn (2) leaves the frozen pair as their sum,
            // 3.
            deska.ZaznamenejTah(Tah(20, 26), deska);
            Assert.Equal(3, deska.Table[26]);
            Assert.True(deska.VratBilyHracNaTahu);

            // A white pawn stepping onto the black king gives 30 + 2 = 32.
            deska.ZaznamenejTah(Tah(15, 8), deska);
            Assert.Equal(32, deska.Table[8]);
        }

        [Fact]
        public void SeznamTahuNezmraziVlastniANeopustiDesku()
        {
            // Black to move: the white pawn on 15 still may not step onto the white king on 21.
            Deska deska = Pozice(15, 2, 21, 40, 27, 2);
            deska.ZaznamenejTah(Tah(27, 28), deska);
            List<SouradniceOdkudKam> bile = deska.generovaniVsechTahuHrace();
            Assert.DoesNotContain(Tah(15, 21), bile);
            Assert.Contains(Tah(15, 9), bile);

            // Corner and edge pieces: three moves each, none off the board or wrapped round.
            Deska rohy = Pozice(0, 40, 5, 2, 30, 1, 35, 30);
            // Lists are ordered by source square, then by target square. 5 to 6 would wrap onto
            // the next row and is absent.
            Assert.Equal(new List<SouradniceOdkudKam> { Tah(0, 1), Tah(0, 6), Tah(0, 7), Tah(5, 4), Tah(5, 10), Tah(5, 11) }, rohy.generovaniVsechTahuHrace());
            Assert.Equal(new List<SouradniceOdkudKam> { Tah(30, 24), Tah(30, 25), Tah(30, 31), Tah(35, 28), Tah(35, 29), Tah(35, 34) }, rohy.generovaniVsechTahuProtihrace());
        }
    }
}
