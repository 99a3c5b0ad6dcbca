/*
 * Internal structural comparison contract that takes a caller-supplied IComparer for ordering
 * elements.
 */
using System.Collections;

namespace System.Collections.Generic
{
	internal interface IStructuralComparable
	{
		int CompareTo(object that, IComparer comparer);
	}
}
