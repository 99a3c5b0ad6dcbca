using AppModel;
using UnityEngine;

namespace App.Game.Arena.View
{
	/// <summary>
	/// HUD button of the blob's active ability: shows its icon, greys out while it can't be used,
	/// and fills a progress sprite with the seconds left while it runs and while it cools down.
	/// InputArea takes the pointer events that InputControllerAbstract hooks up.
	/// </summary>
	public class AbilityButtonView : MonoBehaviour
	{
		[SerializeField] private GameObject inputArea = null;
		[SerializeField] private UISprite icon = null;
		[SerializeField] private UISprite progress = null;
		[SerializeField] private UILabel timer = null;

		public GameObject InputArea { get { return inputArea != null ? inputArea : gameObject; } }
		public bool IsActivationButton { get; private set; }
		public bool IsInteractable { get; private set; }

		/// <summary>
		/// Hidden until Init: a blob without an active ability shows no button.
		/// </summary>
		public void ResetState()
		{
			IsActivationButton = false;
			OnInteractable(false);
			Show(0f, 0f);
			gameObject.SetActive(false);
		}

		public void Init(string iconName, bool isActivationButton)
		{
			IsActivationButton = isActivationButton;
			if (icon != null) icon.spriteName = iconName;
			gameObject.SetActive(true);
		}

		/// <summary>
		/// Nothing to show yet: the model greys the button (OnInteractable) and times the run and the
		/// cooldown from the extra's times (OnDurationStart, OnCooldownStart).
		/// </summary>
		public void OnStart(ActiveExtra extra)
		{
		}

		public void OnRemove()
		{
			Show(0f, 0f);
		}

		public void OnInteractable(bool interactable)
		{
			IsInteractable = interactable;
			if (icon != null) icon.alpha = interactable ? 1f : 0.5f;
		}

		public void OnDurationStart(float time)
		{
			Show(1f, time);
		}

		/// <summary>
		/// progress runs from 0 up to 1 over the duration, so the sprite empties as it runs.
		/// </summary>
		public void OnDurationUpdate(float progress, float time)
		{
			Show(1f - progress, time);
		}

		public void OnCooldownStart(float time)
		{
			Show(1f, time);
		}

		/// <summary>
		/// progress is the fraction left, from 1 down to 0 over the cooldown, so the sprite empties as it ends.
		/// </summary>
		public void OnCooldownUpdate(float progress, float time)
		{
			Show(progress, time);
		}

		public void OnCooldownFinish()
		{
			Show(0f, 0f);
		}

		private void Show(float fill, float time)
		{
			if (progress != null) progress.fillAmount = fill;
			if (timer != null) timer.text = fill > 0f && time > 0f ? Mathf.CeilToInt(time).ToString() : string.Empty;
		}
	}
}
