using App.Game.Arena.Animation;
using UnityEngine;

namespace App.Game.Arena.View
{
	/// <summary>
	/// Extra with no look of its own: only the base's attack animation for the blob's active
	/// ability.
	/// </summary>
	public class BlobExtraDefaultView : BlobExtraViewAbstract
	{
	}

	/// <summary>
	/// Shows an effect view from the factory on the blob while the extra runs; Stop lets it end.
	/// </summary>
	public class BlobExtraFXView : BlobExtraViewAbstract
	{
		private readonly string fxId;
		private IEntityView fx;

		public BlobExtraFXView(string fxId)
		{
			this.fxId = fxId;
		}

		protected override void Init(uint id, BlobView view, params object[] param)
		{
			base.Init(id, view, param);
			fx = Factory.CreateLocalView(fxId, view.Transform, true, string.Empty);
		}

		protected override void Clear()
		{
			if (fx != null) fx.ArenaRemove();
			fx = null;
			base.Clear();
		}
	}

	/// <summary>
	/// Plays the blob's animations faster while the extra runs.
	/// </summary>
	public class BlobExtraSpeedView : BlobExtraViewAbstract
	{
		private const float SPEED = 2f;
		private IAnimation animation;

		protected override void Init(uint id, BlobView view, params object[] param)
		{
			base.Init(id, view, param);
			animation = view.Animation;
			if (animation != null) animation.Speed = SPEED;
		}

		protected override void Clear()
		{
			if (animation != null) animation.Speed = 1f;
			animation = null;
			base.Clear();
		}
	}

	/// <summary>
	/// Shows the blob half transparent while it can't be eaten.
	/// </summary>
	public class BlobExtraInvulnerabilityView : BlobExtraViewAbstract
	{
		private SpineBaseAnimation animation;

		protected override void Init(uint id, BlobView view, params object[] param)
		{
			base.Init(id, view, param);
			animation = view.Animation as SpineBaseAnimation;
			if (animation != null) animation.Color = new Color(1f, 1f, 1f, 0.5f);
		}

		protected override void Clear()
		{
			if (animation != null) animation.Color = Color.white;
			animation = null;
			base.Clear();
		}
	}

	public sealed class BlobExtraHedgehogView : BlobExtraFXView { public BlobExtraHedgehogView() : base("FXHedgehog") { } }
	public sealed class BlobExtraLaserBubbleView : BlobExtraFXView { public BlobExtraLaserBubbleView() : base("FXLaserBubble") { } }
	public sealed class BlobExtraKineticBubbleView : BlobExtraFXView { public BlobExtraKineticBubbleView() : base("FXKineticBubble") { } }
	public sealed class BlobExtraAcceleratorView : BlobExtraSpeedView { }
	public sealed class BlobExtraBonusSpeedBoostView : BlobExtraSpeedView { }
	public sealed class BlobExtraPermanentAccelerationView : BlobExtraSpeedView { }
	public sealed class BlobExtraJerkView : BlobExtraSpeedView { }
	public sealed class BlobExtraBonusScoreBoostView : BlobExtraDefaultView { }
	public sealed class BlobExtraTeleportVortexView : BlobExtraDefaultView { }
	public sealed class BlobExtraSplitByTailSpeedSlowdownView : BlobExtraDefaultView { }
	public sealed class BlobExtraSplitView : BlobExtraDefaultView { }
	public sealed class BlobExtraJoinBlobsView : BlobExtraDefaultView { }
	public sealed class BlobExtraInvulnerabilityBerserkView : BlobExtraInvulnerabilityView { }
	public sealed class BlobExtraMagnetFieldView : BlobExtraDefaultView { }
}
