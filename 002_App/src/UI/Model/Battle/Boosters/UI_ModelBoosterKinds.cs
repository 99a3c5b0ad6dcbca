using PData;

namespace UI.Model.Battle.Boosters
{

	public class UI_ModelBooster_Default : UI_ModelBooster
	{
		public UI_ModelBooster_Default() : base()
		{

		}
	}

	public class UI_ModelBooster_JoinBlobs : UI_ModelBooster
	{
		public UI_ModelBooster_JoinBlobs() : base()
		{
		}

		public override bool CanActivate()	//Проверяем, валидна ли кнопка
		{
			//Если бустер не активен - return false
			if (!base.CanActivate())
				return false;
			// Without a running game and arena model, the booster cannot be used.
			if (ScriptableSingleton<AppConfigurator>.Instance.Game == null ||
				ScriptableSingleton<AppConfigurator>.Instance.Game.ArenaController == null ||
				ScriptableSingleton<AppConfigurator>.Instance.Game.ArenaController.Model == null)
			{
				return false;
			}

			//Остались ли капли с которыми можно слиться.
			if (ScriptableSingleton<AppConfigurator>.Instance.Game.ArenaController.Model.PlayerAvatarBlobs.Count > 1)
			{
				return true;
			}
			return false;
		}
	}
}
