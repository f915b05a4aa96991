using System;
using Evade_jadro.Pomocnici;
using Evade_jadro.Struktury;
using Evade_jadro.Tridy;
using Evade_jadro.Vycty;
using Xunit;
using static Evade_jadro.Testy.Pomoc;

namespace Evade_jadro.Testy
{
    public class RozhodciTesty
    {
        /// <summary>
        /// 12 to 11 and 17 to 18 are adjacent indices across a row break, so they count as leaving
        /// the left or right edge.
        /// </summary>
        [Theory]
        [InlineData(20, 26, ChyboveStavy.ZdrojovePolickoZablokovane)]
        [InlineData(21, 20, ChyboveStavy.CilovePolickoZablokovane)]
        [InlineData(26, 27, ChyboveStavy.PrazdnePolicko)]
        [InlineData(21, 22, ChyboveStavy.KralNemrazi)]
        [InlineData(15, 21, ChyboveStavy.NemraziVlastni)]
        [InlineData(21, 33, ChyboveStavy.VsemiSmery1Policko)]
        [InlineData(12, 11, ChyboveStavy.NelzeDoleva)]
        [InlineData(17, 18, ChyboveStavy.NelzeDoprava)]
        [InlineData(15, 9, ChyboveStavy.USPECH)]
        public void ZkontrolujTahVraciPrvniPorusenePravidlo(int odkud, int kam, ChyboveStavy ocekavany)
        {
            // White is to move. 20 is a frozen pair, 12 and 17 sit on the left and right edges, 22
            // and 9 are black pawns, and 3 and 4 are black kings.
            Deska deska = Pozice(20, 3, 21, 40, 15, 2, 22, 1, 9, 1, 12, 2, 17, 2, 3, 30, 4, 30, 32, 40);

            Assert.Equal(ocekavany, Rozhodci.ZkontrolujTah(Tah(odkud, kam), deska));
        }

        [Fact]
        public void BarvaAZmrazeniZdrojeSeKontrolujiZvlast()
        {
            Deska deska = Pozice(15, 2, 9, 1, 20, 3);
            // White is to move, so the black pawn on 9 is refused with NaTahuBile.
            Assert.Equal(ChyboveStavy.NaTahuBile, Rozhodci.HraniBarvou(new Souradnice(9), deska));
            Assert.Equal(ChyboveStavy.USPECH, Rozhodci.HraniBarvou(new Souradnice(15), deska));

            deska.ZaznamenejTah(Tah(15, 14), deska);
            Assert.Equal(ChyboveStavy.NaTahuCerne, Rozhodci.HraniBarvou(new Souradnice(14), deska));

            // Regardless of colour, a frozen pair can't be the source.
            Assert.Equal(ChyboveStavy.ZmrazeneFigurky, Rozhodci.ZablokovaneFigurky(new Souradnice(20), deska));
            Assert.Equal(ChyboveStavy.USPECH, Rozhodci.ZablokovaneFigurky(new Souradnice(14), deska));
            // The same source and target throws in the constructor.
            Assert.Throws<ArgumentException>(() => Tah(14, 14));
        }

        /// <summary>
        /// Pairs of square and value. 32 is a black king with a white pawn, and 41 is a white king
        /// with a black pawn. A white king on row 0 or a black king on row 5 wins. In the third
        /// case both black kings are frozen while the white king is free. In the draw case each
        /// side's only king is frozen.
        /// </summary>
        [Theory]
        [InlineData(new int[] { 2, 40, 20, 30 }, StavyKoncuHry.VyhraBilych)]
        [InlineData(new int[] { 33, 30, 20, 40 }, StavyKoncuHry.VyhraCernych)]
        [InlineData(new int[] { 8, 40, 14, 32, 20, 32 }, StavyKoncuHry.VyhraBilych)]
        [InlineData(new int[] { 35, 30, 8, 32, 14, 41, 20, 41 }, StavyKoncuHry.VyhraCernych)]
        [InlineData(new int[] { 14, 32, 20, 41, 9, 1, 26, 2 }, StavyKoncuHry.Remiza)]
        [InlineData(new int[] { 8, 30, 20, 40 }, StavyKoncuHry.HraPokracuje)]
        public void KontrolaKonceHryPoznaKazdyKonec(int[] pozice, StavyKoncuHry ocekavany)
        {
            Assert.Equal(ocekavany, Rozhodci.KontrolaKonceHry(Pozice(pozice)));
        }

        [Theory]
        [InlineData(StavyKoncuHry.VyhraBilych, "Game Over - Gold won")]
        [InlineData(StavyKoncuHry.VyhraCernych, "Game Over - Silver won")]
        [InlineData(StavyKoncuHry.Remiza, "Game Over - Draw")]
        [InlineData(StavyKoncuHry.HraPokracuje, "For this game end HraPokracuje there is no text")]
        public void HlaskaKonceHryMaTextProKazdyStav(StavyKoncuHry stav, string text)
        {
            // HraPokracuje has no real message, so its text only names the state.
            Assert.Equal(text, TextyKoncuHry.HlaskaKonceHry(stav));
        }
    }
}
