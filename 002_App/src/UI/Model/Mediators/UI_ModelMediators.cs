/*
 * Creates and owns mediators for shop categories, missions, chests, blobs and skill-upgrade
 * counting, and forwards lifecycle calls to them. The constructor only builds the objects.
 * OnStaticDataReady wires them to game data in a fixed order: bonus skills, blob skills, each shop
 * category, then the missions, chests and blobs mediators. Dispose releases them in the same
 * order. UpdateData does nothing.
 */
using UI.Model.Mediators.Common;
using UI.Model.Mediators.GameShop;
using UI.Model.Mediators.Rpg;
using System;
using System.Collections.Generic;
using System.Linq;

namespace UI.Model.Mediators
{
  /// <summary>
  /// Class for storing some important model-mediating entities, that are not placed at the global screen
  /// </summary>
  public class UI_ModelMediators : IDisposable, IUI_ModelUpdate
	{
    private UI_ModelShopCategoryAbstract[] shopCategories;
    private UI_MissionsMediator missionsMediator = new UI_MissionsMediator();
    private UI_ModelChestsMediator chestsMediator = new UI_ModelChestsMediator();
    private UI_ModelBlobsMediator blobsMediator = new UI_ModelBlobsMediator();

    /// <summary>
    /// Only this way all the game data are correctly initialized
    /// </summary>
    public UI_ModelMediators()
    {
      // The array has one slot per enum value and is indexed by the value cast to int, so the enum
      // values must run from 0 up to count minus one. Every slot must be filled below, because
      // OnStaticDataReady and Dispose call a method on each element.
      shopCategories = new UI_ModelShopCategoryAbstract[Enum.GetValues(typeof(ConfigUiTypes.GameShopCategoryType)).Length];
      shopCategories[(int)ConfigUiTypes.GameShopCategoryType.Gold] = new UI_ModelShopCategory_General(ConfigUiTypes.GameShopCategoryType.Gold);
      shopCategories[(int)ConfigUiTypes.GameShopCategoryType.Exchange] = new UI_ModelShopCategory_General(ConfigUiTypes.GameShopCategoryType.Exchange);
      shopCategories[(int)ConfigUiTypes.GameShopCategoryType.Consumable] = new UI_ModelShopCategory_Consumables(ConfigUiTypes.GameShopCategoryType.Consumable);
      shopCategories[(int)ConfigUiTypes.GameShopCategoryType.Upgrade] = new UI_ModelShopCategory_Upgrades(ConfigUiTypes.GameShopCategoryType.Upgrade);


      // Both counters start empty; they have no skills until OnStaticDataReady runs.
      this.BonusSkillsToUpgrade = new UI_ModelSkillsToUpgrade();
      this.BlobsSkillsToUpgrade = new UI_ModelBlobsSkillsToUpgrade();
    }

    #region Properties
    public UI_ModelSkillsToUpgrade BonusSkillsToUpgrade
    {
      get; 
      private set;
    }

    public UI_ModelBlobsSkillsToUpgrade BlobsSkillsToUpgrade
    {
      get;
      private set;
    }

    /// <summary>
    /// Returns the backing array itself, exposed only as a sequence.
    /// </summary>
    public IEnumerable<UI_ModelShopCategoryAbstract> ShopCategories
    {
      get
      {
        return shopCategories;
      }
    }

    public UI_MissionsMediator MissionsMediator
    {
      get
      {
        return missionsMediator;
      }
    }

    public UI_ModelChestsMediator ChestsMediator
    {
      get
      {
        return chestsMediator;
      }
    }

    public UI_ModelBlobsMediator BlobsMediator
    {
      get
      {
        return this.blobsMediator;
      }
    }


    #endregion
    #region IUI_ModelUpdate
    public void OnStaticDataReady(params object[] args)
    {
      // Each bonus skill group's Skills becomes one sequence in the params array, and all groups
      // are merged into one counter.
      this.BonusSkillsToUpgrade.OnOnStaticDataReady(UI_Model.Account.BonusSkills.Select(x => x.Skills).ToArray());
      this.BlobsSkillsToUpgrade.OnStaticDataReady();
      foreach (var item in shopCategories)
      {
        item.OnStaticDataReady();
      }

      this.missionsMediator.OnStaticDataReady();
      this.chestsMediator.OnStaticDataReady();
      this.blobsMediator.OnStaticDataReady();
    }

    /// <summary>
    /// Player data is not handled in this class; the method body is empty.
    /// </summary>
    public void UpdateData(PData.PData data)
    {

    }
    #endregion

    public UI_ModelShopCategoryAbstract GetShopCategory(ConfigUiTypes.GameShopCategoryType shopCategory)
    {
      // A category value outside the array range throws IndexOutOfRangeException.
      return shopCategories[(int)shopCategory];
    }
    #region IDisposable implementation
    public void Dispose()
    {
      BonusSkillsToUpgrade.Dispose();
      this.BlobsSkillsToUpgrade.Dispose();

      foreach (var item in shopCategories)
      {
        item.Dispose();
      }

      this.missionsMediator.Dispose();
      this.chestsMediator.Dispose();
      this.blobsMediator.Dispose();
    }
    #endregion
  }
}
