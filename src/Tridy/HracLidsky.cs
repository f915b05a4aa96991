namespace Evade_jadro.Tridy
{
    /// <summary>
    /// A human player: its moves come from the caller.
    /// </summary>
    public class HracLidsky : Hrac
    {
    }
}
