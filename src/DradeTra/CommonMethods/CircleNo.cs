/*
 * Keeps a position that cycles through the integers startIndex to startIndex + length − 1. The
 * constructor starts it at startIndex. The CurrentPosition and Length setters clamp it into that
 * range. MoveNext steps it forward or back, wrapping at either end, and returns the new value.
 */
namespace DradeTra.CommonMethods
{
    internal class CircleNo
    {
        private int startIndex;
        private int length;
        int currentPosition;

        public int StartIndex
        {
            get { return startIndex; }
        }

        public int Length
        {
            get { return length; }
            set
            {
                length = value;
                // 現在のカレントポジションが先頭番号＋長さ－１より大きければ
                // カレントポジションにその値を指定して位置を制限する。
                if (currentPosition > startIndex + length - 1)
                {
                    // Shrinking the range pulls the position down to the new last index: with
                    // start 0, changing length from 5 to 3 moves position 4 to 2.
                    currentPosition = startIndex + length - 1;
                }
            }
        }

        public int CurrentPosition
        {
            get { return currentPosition; }
            set 
            {
                // Values above the last index are clamped as well: with start 1 and length 3, a
                // value of 7 becomes 3.
                if (value < startIndex)
                {
                    currentPosition = startIndex;
                }
                else if (value > length + (startIndex - 1))
                {
                    currentPosition = length + (startIndex -1);
                }
                else
                {
                    currentPosition = value;
                }
            }// カレントポジションを直接指定。先頭番号より小さい値が入ってきた場合は置き換える。
        }

        public CircleNo(int startIndex, int length)
        {
            this.startIndex = startIndex;
            this.length = length;
            currentPosition = startIndex;
        }

        public int MoveNext(int direction)
        {
            // カウントアップの場合
            if (direction > 0)
            { // 終端の場合
                // With start 1 and length 3, forward from 3 wraps to 1. A direction of 0 or less
                // steps backward, so backward from 1 wraps to 3.
                if (currentPosition == this.length -1 + startIndex)
                {
                    currentPosition = startIndex;
                }
                else
                {
                    currentPosition++;
                }
            }// カウントダウンの場合
            else
            {
                if (currentPosition == startIndex)
                {
                    currentPosition = length - 1 + startIndex;
                }
                else
                {
                    currentPosition--;
                }
            }
            return currentPosition;
        }
    }
}
