/*
 * Pooled marker icon that pops in when a timed super booster is activated. Create spawns it from
 * "UI DefaultPool" under a target, zeroes its position and calls Init, which sets the booster's
 * small icon at pixel-perfect size. ResetAfterSpawn hides the icon and resets its scale, so a
 * reused marker starts invisible until Show runs. Show replaces any running tween, and despawning
 * destroys it.
 */
using PathologicalGames;
using UnityEngine;


public class UI_SuperBoosterMarker : Fish2.UI.Common.Pools.UI_PoolableBehaviour
{
	public static string PrefabName = "UI.Booster.Super.Marker";

	[SerializeField]
	private UISprite icon;

	public static UI_SuperBoosterMarker Create(Transform targetTransform, UI.Model.Battle.Boosters.UI_ModelBooster model)
	{
		const string poolName = "UI DefaultPool";
		var pool = PoolManager.Pools[poolName];
		var result = pool.Spawn(PrefabName, targetTransform).GetComponent<UI_SuperBoosterMarker>();
		result.transform.localPosition = Vector3.zero;

		result.Init(model);

		return result;
	}

	protected override void Validate()
	{
		base.Validate();
	}

	protected override void ResetAfterSpawn()
	{
		base.ResetAfterSpawn();

		icon.alpha = 0;
		icon.transform.localScale = UnityEngine.Vector3.one;
	}

	protected override void ClearBeforeDespawn()
	{
		base.ClearBeforeDespawn();

		if(tween != null)
		{
			tween.destroy();
		}
	}

	AbstractGoTweenCollection tween;

	public void Show()
	{
		if(tween != null)
		{
			tween.destroy();
		}
		// The icon fades to full alpha over one second. Half a second in, a two-second punch scale
		// toward twice its size starts on top of the fade.
		tween = new GoTweenFlow()
			.insert(0,
				new GoTween(icon, 1,
					new GoTweenConfig()
						.floatProp("alpha", 1)
						.setEaseType(GoEaseType.QuadOut)))
			.insert(0.5f,
				new GoTween(icon.transform, 2,		
					new GoTweenConfig()
						.scale(Vector3.one * 2.0f)
						.setEaseType(GoEaseType.Punch)));

		tween.autoRemoveOnComplete = true;
		tween.play();
	}

	public void Init(UI.Model.Battle.Boosters.UI_ModelBooster model)
	{
		icon.spriteName = string.Format("_icon_{0}_small", model.UIData.UiIcon);
		icon.MakePixelPerfect();
	}
}
