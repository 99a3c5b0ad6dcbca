/*
 * Builds one common booster element per model in the battle's common booster list. Awake
 * subscribes to list updates and builds from the current list at once. Each model is placed under
 * the predefined transform whose name equals its UiName, or under the formator when none matches.
 * The formator is repositioned only when something was added. Updates never remove elements; all
 * of them are despawned in OnDestroy.
 */
using UI.Model;
using UI.Model.Battle.Boosters;
using UnityEngine;

namespace Fish2.UI.Battle.Ingame.Boosters
{
	public class UI_CommonBoosters : MonoBehaviour
	{
		[SerializeField]
		private UIWidgetFormator formator;

		[SerializeField]
		private Transform[] predefinedPositions;


		private System.Collections.Generic.List<Boosters.Elements.UI_CommonBooster> boosters = new System.Collections.Generic.List<Boosters.Elements.UI_CommonBooster>();

		void Awake()
		{
			UI_Model.Battle.Boosters.OnCommonBoostersUpdate += HandleCommonBoostersUpdate;
			HandleCommonBoostersUpdate(UI_Model.Battle.Boosters.CommonBoosters);
		}

		private void OnDestroy()
		{
			UI_Model.Battle.Boosters.OnCommonBoostersUpdate -= HandleCommonBoostersUpdate;

			boosters.ForEach(x => x.DespawnSelf());
			boosters.Clear();
		}

		void HandleCommonBoostersUpdate(System.Collections.Generic.IEnumerable<UI_ModelBooster> models)
		{
			bool recreated = false;
			foreach (var model in models)
			{
				// Find returns null for an unknown model, and Unity treats the missing component
				// as false, so each model gets only one element.
				if (!boosters.Find(x => x.Model == model))
				{
	

					Transform boosterPosition = null;
					foreach (var pos in predefinedPositions)
					{
						if (pos.name == model.UIData.UiName)
						{
							boosterPosition = pos;
							break;
						}
					}


					// Boosters without a named slot fall back to the formator, whose Reposition
					// lays them out.
					var booster = Boosters.Elements.UI_CommonBooster.Create(boosterPosition != null ? boosterPosition : formator.transform, model);
					boosters.Add(booster);

					recreated = true;
				}
			}

			if (recreated)
			{
				formator.Reposition(); 
			}
		}
	}
}
