/*
 * Shows or hides background plant animations by whether they lie near the battle camera's view.
 * Once Init supplies the camera, a coroutine checks every pauseTime seconds and toggles each
 * plant's GameObject.
 */
using System.Collections;
using UnityEngine;

namespace Game
{
	public class ArenaBackgroundPlants : MonoBehaviour
	{
		[SerializeField] private SkeletonAnimation[] skeletonAnimations = null;

		private Camera battleCamera;

		[SerializeField] private float pauseTime = 0.5f;

		public void Init(Camera battleCamera)
		{
			this.battleCamera = battleCamera;
			// Nothing is checked until Init runs, because the camera and coroutine are only set
			// here.
			StartCoroutine(PlantsUpdate());
		}

		private IEnumerator PlantsUpdate()
		{
			while (true)
			{
				yield return new WaitForSeconds(pauseTime);
				// Viewport coordinates from −1 to 2 cover the camera view plus one full view width
				// and height on every side.
				Rect cameraRect = new Rect
				{
					min = battleCamera.ViewportToWorldPoint(new Vector3(-1, -1)),
					max = battleCamera.ViewportToWorldPoint(new Vector3(2, 2))
				};

				for (int i = 0; i < skeletonAnimations.Length; i++)
				{
					SetVisiblePlant(cameraRect, skeletonAnimations[i].gameObject);
				}
			}
		}

		private void SetVisiblePlant(Rect cameraRect, GameObject gameObject)
		{
			// Compares world x and y against the rectangle with strict bounds, so a plant exactly
			// on an edge counts as outside.
			if (cameraRect.min.x < gameObject.transform.position.x &&
			    cameraRect.max.x > gameObject.transform.position.x &&
			    cameraRect.min.y < gameObject.transform.position.y &&
			    cameraRect.max.y > gameObject.transform.position.y)
			{
				// SetActive is called only when the state actually changes.
				if (!gameObject.activeSelf)
				{
					gameObject.SetActive(true);
				}
			}
			else
			{
				if (gameObject.activeSelf)
				{
					gameObject.SetActive(false);
				}
			}
		}
	}
}
