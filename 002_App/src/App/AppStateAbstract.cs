/*
 * Base for app states, where Load is a coroutine that sets IsDone: null while running, true on
 * success, false on failure. Next then names the following state. The base holds the transition
 * view and gives subclasses helpers that wrap scene loads and unloads in fade-aware yield
 * instructions. It also gives them shortcuts to the configurator singletons, the protocols and the
 * game controller.
 */
using System.Collections;
using System.Collections.Generic;
using Common;
using App.Game;
using App.Net;
using UnityEngine;

namespace App
{
	public abstract class AppStateAbstract : IAppState
	{
		public abstract IEnumerator Load();

		/// <summary>
		/// The default view is replaced only when the constructor receives a non-null view.
		/// </summary>
		protected IAppStateTransitionView view = new AppStateTransitionViewDefault();

		protected AppStateAbstract(IAppStateTransitionView view = null)
		{
			if (view != null) 
			{	
				this.view = view;
			}
		}

        public virtual bool? IsDone { get; protected set; }
        public string Message { get; private set; }

        public virtual void Done(bool value, string info)
        {
            IsDone = value;
            Message = info;
        }

        public bool IsCompletedSuccessfull
        {
            get
            {
                const bool expected = true;
                bool? isDone = IsDone;
                // True only when IsDone holds true; both null (still running) and false read as
                // not successful.
                return isDone != null && ((bool)isDone && isDone == expected);
            }
        }

        public virtual IAppState Next
        {
            get { return null; }
        }

        public virtual IEnumerator Break()
        {
			// Resets IsDone before unloading; the base UnLoad then sets it to true after one
			// frame.
			IsDone = null;
			return UnLoad();
        }

        public virtual IEnumerator UnLoad()
        {
            IsDone = true;
            yield return null;
        }

        protected CustomYieldInstruction SceneLoading(IScene scene, bool fadeIn = false, bool fadeOut = false)
        {
            // Returns null when the scene is already loaded, so yielding it costs one frame
            // instead of reloading the scene.
            return scene.IsLoaded() == false ? new SceneLoadingYield(() => scene.Load(), view, fadeIn, fadeOut) : null;
        }

        protected CustomYieldInstruction SceneUnLoading(IScene scene, bool fadeIn = false, bool fadeOut = false)
        {
            return new SceneLoadingYield(() => scene.UnLoad(), view, fadeIn, fadeOut);
        }

        protected AppConfigurator App
        {
            get { return AppConfigurator.Instance; }
        }

		protected AppProtocol Protocol
        {
			get { return (AppProtocol)App.Protocol; }
        }

		protected GameConfigurator GameConfigurator
        {
			get { return GameConfigurator.Instance; }
        }

		protected GameProtocol GameProtocol
        {
            get { return Protocol.Game; }
        }

		protected IGameController GameController
        {
			get { return App.Game; }
        }
	}
}
