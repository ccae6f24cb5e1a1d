/*
 * Holds an immutable integer rectangle as four readonly edges, set once by the constructor.
 */
namespace C1.Win.Interop
{
    /// <summary>
    /// An integer rectangle given by its four edges.
    /// </summary>
    public struct Rect
    {
        public static readonly Rect Empty = new Rect(0, 0, 0, 0);

        public readonly int Left;
        public readonly int Bottom;
        public readonly int Right;
        public readonly int Top;

        /// <summary>
        /// Parameters come in left, bottom, right, top order, the order
        /// ImageConsolidationOffsetsRec reads them; ToString prints them as left, top, right,
        /// bottom.
        /// </summary>
        public Rect(int left, int bottom, int right, int top)
        {
            Left = left;
            Bottom = bottom;
            Right = right;
            Top = top;
        }

        public override string ToString()
        {
            return string.Format("Left = {0}, Top = {1}, Right = {2}, Bottom = {3}", Left, Top, Right, Bottom);
        }
    }
}
