/*
 * Read and change-notification contract for a keyed container of reference-type values: lookup by
 * key, listing, an emptiness check and clearing, with events that carry the container and lists of
 * affected values.
 */
using System;
using System.Collections.Generic;

namespace UI.Model.Common
{
	public interface IUI_ModelContainer<TKey, TValue> where TValue : class
	{
		event Action<IUI_ModelContainer<TKey, TValue>, IList<TValue>, IList<TValue>> OnContainerChangedEvent;

		event Action<IUI_ModelContainer<TKey, TValue>, IList<TValue>, IList<TValue>> WhenContainerChangedEvent;

		event Action<IUI_ModelContainer<TKey, TValue>, IList<TValue>> OnContainerAddEvent;

		event Action<IUI_ModelContainer<TKey, TValue>, IList<TValue>> OnContainerRemoveEvent;

		event Action<IUI_ModelContainer<TKey, TValue>> OnContainerUpdatedEvent;

		bool IsEmpty { get; }

		IList<TValue> Values { get; }

		TValue FindValue(TKey key);

		void Clear();
	}
}
