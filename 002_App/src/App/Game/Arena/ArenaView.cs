using System;
using System.Collections.Generic;
using App.Game.Arena.Model;
using App.Game.Arena.View;
using UnityEngine;
using Object = UnityEngine.Object;

namespace App.Game.Arena
{
	/// <summary>
	/// View side of one arena: the scene's background (camera, wave line) and HUD, every entity
	/// view the factory hands out (frame updates, and back to the pool once removed), the effect
	/// tasks, and the blobs' visibility for the name tags. Scene parts missing from the loaded
	/// scene come from the Resources prefab App/Game/Arena/Arena.
	/// </summary>
	public class ArenaView : IFrameUpdater, IDisposable
	{
		private const string PREFAB_PATH = "App/Game/Arena/Arena";

		private readonly List<IEntityView> views = new List<IEntityView>(256);
		private readonly HashSet<IEntityView> viewsSet = new HashSet<IEntityView>();
		private readonly HashSet<BlobView> blobsVisible = new HashSet<BlobView>();
		private ArenaBackgroundView background;
		private GameObject spawned;

		public event Action<BlobView, bool> onBlobVisibleStateChanged = (view, isVisible) => { };

		public ArenaUIView UI { get; private set; }
		public ArenaCamera Camera { get { return background.Camera; } }
		public FXLineView AbilityWaveLine { get { return background.WaveLine; } }
		public List<ITask> Tasks { get; private set; }

		public string Statistic
		{
			get { return string.Format("\nViews {0} Blobs visible {1} Tasks {2}", views.Count, blobsVisible.Count, Tasks != null ? Tasks.Count : 0); }
		}

		IEntityView IFrameUpdater.Add
		{
			set
			{
				if (value != null && viewsSet.Add(value)) views.Add(value);
			}
		}

		public void Init(ArenaModel model)
		{
			Tasks = new List<ITask>(32);
			background = Object.FindObjectOfType<ArenaBackgroundView>();
			UI = Object.FindObjectOfType<ArenaUIView>();
			if (background == null || UI == null)
			{
				spawned = Object.Instantiate(Resources.Load<GameObject>(PREFAB_PATH));
				spawned.name = "Arena";
				Object.DontDestroyOnLoad(spawned); // it would go with the loading scene, the active one; Dispose destroys it
				if (background == null) background = spawned.GetComponentInChildren<ArenaBackgroundView>(true);
				if (UI == null) UI = spawned.GetComponentInChildren<ArenaUIView>(true);
			}
			background.Configurate(model.Config);
			UI.Ingames.AttachWithArenaView(this);
		}

		public void ClientEnter()
		{
			UI.gameObject.SetActive(true);
		}

		/// <summary>
		/// The factory is disposed before this runs, and its pool with the views, so the views are
		/// only let go here; the name tags are told that every blob is gone.
		/// </summary>
		public void ClientLeave()
		{
			foreach (var blob in blobsVisible) onBlobVisibleStateChanged(blob, false);
			blobsVisible.Clear();
			foreach (var view in views)
			{
				var entityView = view as EntityViewAbstract;
				if (entityView != null) entityView.ClientArenaLeave();
			}
			views.Clear();
			viewsSet.Clear();
			foreach (var task in Tasks) task.Dispose();
			Tasks.Clear();
		}

		public void Dispose()
		{
			if (spawned != null) Object.Destroy(spawned);
			spawned = null;
			views.Clear();
			viewsSet.Clear();
			blobsVisible.Clear();
			background = null;
			UI = null;
		}

		/// <summary>
		/// Removed views go back to the pool; views being removed with a delay still get updates so
		/// they can finish their effect. A finished task is replaced by its successor.
		/// </summary>
		public void FrameUpdate(float serverTime, float clientTime, float deltaTime)
		{
			background.FrameUpdate(deltaTime);

			for (int i = views.Count - 1; i >= 0; i--)
			{
				var view = views[i];
				var blob = view as BlobView;
				if (view.State == EntityViewState.Remove)
				{
					views.RemoveAt(i);
					viewsSet.Remove(view);
					if (blob != null) VisibleUpdate(blob, false);
					Factory.RemoveView(view);
					continue;
				}
				if (view.IsFrameUpdate && (view.State == EntityViewState.Active || view.State == EntityViewState.RemoveDelayed))
				{
					view.FrameUpdate(serverTime, clientTime, deltaTime);
				}
				if (blob != null) VisibleUpdate(blob, blob.Active && blob.IsVisible != false);
			}

			for (int i = Tasks.Count - 1; i >= 0; i--)
			{
				var task = Tasks[i];
				if (!task.IsComplete)
				{
					task.FrameUpdate(deltaTime);
				}
				else if (task.Finish())
				{
					if (task.Next != null) Tasks[i] = task.Next;
					else Tasks.RemoveAt(i);
				}
			}
		}

		private void VisibleUpdate(BlobView blob, bool isVisible)
		{
			if (isVisible ? blobsVisible.Add(blob) : blobsVisible.Remove(blob))
			{
				onBlobVisibleStateChanged(blob, isVisible);
			}
		}
	}
}
