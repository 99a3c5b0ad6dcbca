/*
 * Builds ability models. AddAbility looks up extra config by name and wraps it, together with the
 * skill subtypes, in a UI_ModelAbility. That class passes the extra's UI data to the skills
 * combination base and exposes the object name as the ability type.
 */
using ConfigExtras;
using UI.Model.Skills;
using App.Game;

namespace UI.Model.Abilities {
	public class UI_ModelAbilities {
		public UI_ModelAbilities() {
		}

		/// <summary>
		/// Returns a new instance on each call and does not store it.
		/// </summary>
		public UI_ModelAbility AddAbility( string abilityName, params ConfigAttributeTypes.AttributeSubType[] skillTypes ) {
			var extra = GameConfigurator.Instance.ExtrasByName( abilityName );
			return new UI_ModelAbility( extra, skillTypes );
		}
	}

	public class UI_ModelAbility : UI_ModelSkillsCombination {
		public ConfigExtras.ExtraObjectName AbilityType { get { return StaticData.ObjectName; } }
		public Extra StaticData { get; private set; }

		public UI_ModelAbility( Extra staticData, ConfigAttributeTypes.AttributeSubType[] skillTypes ) : base( staticData.UiData, skillTypes ) {
			StaticData = staticData;

		}
	}
}
