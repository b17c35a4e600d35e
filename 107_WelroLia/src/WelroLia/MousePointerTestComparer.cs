/*
 * Holds mouse pointer test records (a name and a click count) and event data that pairs actual and
 * expected arrays with a result flag, and compares records as equal when their names match
 * case-insensitively under invariant culture and their click counts match.
 */
using System;
using System.Collections.Generic;

namespace WelroLia
{
    class MousePointerTestEventArgs
    {
        public MousePointerTestEventArgs()
        {
            Result = false;
        }

        public bool Result;
        public MousePointerTest[] Actual;
        public MousePointerTest[] Expected;
    }

    class MousePointerTest
    {
        public MousePointerTest()
        {
            Click = 0;
        }

        public string Name;
        public int Click;
    }

    class MousePointerTestComparer : EqualityComparer<MousePointerTest>
    {
        public override bool Equals(MousePointerTest obj1, MousePointerTest obj2)
        {
            // Two null records also count as unequal here.
            if (obj1 == null || obj2 == null)
            {
                return false;
            }

            if (obj1.Name.Equals(obj2.Name, StringComparison.InvariantCultureIgnoreCase)
                && obj1.Click.Equals(obj2.Click))
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode(MousePointerTest obj)
        {
            // Hashing the name with the same case-insensitive comparer gives names that differ
            // only in case the same hash.
            return StringComparer.InvariantCultureIgnoreCase.GetHashCode(obj.Name) ^ obj.Click;
        }
    }
}
