/*
 * Holds the start position and length of a key.
 */
namespace DorreRex
{
    /// <summary>
    /// 索引情報(開始位置と長さ)
    /// </summary>
    public class KeyPositionLength
    {
        public int Position;
        public int Length;
        public KeyPositionLength(int nPosition, int nLength)
        {
            Position = nPosition;
            Length = nLength;
        }
        public override string ToString()
        {
            // Formats as "(Position, Length)", for example "(12, 8)".
            return string.Format("({0}, {1})", Position, Length);
        }
    }
}
