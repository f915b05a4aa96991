/*
 * Keeps a move history and a redo list in two static lists shared by the whole process, so every
 * caller reads and changes the same state. Items are added and removed only at the end, so each
 * list works as a stack. KontrolaNacetneHistorie replays a given list on its own fresh Deska and
 * leaves both lists untouched.
 */
using System.Collections.Generic;
using Evade_jadro.Struktury;
using Evade_jadro.Vycty;

namespace Evade_jadro.Tridy
{
    /// <summary>
    /// Zajistuje praci s historii a obsahuje metody pro manipulaci s historii
    /// </summary>
    public static class Historie
    {
        private static List<PolozkaHistorie> History = new List<PolozkaHistorie>();
        private static List<PolozkaHistorie> ReDo = new List<PolozkaHistorie>();

        public static void VlozitDoHistorie(PolozkaHistorie zapis)
        {
            History.Add(zapis);
        }

        public static void VlozitDoRedo(PolozkaHistorie redo_polozka)
        {
            ReDo.Add(redo_polozka);
        }

        /// <summary>
        /// RemoveAt(Count - 1) throws ArgumentOutOfRangeException on an empty list, and so do both
        /// Posledni methods.
        /// </summary>
        public static void SmazatLastHistorie()
        {
            History.RemoveAt(History.Count - 1);
        }

        public static void SmazatLastRedo()
        {
            ReDo.RemoveAt(ReDo.Count - 1);
        }

        public static void ResetHistorie()
        {
            History.Clear();
        }

        public static void ResetRedo()
        {
            ReDo.Clear();
        }

        /// <summary>
        /// The shared list is reversed in place, copied and reversed back, so it keeps its order
        /// and the caller gets a separate newest-first copy.
        /// </summary>
        public static List<PolozkaHistorie> ObracenaHistorie()
        {
            History.Reverse();
            List<PolozkaHistorie> obracena = new List<PolozkaHistorie>(History);
            History.Reverse();

            return obracena;
        }

        /// <summary>
        /// Returns the live list, not a copy, so a caller's edits change the shared history.
        /// </summary>
        public static List<PolozkaHistorie> VratitHistorii
        {
            get { return History; }
        }

        public static List<PolozkaHistorie> VratitRedo
        {
            get { return ReDo; }
        }
        public static PolozkaHistorie PosledniPolozkaHistorie()
        {
            return History[History.Count - 1];
        }

        public static PolozkaHistorie PosledniPolozkaRedo()
        {
            return ReDo[ReDo.Count - 1];
        }

        /// <summary>
        /// Keeps the caller's list itself, so later edits through either reference affect both.
        /// </summary>
        public static void NacistHistorii(List<PolozkaHistorie> HistorieZeSouboru)
        {
            History = HistorieZeSouboru;
        }

        public static void SkopirovatHistoriiDoRedo()
        {
            // The clear empties the old redo list object, which anyone holding it from VratitRedo
            // still sees; ReDo then points to a fresh copy.
            Historie.ResetRedo();
            Historie.ReDo = new List<PolozkaHistorie>(Historie.History);
        }

        public static bool KontrolaNacetneHistorie(List<PolozkaHistorie> HistorieZeSouboru)
        {
            Deska KontrolniJadro = new Deska();
            // Starting at USPECH makes an empty list pass; each move must pass HraniBarvou, then
            // ZkontrolujTah, before ZaznamenejTah applies it, and the first failure returns false.
            ChyboveStavy Kontrola = ChyboveStavy.USPECH;

            KontrolniJadro.NaplnHraciDesku();

            foreach (PolozkaHistorie Polozka in HistorieZeSouboru)
            {
                Kontrola = Rozhodci.HraniBarvou(Polozka.OdkudKam.Odkud, KontrolniJadro);
                if (Kontrola == ChyboveStavy.USPECH)
                    Kontrola = Rozhodci.ZkontrolujTah(Polozka.OdkudKam, KontrolniJadro);
                if (Kontrola == ChyboveStavy.USPECH)
                    KontrolniJadro.ZaznamenejTah(Polozka.OdkudKam, KontrolniJadro);
                else
                    return false;
            }

            if (Kontrola == ChyboveStavy.USPECH)
              return true;
            else
                return false;
        }
    }
}
