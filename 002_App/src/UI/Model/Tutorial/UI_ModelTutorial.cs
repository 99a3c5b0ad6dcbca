/*
 * Keeps one tutorial step model for each configured tutorial type, creating them when static
 * config is ready, and marks steps completed from player data. UpdateData passes the player's
 * tutorial entries to the keyed container with the shared strategy, and steps the container
 * reports as deleted are set back to incomplete. Arena incomplete steps arrive separately: they
 * reset their steps to incomplete and raise a ready signal that late subscribers still receive.
 */
using System;
using System.Collections.Generic;
using UI.Model.Common;

namespace UI.Model.Tutorial
{
    public class UI_ModelTutorial : IUI_ModelUpdate
    {
        /// <summary>
        /// One strategy instance is shared by every tutorial model; it has no fields.
        /// </summary>
        private static UI_ModelTutorialUpdateStrategy cUpdateStrategy = new UI_ModelTutorialUpdateStrategy();
        private bool isArenaIncompleteStepsInited;
        private UI_ModelContainer<ConfigTutorialTypes.TutorialTypeID, UI.Model.Tutorial.UI_ModelTutorialStep> tutorialSteps = new UI_ModelContainer<ConfigTutorialTypes.TutorialTypeID, UI_ModelTutorialStep>();

        public UI_ModelTutorial()
        {
        }

        public IUI_ModelContainer<ConfigTutorialTypes.TutorialTypeID, UI_ModelTutorialStep> TutorialSteps
        {
            get { return this.tutorialSteps; }
        }

        public event Action OnArenaIncompleteStepsInitedEvent;

        /// <summary>
        /// Handlers added after UpdateArenaIncompleteSteps has run are invoked at once as well as
        /// subscribed, until ClearArenaIncompleteSteps resets the flag.
        /// </summary>
        public event Action WhenArenaIncompleteStepsInitedEvent
        {
            add
            {
                this.OnArenaIncompleteStepsInitedEvent += value;
                if (this.isArenaIncompleteStepsInited)
                    value();
            }
            remove { this.OnArenaIncompleteStepsInitedEvent -= value; }
        }

        public void OnStaticDataReady(params object[] args)
        {
            foreach (ConfigTutorialTypes.TutorialType tutorialStep in ScriptableSingleton<App.Game.GameConfigurator>.Instance.TutorialData.TutorialTypes)
            {
                var tutorial = new UI_ModelTutorialStep(tutorialStep);
                this.tutorialSteps.Add(tutorialStep.TutorialTypeID, tutorial);
            }
        }

        public void UpdateData(PData.PData pdata)
        {
            // Without a tutorial module in the data, step states stay as they are.
            if (pdata.Tutorial == null)
                return;

            this.tutorialSteps.UpdateData(pdata, pdata.Tutorial.Tutorial_, cUpdateStrategy);
            // Steps reported as deleted in this update are no longer listed in player data, so
            // they are marked incomplete.
            foreach (var badge in this.tutorialSteps.EventedDeletedValues)
                badge.UpdateData(false);
        }

        public void UpdateArenaIncompleteSteps(IEnumerable<ushort> steps)
        {
            this.isArenaIncompleteStepsInited = true;
            foreach (var step in steps)
            {
                var tuto = this.tutorialSteps.FindValue((ConfigTutorialTypes.TutorialTypeID) step);
                if (tuto != null)
                    tuto.UpdateData(false);
            }
            if (this.OnArenaIncompleteStepsInitedEvent != null)
                this.OnArenaIncompleteStepsInitedEvent();
        }

        public void ClearArenaIncompleteSteps()
        {
            this.isArenaIncompleteStepsInited = false;
        }
    }
}
