namespace Evade_jadro.Struktury
{
    /// <summary>
    /// One square of the board: X is its number 0-35, row by row (row X/6, column X%6, row 0 at the top).
    /// </summary>
    public struct Souradnice
    {
        private int x;

        public Souradnice(int X)
        {
            x = X;
        }

        public int X
        {
            get { return x; }
            set { x = value; }
        }
    }
}
