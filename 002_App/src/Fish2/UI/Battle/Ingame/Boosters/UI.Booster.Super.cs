/*
 * Shows super boosters, a shared countdown bar and a marker for each activated timed booster. Each
 * list update starts the countdown if it is not running and spawns a booster for each new type
 * with a positive count. The update also forwards each model's state, so activated timed boosters
 * get a marker. Boosters remove themselves through OnRemoveRequest. The container is shown only
 * while at least one booster exists. The shown and activated sets are keyed by ConsumableTypeID
 * and are not cleared on removal. As a result, a type is spawned and marked at most once while the
 * component lives.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using PathologicalGames;

using UI.Model;
using UI.Model.Battle.Boosters;

using Fish2.UI.Common;

namespace Fish2.UI.Battle.Ingame.Boosters
{
	public class UI_SuperBoosters : UnityEngine.MonoBehaviour
	{
		[SerializeField]
		private UISprite foreground;

		[SerializeField]
		private UILabel countdown;

		[SerializeField]
		private UIWidgetFormator formator;

		[SerializeField]
		private UIWidgetFormator activatedFormator;

		[SerializeField]
		private UI_DisplayedWidget displayed;

		private HashSet<uint> hashsetShown = new HashSet<uint>();

		private HashSet<uint> hashsetActivated = new HashSet<uint>();

		private List<Boosters.Elements.UI_SuperBooster> boosters = new List<Boosters.Elements.UI_SuperBooster>();

		private void Awake()
		{
			UI_Model.Battle.Boosters.OnSuperBoostersUpdate += HandleSuperBoostersUpdate;
			UI_Model.Battle.Boosters.OnBoosterStateUpdated += OnBoosterStateUpdated;
			HandleSuperBoostersUpdate(UI_Model.Battle.Boosters.SuperBoosters);
		}

		private void Start()
		{
			UpdateContainerVisibility();
		}

		private void OnDestroy()
		{
			UI_Model.Battle.Boosters.OnSuperBoostersUpdate -= HandleSuperBoostersUpdate;
			UI_Model.Battle.Boosters.OnBoosterStateUpdated -= OnBoosterStateUpdated;

			boosters.ForEach(x => x.DespawnSelf());
			boosters.Clear();

			hashsetShown.Clear();
			hashsetActivated.Clear();
		}

		/// <summary>
		/// A value of -1 means no countdown has started; Update only counts while initialSpan is
		/// positive.
		/// </summary>
		private float initialSpan = -1;
		private float currentSpan = -1;

		void Update()
		{
			if (initialSpan > 0.0f)
			{
				currentSpan -= Time.deltaTime;

				if (currentSpan < 0.0f)
				{
					// When time runs out both values drop to zero, which stops the countdown; the
					// fill and text keep their last values.
					currentSpan = initialSpan = 0.0f;
				}
				else
				{
					// * fill
					foreground.fillAmount = currentSpan / initialSpan;

					// * countdown
					if (currentSpan > 1.0f)
					{
						countdown.text = Mathf.CeilToInt(currentSpan).ToString();
					}
					else
					{
						countdown.text = currentSpan.ToString(".#");
					}
				}
			}
		}

		private void OnBoosterStateUpdated(UI_ModelBooster.eState state, UI_ModelBooster model)
		{
			// Markers are only made for boosters with a positive AllowedTime, and only once per
			// type.
			if (model.Config.AllowedTime > 0.0f)
			{
				if (model.State == UI_ModelBooster.eState.Activated)
				{
					if (!hashsetActivated.Contains(model.ConsumableTypeID))
					{
						var marker = UI_SuperBoosterMarker.Create(activatedFormator.transform, model);
						marker.Show();

						hashsetActivated.Add(model.ConsumableTypeID);
						activatedFormator.Reposition();
					}
				}
			}
		}

		void HandleSuperBoostersUpdate(IEnumerable<UI_ModelBooster> models)
		{
			bool recreated = false;
			
			foreach (var model in models)
			{
				// activate
				if (!UI_Model.Battle.IsReconnect)
				{ 
					// The countdown takes the AllowedTime of the first model seen while none is
					// running, so later models do not restart it.
					if (initialSpan <= 0.0f)
					{
						initialSpan = currentSpan = model.Config.AllowedTime;
					}

					// A booster is spawned only if none is bound to this model, its type was never
					// shown and at least one is left.
					if (!boosters.Find(x => x.Model == model)
						&& !hashsetShown.Contains(model.ConsumableTypeID)
						&& model.Count > 0)
					{
						// create booster
						var booster = Boosters.Elements.UI_SuperBooster.Create(formator.transform, model);
						booster.OnRemoveRequest += HandleBoosterRemoveRequest;
						boosters.Add(booster);
						hashsetShown.Add(model.ConsumableTypeID);
						recreated = true;
					}
				}
				else
				{
					// During a reconnect nothing is spawned, but the state is still forwarded
					// below.
					Debug.LogError("In reconnect.....");
				}

				OnBoosterStateUpdated(model.State, model);
			}

			if (recreated)
			{
				formator.Reposition();
			}

			UpdateContainerVisibility();
		}

		void HandleBoosterRemoveRequest(Boosters.Elements.UI_Booster booster)
		{
			// The handler is detached before the despawn so the pooled instance keeps no link back
			// to this list.
			booster.OnRemoveRequest -= HandleBoosterRemoveRequest;

			// despawn 
			booster.DespawnSelf();
			boosters.Remove((Boosters.Elements.UI_SuperBooster)booster);

			UpdateContainerVisibility();
		}

		void UpdateContainerVisibility()
		{
			if (boosters.Count > 0)
			{
				displayed.CurrentState = UI_DisplayedWidget.eState.Shown;
			}
			else
			{
				displayed.CurrentState = UI_DisplayedWidget.eState.Hidden;
			}
		}
	}
}
