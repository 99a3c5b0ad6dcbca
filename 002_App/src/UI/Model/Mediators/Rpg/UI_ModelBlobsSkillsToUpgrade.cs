/*
 * Sums the per-blob skill-upgrade counters into one total. OnStaticDataReady builds one
 * UI_ModelSkillsToUpgrade for each blob in UI_Model.Blobs.Blobs from its active, passive and
 * common skills, keys it by BlobTypeID and subscribes to its change event. Any child change
 * re-sums every child into CountNotResolvedActions, which raises its own event only when the total
 * differs. Dispose unsubscribes from the children and disposes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UI.Model.Mediators.Rpg;
using UI.Model.Skills;
using UI.Model.Mediators.Common;

namespace UI.Model.Mediators.Rpg
{
  public class UI_ModelBlobsSkillsToUpgrade : IDisposable
  {
    private int countNotResolvedActions;
    private Dictionary<uint, UI_ModelSkillsToUpgrade> skillsToUpgrade = new Dictionary<uint, UI_ModelSkillsToUpgrade>();
    public UI_ModelBlobsSkillsToUpgrade()
    {


    }

    /// <summary>
    /// Event - fired when to upgrade skills counter changes
    /// </summary>
    public event Action<UI_ModelBlobsSkillsToUpgrade> OnCountNotResolverActionsChangedEvent;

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
        // Subscribers are notified only when the summed total actually changes.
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
    /// Expected to run once: a second call would Add the same BlobTypeID again, and Dictionary.Add
    /// throws on a duplicate key.
    /// </summary>
    public void OnStaticDataReady()
    {
      foreach (var blob in UI_Model.Blobs.Blobs.Values)
      {
        UI_ModelSkillsToUpgrade skillToUpgrade = new UI_ModelSkillsToUpgrade();
        // The child counts its skills inside this call, before the subscription below exists, so
        // that first count raises nothing here.
        skillToUpgrade.OnOnStaticDataReady(blob.ActiveAbility.Skills.ToArray(), blob.PassiveAbility.Skills.ToArray(), blob.SkillsCommon);

        skillToUpgrade.OnCountNotResolverActionsChangedEvent += OnCountNotResolveActionsChanged;

        this.skillsToUpgrade.Add(blob.BlobTypeID, skillToUpgrade);

      }

      // The explicit recount picks up the children's initial counts that were missed above; null
      // is passed because the handler ignores its argument.
      OnCountNotResolveActionsChanged(null);
    }

    public UI_ModelSkillsToUpgrade GetBlobSkillsToUpgrade(uint blobTypeID)
    {
      UI_ModelSkillsToUpgrade res = null;
      // Returns null for an unknown blob type, or for any blob type before OnStaticDataReady has
      // run.
      skillsToUpgrade.TryGetValue(blobTypeID,out res);
      return res;
    }

    private void OnCountNotResolveActionsChanged(UI_ModelSkillsToUpgrade skillToUpgrade)
    {
      int total = 0;
      // Re-sums every child on each change, so the total stays correct no matter which child
      // raised the event.
      foreach (var item in skillsToUpgrade)
      {
        total += item.Value.CountNotResolvedActions;
      }

      this.CountNotResolvedActions = total;

    }

    #region IDisposable implementation
    public void Dispose()
    {

      foreach (var item in skillsToUpgrade)
      {
        item.Value.OnCountNotResolverActionsChangedEvent -= OnCountNotResolveActionsChanged;
        item.Value.Dispose();

      }


    }
    #endregion

  }
}
