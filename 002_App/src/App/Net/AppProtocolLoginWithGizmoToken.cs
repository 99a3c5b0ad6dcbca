/*
 * LoginTokenUpdate clears the stored token, resets the result to None and subscribes to the
 * session-info event. The handler unsubscribes, then records Success with the new token or logs
 * and records Error. LoginTokenUpdateCheckCompleted returns None until that event fires.
 */
using BelteDex;
using UnityEngine;

namespace App.Net
{
	public class AppProtocolLoginWithGizmoToken : AppProtocol
	{
		private LoginTokenUpdateResult result;

		public AppProtocolLoginWithGizmoToken()
		{
		}

		void RegisterEvents()
		{
			// Detaching first keeps a repeated LoginTokenUpdate from attaching the handler twice.
			UnRegisterEvents();

			Gizmo.Auth.GetSessionInfo += Auth_GetSessionInfo;
		}

		void UnRegisterEvents()
		{
			Gizmo.Auth.GetSessionInfo -= Auth_GetSessionInfo;
		}

		protected override void LoginTokenUpdate()
		{
			result = LoginTokenUpdateResult.None;
			
			// Устанавливаем токен в пусто, так как он будет обновлен
			Game.Login.gizmoToken = null;
			
			RegisterEvents();
		}

		void Auth_GetSessionInfo (ISessionInfo info)
		{
			UnRegisterEvents();
			
			if (info.IsValidSessionToken)
			{
				Game.Login.gizmoToken = info.SessionToken;
				result = LoginTokenUpdateResult.Success;
			}
			else
			{
				result = LoginTokenUpdateResult.Error;
				Debug.LogError("[AppProtocolLoginWithGizmoToken] error "+info.Error.text);
			}
		}

		protected override LoginTokenUpdateResult LoginTokenUpdateCheckCompleted()
		{
			return result;
		}
	}
}
