/*
 * Announcement shown with a callback typed to its MonoBehaviour, which can also despawn itself.
 */
using UnityEngine;

public interface IAnnounce<T> where T : MonoBehaviour
{
	void Show(System.Action<T> callback);
	void DespawnSelf();
}
