/*
 * Holds four integer positions that compare by value: == treats two regions as equal only when
 * Cursor, Left, Right and Center all match, and Equals and != both go through it. ComparisonResult
 * keeps one region for the actual outcome and one for the expected one.
 */
using Newtonsoft.Json;

namespace PointerTestResults;

internal partial class ResultCache
{
    public partial class ComparisonResult : IRecord
    {
        public class CursorRegion
        {
            public int Cursor;

            public int Left;

            public int Right;

            public int Center;

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            public override bool Equals(object obj)
            {
                return obj is CursorRegion other && other == this;
            }

            public static bool operator ==(CursorRegion b, CursorRegion c)
            {
                // The identity check comes first so that two nulls compare equal. After it, a
                // single null makes the pair unequal.
                if (ReferenceEquals(b, c))
                {
                    return true;
                }

                if (b is null || c is null)
                {
                    return false;
                }

                if (b.Cursor == c.Cursor && b.Left == c.Left && b.Right == c.Right)
                {
                    return b.Center == c.Center;
                }

                return false;
            }

            public static bool operator !=(CursorRegion b, CursorRegion c)
            {
                return !(b == c);
            }
        }
    }
}
