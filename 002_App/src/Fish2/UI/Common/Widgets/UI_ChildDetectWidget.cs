/*
 * Each frame checks whether the target has any active child. Only when that answer changes does it
 * show one object group and hide the other.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Fish2.UI.Common.Widgets {
	public class UI_ChildDetectWidget : MonoBehaviour {
		[SerializeField] private GameObject target;
		[SerializeField] private List<GameObject> haveChildObjects;
		[SerializeField] private List<GameObject> notHaveChildObjects;

		/// <summary>
		/// Null until the first Update, so the first check always applies the groups.
		/// </summary>
		private bool? isHaveChild;

		private void Awake() {
		
		}

		private void Update() {
			bool currentIsHaveChild = false;
			for (int i = 0; i < target.transform.childCount; i++) {
				// activeSelf reads the child's own flag, so a child counts even under an inactive
				// parent.
				if (target.transform.GetChild(i).gameObject.activeSelf) {
					currentIsHaveChild = true;
					break;
				}
			}

			UpdateState(currentIsHaveChild);
		}

		private void UpdateState(bool newState) {
			if (!isHaveChild.HasValue || isHaveChild.Value != newState) {
				isHaveChild = newState;

				if (newState) {
					haveChildObjects.ForEach(x => x.gameObject.SetActive(true));
					notHaveChildObjects.ForEach(x => x.gameObject.SetActive(false));
				} else {
					haveChildObjects.ForEach(x => x.gameObject.SetActive(false));
					notHaveChildObjects.ForEach(x => x.gameObject.SetActive(true));
				}
			}
		}
	}
}
