using System.Collections.Generic;
using Evade_jadro.Struktury;
using Evade_jadro.Tridy;
using Evade_jadro.Vycty;
using Xunit;
using static Evade_jadro.Testy.Pomoc;

namespace Evade_jadro.Testy
{
    public class HracPocitacovyTesty
    {
        private static List<SouradniceOdkudKam> Spocitej(Deska deska, ChytrostPocitacovehoHrace chytrost)
        {
            // This stays null if PoSpocitaniTahu never fires.
            List<SouradniceOdkudKam> vysledek = null;
            HracPocitacovy pocitac = new HracPocitacovy();
            pocitac.Chytrost = chytrost;
            pocitac.PoSpocitaniTahu += tahy => vysledek = tahy;
            pocitac.SpocitejTah(deska);
            return vysledek;
        }

        [Theory]
        [InlineData(ChytrostPocitacovehoHrace.Easy)]
        [InlineData(ChytrostPocitacovehoHrace.Medium)]
        [InlineData(ChytrostPocitacovehoHrace.Hard)]
        public void KazdaUrovenVyhrajeJednimTahem(ChytrostPocitacovehoHrace chytrost)
        {
            // The white king on 9 reaches row 0 through 2, 3 or 4. Every level returns all three
            // winning moves, in square order.
            Deska deska = Pozice(9, 40, 26, 30);

            Assert.Equal(new List<SouradniceOdkudKam> { Tah(9, 2), Tah(9, 3), Tah(9, 4) }, Spocitej(deska, chytrost));
        }

        [Fact]
        public void MediumZastaviVyhruSouperaJednimTahem()
        {
            // The black king on 26 threatens row 5 through 31 or 32. Freezing it from 27 is the
            // only move Medium returns.
            Deska deska = Pozice(26, 30, 27, 2, 33, 40, 0, 1);

            Assert.Equal(new List<SouradniceOdkudKam> { Tah(27, 26) }, Spocitej(deska, ChytrostPocitacovehoHrace.Medium));
        }

        [Fact]
        public void SpocitejTahNemeniDeskuAOhlasiZacatekIKonec()
        {
            Deska deska = new Deska();
            deska.NaplnHraciDesku();
            deska.ZaznamenejTah(Tah(31, 25), deska);
            // A copy, so the later comparison isn't made against the same array.
            int[] puvodni = (int[])deska.Table.Clone();
            List<string> udalosti = new List<string>();
            HracPocitacovy pocitac = new HracPocitacovy();
            pocitac.Chytrost = ChytrostPocitacovehoHrace.Hard;
            pocitac.PredPocitanimTahu += () => udalosti.Add("Pred");
            pocitac.PoSpocitaniTahu += tahy => udalosti.Add("Po " + tahy.Count);

            pocitac.SpocitejTah(deska);

            // The search leaves the values and the turn as they were: black to move after 31 to
            // 25.
            Assert.Equal(puvodni, deska.Table);
            Assert.False(deska.VratBilyHracNaTahu);
            // Each event fires once, Pred first, and the reported list isn't empty.
            Assert.Equal(2, udalosti.Count);
            Assert.Equal("Pred", udalosti[0]);
            Assert.StartsWith("Po ", udalosti[1]);
            Assert.NotEqual("Po 0", udalosti[1]);
        }
    }
}
