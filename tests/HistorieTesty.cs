using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Evade_jadro.Struktury;
using Evade_jadro.Tridy;
using Evade_jadro.Vycty;
using Xunit;
using static Evade_jadro.Testy.Pomoc;

namespace Evade_jadro.Testy
{
    /// <summary>
    /// Every test that touches the static Historie stays in this class.
    /// </summary>
    public class HistorieTesty
    {
        [Fact]
        public void HistorieVraciTahDoRedoAPrehrajeZbytek()
        {
            // Static state left by earlier tests is cleared first. xUnit runs separate test
            // classes in parallel, which is why these tests share one class.
            Historie.ResetHistorie();
            Historie.ResetRedo();
            Deska deska = new Deska();
            deska.NaplnHraciDesku();
            foreach (SouradniceOdkudKam tah in new SouradniceOdkudKam[] { Tah(31, 25), Tah(1, 7), Tah(25, 19) })
            {
                deska.ZaznamenejTah(tah, deska);
                Historie.VlozitDoHistorie(new PolozkaHistorie(tah));
            }

            // ObracenaHistorie is newest first, and VratitHistorii is oldest first.
            Assert.Equal(Tah(25, 19), Historie.ObracenaHistorie()[0].OdkudKam);
            Assert.Equal(Tah(31, 25), Historie.VratitHistorii[0].OdkudKam);

            // Undo moves the last entry to redo, and the board is rebuilt by replaying what
            // remains from the opening.
            Historie.VlozitDoRedo(Historie.PosledniPolozkaHistorie());
            Historie.SmazatLastHistorie();
            Deska znovu = new Deska();
            znovu.NaplnHraciDesku();
            foreach (PolozkaHistorie polozka in Historie.VratitHistorii)
                znovu.ZaznamenejTah(polozka.OdkudKam, znovu);

            Assert.Equal(Tah(25, 19), Historie.PosledniPolozkaRedo().OdkudKam);
            // After two replayed moves, the white pawn is back on 25 and white is to move again.
            Assert.Equal(2, znovu.Table[25]);
            Assert.Equal(0, znovu.Table[19]);
            Assert.True(znovu.VratBilyHracNaTahu);
        }

        [Fact]
        public void UlozenaHraSeNactePodleTypuHracuAKontrolaOdmitneNeplatnyTah()
        {
            List<PolozkaHistorie> tahy = new List<PolozkaHistorie> { new PolozkaHistorie(Tah(31, 25)), new PolozkaHistorie(Tah(1, 7)) };
            HracPocitacovy pocitac = new HracPocitacovy();
            pocitac.Chytrost = ChytrostPocitacovehoHrace.Hard;
            XmlSerializer serializer = new XmlSerializer(typeof(SaveGame));
            StringWriter zapis = new StringWriter();
            // White is human and black is a Hard computer. The round trip has to keep each
            // subclass and its level.
            serializer.Serialize(zapis, new SaveGame(tahy, new HracLidsky(), pocitac));

            SaveGame nactena = (SaveGame)serializer.Deserialize(new StringReader(zapis.ToString()));

            Assert.IsType<HracLidsky>(nactena.HracBily);
            Assert.Equal(ChytrostPocitacovehoHrace.Hard, Assert.IsType<HracPocitacovy>(nactena.HracCerny).Chytrost);
            Assert.Equal(Tah(31, 25), nactena.Historie[0].OdkudKam);
            Assert.Equal(Tah(1, 7), nactena.Historie[1].OdkudKam);
            Assert.True(Historie.KontrolaNacetneHistorie(nactena.Historie));

            // 25 to 13 skips a row, so the whole history is refused.
            nactena.Historie.Add(new PolozkaHistorie(Tah(25, 13)));
            Assert.False(Historie.KontrolaNacetneHistorie(nactena.Historie));
        }
    }
}
