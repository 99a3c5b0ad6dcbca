/*
 * Internal structural equality contract in which both equality and hashing take a caller-supplied
 * IEqualityComparer.
 */
using System.Collections;

namespace System.Collections.Generic
{
	internal interface IStructuralEquatable
	{
		bool Equals(object that, IEqualityComparer comparer);

		int GetHashCode(IEqualityComparer comparer);
	}
}
