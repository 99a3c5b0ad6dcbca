/*
 * Client model for the server's Login entity: each server update supplies a hardware token and
 * account database id, the player-state callbacks set IsPlayer, and kick and queue callbacks
 * become events. Data serializes the five public connection fields to JSON for sending. Every
 * event starts with an empty handler, so raising it needs no null check.
 */
using System;
using System.Collections.Generic;
using System.Text;
using App;
using App.Game;
using App.Game.Arena.Model;
using App.Net;
using AppModel;
using UnityEngine;

namespace  App.Login {
	
	public class GameCenterLoginYiled
	{
	}
	
	[Serializable]
	public class LoginModel : EntityModelAbstract, ILoginExtension {
		
		public override string Type {
			get { return "Login"; }
		}
	
		public string TokenCustom { get; private set; }
		public string DataBaseId { get; private set; }
		
		public event Action<LoginKickedTypes.LoginKickedType> onKickedEvent = (LoginKickedTypes.LoginKickedType reason) => {};
		public event Action<ulong> onQueueUpdatedEvent = (ulong arg0) => {};
		public event Action onServerBecameNonPlayer = () => {};
		public event Action onServerBecamePlayer = () => {};
		public bool IsPlayer { get; private set; }
		
		/// <summary>
		/// Built fresh on each read from the current field values; a null field goes into the
		/// dictionary as it is.
		/// </summary>
		public string Data 
		{
			get
			{
				var data = new Dictionary<string, string>
				{
				    {"platform",      platform},
				    {"region",        region},
				    {"hardwareId",    hardwareId},
				    {"firebaseToken", firebaseToken},
				    {"gizmoToken",    gizmoToken}
				};

				return JSONHelper.FromDictionaryToJson(data, append: false);
			}
		}
		
		public override void EntityUpdate(BW.Entity serverEntity)
		{
			base.EntityUpdate(serverEntity);

			var entity = (AppModel.Login) serverEntity;
			// The token arrives as raw bytes and is decoded as UTF-8 text.
			TokenCustom = Encoding.UTF8.GetString(entity.hardwareToken.buffer);
			// An empty id in an update keeps the previously stored one.
			if (String.IsNullOrEmpty(entity.accountDBID_s) == false) {
				DataBaseId = entity.accountDBID_s;
			}

		}
		
		public override void onBecomePlayer()
		{
			base.onBecomePlayer();
			IsPlayer = true;
			onServerBecamePlayer();
		}

		public override void onBecomeNonPlayer()
		{
			base.onBecomeNonPlayer();
			IsPlayer = false;
			onServerBecameNonPlayer();
		}

		public void onKickedFromServer(string reason)
		{

		}

		public void onKickedFromServer(short arg0)
		{
			// The numeric kick code is cast straight to the enum, so a value without a named
			// member passes through unchanged.
			onKickedEvent((LoginKickedTypes.LoginKickedType) arg0);
		}

		public void receiveLoginQueueNumber(ulong arg0)
		{
			onQueueUpdatedEvent(arg0);
		}
		
		public override void onPropertyChange(string propertyName)
		{
			base.onPropertyChange(propertyName);

		}

		public string platform;
		public string region;
		public string hardwareId;
		public string firebaseToken;
		public string gizmoToken;
		
	}
}
