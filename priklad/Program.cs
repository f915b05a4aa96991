using System;
using System.IO;
using System.Xml.Serialization;
using Evade_jadro.Pomocnici;
using Evade_jadro.Struktury;
using Evade_jadro.Tridy;
using Evade_jadro.Vycty;

namespace Evade_priklad
{
    /// <summary>
    /// Plays one game through the core on the console:
    /// dotnet run --project priklad -- [TypyHry] [ChytrostPocitacovehoHrace] [file]
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Enum.Parse throws on an unknown name. The parsed value is turned back into its name
            // so the StartsWith and EndsWith checks below see the exact enum spelling. With no
            // argument, both sides are computers.
            string typ = args.Length > 0 ? Enum.Parse<TypyHry>(args[0]).ToString() : TypyHry.PocitacPocitac.ToString();
            ChytrostPocitacovehoHrace chytrost = args.Length > 1 ? Enum.Parse<ChytrostPocitacovehoHrace>(args[1]) : ChytrostPocitacovehoHrace.Medium;
            string soubor = args.Length > 2 ? args[2] : "hra.xml";

            // The first word of TypyHry is white (Gold), the second black (Silver).
            Hrac bily = NovyHrac(typ.StartsWith("Pocitac"), chytrost);
            Hrac cerny = NovyHrac(typ.EndsWith("Pocitac"), chytrost);
            Deska deska = new Deska();
            deska.NaplnHraciDesku();
            // Historie is static and outlives one game, so both stacks are cleared before anything
            // is loaded or played.
            Historie.ResetHistorie();
            Historie.ResetRedo();
            XmlSerializer serializer = new XmlSerializer(typeof(SaveGame));

            if (File.Exists(soubor))
            {
                SaveGame hra;
                using (StreamReader cteni = new StreamReader(soubor))
                    hra = (SaveGame)serializer.Deserialize(cteni);

                // A refused history leaves the opening board and the command-line players in
                // place.
                if (Historie.KontrolaNacetneHistorie(hra.Historie))
                {
                    Historie.NacistHistorii(hra.Historie);
                    // Replaying in saved order from the opening rebuilds the position, including
                    // whose turn it is.
                    foreach (PolozkaHistorie polozka in hra.Historie)
                        deska.ZaznamenejTah(polozka.OdkudKam, deska);
                    // The saved player types and levels replace the ones from the command line.
                    bily = hra.HracBily;
                    cerny = hra.HracCerny;
                }
                else
                    Console.WriteLine("The file " + soubor + " is refused; a new game starts.");
            }

            SouradniceOdkudKam spocitanyTah = new SouradniceOdkudKam();
            // This must come after loading, because bily and cerny may have been replaced by the
            // loaded players. Handlers on the discarded ones would never run.
            foreach (Hrac hrac in new Hrac[] { bily, cerny })
            {
                HracPocitacovy pocitac = hrac as HracPocitacovy;
                if (pocitac == null)
                    continue;
                pocitac.PredPocitanimTahu += () => Console.WriteLine("The computer (" + pocitac.Chytrost + ") is thinking...");
                // Only the first move of the computed list is kept. The loop reads it right after
                // SpocitejTah returns.
                pocitac.PoSpocitaniTahu += tahy => spocitanyTah = tahy[0];
            }

            while (true)
            {
                Vypis(deska);
                StavyKoncuHry stav = Rozhodci.KontrolaKonceHry(deska);
                if (stav != StavyKoncuHry.HraPokracuje)
                {
                    Console.WriteLine(TextyKoncuHry.HlaskaKonceHry(stav));
                    return;
                }

                Hrac naTahu = deska.VratBilyHracNaTahu ? bily : cerny;
                Console.WriteLine((deska.VratBilyHracNaTahu ? "Gold" : "Silver") + " to move.");
                SouradniceOdkudKam tah;
                if (naTahu is HracPocitacovy)
                {
                    ((HracPocitacovy)naTahu).SpocitejTah(deska);
                    // If PoSpocitaniTahu has not fired during SpocitejTah, this still holds the
                    // previous computer move.
                    tah = spocitanyTah;
                }
                else if (!NactiTah(deska, out tah))
                    return;

                Console.WriteLine("Move: " + tah.Odkud.X + " " + tah.Kam.X);
                deska.ZaznamenejTah(tah, deska);
                Historie.VlozitDoHistorie(new PolozkaHistorie(tah));
                // The file is overwritten after every move, so running again with the same file
                // resumes this game.
                using (StreamWriter zapis = new StreamWriter(soubor))
                    serializer.Serialize(zapis, new SaveGame(Historie.VratitHistorii, bily, cerny));
            }
        }

        private static Hrac NovyHrac(bool pocitacovy, ChytrostPocitacovehoHrace chytrost)
        {
            if (!pocitacovy)
                return new HracLidsky();
            HracPocitacovy pocitac = new HracPocitacovy();
            pocitac.Chytrost = chytrost;
            return pocitac;
        }

        /// <summary>
        /// Six rows of square values; each row starts with the number of its first square.
        /// </summary>
        private static void Vypis(Deska deska)
        {
            // The board is 6 by 6, indexed row by row: row 2, column 3 is square 15.
            for (int radek = 0; radek < 6; radek++)
            {
                // The label is the first square of the row, e.g. 12 for row 2.
                string text = (radek * 6).ToString().PadLeft(2) + " |";
                for (int sloupec = 0; sloupec < 6; sloupec++)
                    text += deska.Table[radek * 6 + sloupec].ToString().PadLeft(4);
                Console.WriteLine(text);
            }
        }

        /// <summary>
        /// Reads "odkud kam" until the referee accepts it; false when the input ends.
        /// </summary>
        private static bool NactiTah(Deska deska, out SouradniceOdkudKam tah)
        {
            // The out value has to be set before the early return at the end of input.
            tah = new SouradniceOdkudKam();
            while (true)
            {
                Console.Write("odkud kam: ");
                string radek = Console.ReadLine();
                if (radek == null)
                    return false;

                // Repeated spaces are tolerated. Anything other than two numbers from 0 to 35
                // keeps KliknutiMimoDesku.
                string[] casti = radek.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                int odkud, kam;
                ChyboveStavy chyba = ChyboveStavy.KliknutiMimoDesku;
                if (casti.Length == 2 && int.TryParse(casti[0], out odkud) && int.TryParse(casti[1], out kam) && odkud >= 0 && odkud < 36 && kam >= 0 && kam < 36)
                {
                    // The checks run in order and stop at the first failure: colour, then a frozen
                    // source, then the move itself.
                    chyba = Rozhodci.HraniBarvou(new Souradnice(odkud), deska);
                    if (chyba == ChyboveStavy.USPECH)
                        chyba = Rozhodci.ZablokovaneFigurky(new Souradnice(odkud), deska);
                    if (chyba == ChyboveStavy.USPECH)
                    {
                        // The constructor throws ArgumentException when source and target are the
                        // same square, which is reported as Stani.
                        try
                        {
                            tah = new SouradniceOdkudKam(new Souradnice(odkud), new Souradnice(kam));
                            chyba = Rozhodci.ZkontrolujTah(tah, deska);
                        }
                        catch (ArgumentException)
                        {
                            chyba = ChyboveStavy.Stani;
                        }
                    }
                }

                if (chyba == ChyboveStavy.USPECH)
                    return true;
                // The enum name is the whole error message, and the prompt is shown again.
                Console.WriteLine(chyba);
            }
        }
    }
}
