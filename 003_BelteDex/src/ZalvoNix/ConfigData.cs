/*
 * Declares two protobuf enums that number configuration data kinds and shop categories, each value
 * tagged with its schema name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalvoNix {
  #region Messages

  #endregion

  #region Enums
  /// <summary>
  ///按文件类型
  /// </summary>
  public enum ConfigDataID {
    /// <summary>
    /// Zero is the protobuf default, so an unset ConfigDataID field reads as Reserved, not as a
    /// real data kind.
    /// </summary>
    [pbr::OriginalName("ConfigDataIDReserved")] Reserved = 0,
    [pbr::OriginalName("UnitTypes")] UnitTypes = 1,
    [pbr::OriginalName("Global")] Global = 2,
    [pbr::OriginalName("TokenTypes")] TokenTypes = 3,
    /// <summary>
    /// The C# member is spelled UidataTypes, but OriginalName keeps the schema spelling UIDataTypes
    /// for name-based lookups.
    /// </summary>
    [pbr::OriginalName("UIDataTypes")] UidataTypes = 4,
    [pbr::OriginalName("Shop")] Shop = 5,
    [pbr::OriginalName("AdsTypes")] AdsTypes = 6,
    [pbr::OriginalName("ChestTypes")] ChestTypes = 7,
    [pbr::OriginalName("OfferTypes")] OfferTypes = 8,
    [pbr::OriginalName("Roulettes")] Roulettes = 9,
    [pbr::OriginalName("TutorialTypes")] TutorialTypes = 10,
    [pbr::OriginalName("ConsumableTypes")] ConsumableTypes = 11,
    [pbr::OriginalName("Ladder")] Ladder = 12,
    [pbr::OriginalName("EqsTypes")] EqsTypes = 13,
    [pbr::OriginalName("SkillTypes")] SkillTypes = 14,
    [pbr::OriginalName("Invites")] Invites = 15,
  }

  /// <summary>
  /// Like ConfigDataID, value 0 is a placeholder that an unset field falls back to. The real
  /// categories run from 1 to 4.
  /// </summary>
  public enum ShopCategoryType {
    [pbr::OriginalName("SCTRESERVED")] Sctreserved = 0,
    [pbr::OriginalName("SCTGold")] Sctgold = 1,
    [pbr::OriginalName("SCTExchange")] Sctexchange = 2,
    [pbr::OriginalName("SCTConsumable")] Sctconsumable = 3,
    [pbr::OriginalName("SCTUpgrade")] Sctupgrade = 4,
  }

  #endregion

  #region Services
  #endregion
}

#endregion Designer generated code
