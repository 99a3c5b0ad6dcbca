/*
 * Starts Facebook SDK initialization as soon as it is constructed and keeps a coroutine waiting
 * until the SDK reports back. On completion it activates the app, records whether the SDK is
 * initialized and raises onCompleted.
 */
using System;
using Facebook.Unity;
using UnityEngine;

namespace App.Net
{
	public class FacebookInitializeYield : CustomYieldInstruction, App.Game.ICustomYield
	{
		public FacebookInitializeYield()
		{
			FacebookInitialize();
		}

		#region State

		public event Action<bool> onCompleted = (completed) =>
	   {
	   };


		bool? Completed { get; set; }

		public override bool keepWaiting
		{
			get
			{
				return Completed == null;

			}
		}

		#endregion

		private void FacebookInitialize()
		{
			// If the SDK is already initialized, completion runs inside the constructor, before
			// any onCompleted handler can be attached.
			if (!FB.IsInitialized)
			{
				FB.Init(OnInitComplete, OnHideUnity);
			}
			else
			{
				OnInitComplete();
			}
		}

		private void OnInitComplete()
		{

			FB.ActivateApp();
			Completed = FB.IsInitialized;

			onCompleted(CompletedSuccess);
		}
		private void OnHideUnity(bool isGameShown)
		{
		}

		public bool CompletedSuccess
		{
			get
			{
				bool cok = true;
				return Completed == cok;
			}
		}
	}
}
