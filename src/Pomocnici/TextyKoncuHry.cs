using Evade_jadro.Vycty;

namespace Evade_jadro.Pomocnici
{
    /// <summary>
    /// Translations for various end cases message.
    /// </summary>
    public static class TextyKoncuHry
    {
        /// <summary>
        /// Metoda ktera pro stav konce hry vybere text hlasky.
        /// </summary>
        /// <param name="konecny_stav">Stav konce hry, stav, ktery udava konec hry.</param>
        /// <returns>Text hlasky konce hry.</returns>
        public static string HlaskaKonceHry(StavyKoncuHry konecny_stav)
        {
            // Turns an end state into its message text; white is shown as Gold and black as
            // Silver.
            string hlaska_konce = string.Empty;
            switch (konecny_stav)
            {
                case StavyKoncuHry.VyhraBilych:
                    hlaska_konce = "Game Over - Gold won";
                    break;

                case StavyKoncuHry.VyhraCernych:
                    hlaska_konce = "Game Over - Silver won";
                    break;

                case StavyKoncuHry.Remiza:
                    hlaska_konce = "Game Over - Draw";
                    break;

                // HraPokracuje and any undefined value end up here, and the message includes the
                // enum name.
                default:
                    hlaska_konce = "For this game end " + konecny_stav + " there is no text";
                    break;
            }

            return hlaska_konce;
        }
    }
}
