/*
 * Declares two delegate types: one taking a list of SouradniceOdkudKam moves, and one taking no
 * arguments.
 */
using System.Collections.Generic;
using Evade_jadro.Struktury;

namespace Evade_jadro.Vycty
{
    public static class Delegaty
    {
        public delegate void PoSpocitaniTahu(List<SouradniceOdkudKam> OdkudKam);

        public delegate void PredPocitanimTahu();
    }
}
