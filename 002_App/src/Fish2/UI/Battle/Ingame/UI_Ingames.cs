/*
 * Keeps one pooled player plate per visible blob, keyed by blob ID, driven by the arena view's
 * visibility event. AttachWithArenaView must run first because it creates the dictionary and
 * subscribes. A visible blob gets a plate if it has none; a hidden blob's plate is despawned and
 * removed. OnDestroy unsubscribes only if a view was attached.
 */
using UnityEngine;
using App.Game.Arena.View;

namespace Fish2.UI.Battle.Ingame
{
	public class UI_Ingames: MonoBehaviour	
	{
		private App.Game.Arena.ArenaView arenaView;
		private System.Collections.Generic.Dictionary<int, UI_IngamePlayer> dict;

		public void AttachWithArenaView(App.Game.Arena.ArenaView view)
		{
			arenaView = view;
			dict = new System.Collections.Generic.Dictionary<int, UI_IngamePlayer>(20);
			RegisterEvents();
		}
		
		#region events
		
		private void RegisterEvents()
		{
			arenaView.onBlobVisibleStateChanged += this.HandleBlobVisibleStateChanged;
		}

		private void UnRegisterEvents()
		{
			arenaView.onBlobVisibleStateChanged -= this.HandleBlobVisibleStateChanged;
		}

		private void HandleBlobVisibleStateChanged(App.Game.Arena.View.BlobView view, bool isVisible)
		{
			if (isVisible)
			{
				// A repeated visible event for the same ID is ignored, so each ID has at most one
				// plate.
				if(!dict.ContainsKey(view.ID))
				{
					dict.Add(view.ID, UI_IngamePlayer.Create(transform, view));
				}
			}
			else
			{
				// A hidden event for an unknown ID does nothing.
				if(dict.ContainsKey(view.ID))
				{
					dict[view.ID].DespawnSelf();
					dict.Remove(view.ID);
				}
			}
		}
		#endregion
		
		private void OnDestroy()
		{
			if (arenaView != null)
			{
				UnRegisterEvents ();
				arenaView = null;
			}
		}
	}
}
