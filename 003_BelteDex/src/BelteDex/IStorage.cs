/*
 * Disposable string key-value store with a defaulted get, plus add and remove.
 */
using System;

namespace BelteDex {
	public interface IStorage : IDisposable {
		string Get(string key, string defaultValue);
		void Add(string key, string value);
		void Remove(string key);
	}
}
