namespace Fish2.UI.Lobby.FishAnimator
{
	/// <summary>
	/// Inspector entry of UI_FishAnimatorItem: the Spine animation played for an event type.
	/// </summary>
	[System.Serializable]
	public class UI_FishAnimatorEvent
	{
		public eFishAnimatorEventType Type;
		public UI_FishAnimatorEventSpineAnimation Animation;
	}
}
