/*
 * A tops screen whose overrides only forward to UI_Screen and which saves no state for restoring
 * later.
 */
using Fish2.UI.Lobby.Common.Screens;
using Fish2.UI.Common.Elements;

namespace Fish2.UI.Lobby.Tops {
	public class UI_TopsScreen : UI_Screen {
		#region Overrided methods
		protected override void Awake() {
			base.Awake();
		}

		protected override void OnDestroy() {
			base.OnDestroy();
		}

		protected override void OnOpen( object[] parameters, eElementOpenType openType ) {
			base.OnOpen( parameters, openType );
		}

		protected override void OnClose( bool isSaveState ) {
			base.OnClose( isSaveState );
		}

		/// <summary>
		/// Returning an empty array means nothing is stored for this screen when it is saved.
		/// </summary>
		public override object[] GetSaveData() {
			return new object[0];
		}
		#endregion
	}
}
