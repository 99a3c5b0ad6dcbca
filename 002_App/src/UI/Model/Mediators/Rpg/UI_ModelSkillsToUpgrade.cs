/*
 * Counts the skills that can currently be upgraded and keeps that count up to date.
 * OnOnStaticDataReady merges the given skill sequences into one list, subscribes to the account
 * wallet and to each skill's grade change, then computes the count. Any wallet or grade change
 * recomputes the sum of GetPotentialSkillsCount over all skills. CountNotResolvedActions raises
 * its event only on a real change. Dispose removes the wallet and grade subscriptions.
 */
using System;
using System.Collections.Generic;
using UI.Model.Mediators.Rpg;
using UI.Model.Skills;

namespace UI.Model.Mediators.Rpg
{
  public class UI_ModelSkillsToUpgrade : IDisposable
  {
    private int countNotResolvedActions;
    private List<UI_ModelSkill> skillsToUpgrade = new List<UI_ModelSkill>();

    public UI_ModelSkillsToUpgrade()
    {
    }

    /// <summary>
    /// Event - fired when to upgrade skills counter changes
    /// </summary>
    public event Action<UI_ModelSkillsToUpgrade> OnCountNotResolverActionsChangedEvent;

    /// <summary>
    /// When changes event - fired for a first time and then it fires together with the changes event.
    /// </summary>
    public event Action<UI_ModelSkillsToUpgrade> WhenCountNotResolverActionsChangedEvent
    {
      // Subscribes the handler and then calls it once with the current state, so a late subscriber
      // gets the current count without waiting for the next change.
      add
      {
        OnCountNotResolverActionsChangedEvent += value;
        value(this);
      }
      // Removing a handler does not invoke it.
      remove
      {
        OnCountNotResolverActionsChangedEvent -= value;
      }
    }

    /// <summary>
    /// Property - notify when count not resolve actions changes
    /// </summary>
    public int CountNotResolvedActions
    {
      get
      {
        return countNotResolvedActions;
      }

      private set
      {
        if (value == countNotResolvedActions)
        {
          return;
        }

        countNotResolvedActions = value;
        if (OnCountNotResolverActionsChangedEvent != null)
        {
          OnCountNotResolverActionsChangedEvent(this);
        }
      }
    }

    /// <summary>
    /// AddRange only appends, so a skill that appears in two sequences is counted, and subscribed,
    /// once per occurrence.
    /// </summary>
    public void OnOnStaticDataReady(params IEnumerable<UI_ModelSkill>[] skillCombinations)
    {
      foreach (var skillCombination in skillCombinations)
      {
        this.skillsToUpgrade.AddRange(skillCombination);
      }


      UI_Model.Account.Wallet.OnWalletChangedEvent += OnWalletChanged;

      for (int i = 0; i < this.skillsToUpgrade.Count; i++)
      {
        skillsToUpgrade[i].OnCurrentGradeChangedEvent += OnSkillChanged;
      }

      // The first count fires the event only if it differs from the initial zero.
      this.UpdateUpgradeCounter();
    }

    private void OnWalletChanged()
    {
      this.UpdateUpgradeCounter();
    }

    private void UpdateUpgradeCounter()
    {
      int counter = 0;
      // Example: three skills returning 1, 0 and 2 give a count of 3.
      for (int i = 0; i < skillsToUpgrade.Count; i++)
      {
        counter += skillsToUpgrade[i].GetPotentialSkillsCount();
      }

      CountNotResolvedActions = counter;
    }

    /// <summary>
    /// prevGrade is not used; the whole list is recounted.
    /// </summary>
    private void OnSkillChanged(UI_ModelSkill skill, int prevGrade)
    {
      this.UpdateUpgradeCounter();
    }

    #region IDisposable implementation
    public void Dispose()
    {
      // The skill list is not cleared, so CountNotResolvedActions keeps its last value after
      // Dispose.
      UI_Model.Account.Wallet.OnWalletChangedEvent -= OnWalletChanged;
      for (int i = 0; i < skillsToUpgrade.Count; i++)
      {
        skillsToUpgrade[i].OnCurrentGradeChangedEvent -= OnSkillChanged;
      }


    }
    #endregion

  }

}
