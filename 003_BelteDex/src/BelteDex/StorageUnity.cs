/*
 * Implements IStorage on PlayerPrefs; each Add flushes with PlayerPrefs.Save at once, and Dispose
 * has nothing to release.
 */
using UnityEngine;

namespace BelteDex {
	public class StorageUnity : IStorage {
		public string Get(string key, string defaultValue) {
			return PlayerPrefs.GetString(key, defaultValue);
		}

		public void Add(string key, string value) {
			PlayerPrefs.SetString(key, value);
			PlayerPrefs.Save();
		}

		public void Remove(string key) {
			if (PlayerPrefs.HasKey(key))
				PlayerPrefs.DeleteKey(key);
		}

		public void Dispose() {
		}
	}
}
