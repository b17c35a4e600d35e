/*
 * Decides whether two drag-and-drop test entries match by comparing their name and completion
 * text, ignoring case under the invariant culture. A null on either side counts as unequal, even
 * when both are null.
 */
using System;
using System.Collections.Generic;
using WelroLia;

namespace DragNDropComparers;

internal class DragNDropTestComparer : EqualityComparer<DragNDropTest>
{
	public override bool Equals(DragNDropTest obj1, DragNDropTest obj2)
	{
		if (obj1 == null || obj2 == null)
		{
			return false;
		}
		if (obj1.Name.Equals(obj2.Name, StringComparison.InvariantCultureIgnoreCase) && obj1.Completion.Equals(obj2.Completion, StringComparison.InvariantCultureIgnoreCase))
		{
			return true;
		}
		return false;
	}

	public override int GetHashCode(DragNDropTest obj)
	{
		return obj.Name.GetHashCode() ^ obj.Completion.GetHashCode();
	}
}
