/*
 * Compares DragNDropTest items by Name and Completion, ignoring case under the invariant culture,
 * so hashed collections treat case variants as one item.
 */
using System;
using System.Collections.Generic;

namespace WelroLia
{
    internal class DragNDropTestComparer : EqualityComparer<DragNDropTest>
    {
        public override bool Equals(DragNDropTest obj1, DragNDropTest obj2)
        {
            if (obj1 == null || obj2 == null)
            {
                return false;
            }
            // Both fields must match: "Alpha"/"Done" equals "ALPHA"/"done", but not
            // "Alpha"/"Open".
            if (obj1.Name.Equals(obj2.Name, StringComparison.InvariantCultureIgnoreCase) &&
                    obj1.Completion.Equals(obj2.Completion, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode(DragNDropTest obj)
        {
            // XOR of the two case-insensitive hashes gives items that Equals accepts the same hash
            // code.
            return (StringComparer.InvariantCultureIgnoreCase.GetHashCode(obj.Name)) ^ (StringComparer.InvariantCultureIgnoreCase.GetHashCode(obj.Completion));
        }
    }
}
