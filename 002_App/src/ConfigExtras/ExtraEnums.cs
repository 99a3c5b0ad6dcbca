/*
 * Protobuf enums for extras: ExtraType groups them as passive, active, internal or Debuf, and
 * ExtraObjectName gives each extra a dense number from 0 upward. The schema names here are
 * camelCase, unlike the upper-case names in the other enums. The attribute records them exactly,
 * so JSON or reflection lookups must use that spelling.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ConfigExtras {

  /// <summary>
  /// Passive at 0 is the default, so a message whose type field is unset reads as passive rather
  /// than as absent.
  /// </summary>
  public enum ExtraType {
    [pbr::OriginalNameAttribute("PASSIVE")] Passive = 0,
    [pbr::OriginalNameAttribute("ACTIVE")] Active = 1,
    [pbr::OriginalNameAttribute("INTERNAL")] Internal = 2,
    [pbr::OriginalNameAttribute("DEBUF")] Debuf = 3,
  }

  /// <summary>
  /// Names are numbered 0 to 63 without gaps, unlike AttributeSubType, so any value below Number
  /// can be used directly as an array index.
  /// </summary>
  public enum ExtraObjectName {
    /// <summary>
    /// Split at 0 is the default, so an unset name field reads as Split rather than as no extra.
    /// </summary>
    [pbr::OriginalNameAttribute("split")] Split = 0,
    [pbr::OriginalNameAttribute("windwalk")] Windwalk = 1,
    /// <summary>
    /// Names prefixed consumable are spread through the list (2, 19, 32, 35, 50, 51, 54, 55, 62)
    /// rather than grouped, so no numeric range picks them out.
    /// </summary>
    [pbr::OriginalNameAttribute("consumableStopDeflate")] ConsumableStopDeflate = 2,
    [pbr::OriginalNameAttribute("fire")] Fire = 3,
    [pbr::OriginalNameAttribute("fireSplash")] FireSplash = 4,
    [pbr::OriginalNameAttribute("firePoison")] FirePoison = 5,
    [pbr::OriginalNameAttribute("accelerator")] Accelerator = 6,
    [pbr::OriginalNameAttribute("invulnerabilityDefault")] InvulnerabilityDefault = 7,
    [pbr::OriginalNameAttribute("invulnerability")] Invulnerability = 8,
    [pbr::OriginalNameAttribute("portal")] Portal = 9,
    [pbr::OriginalNameAttribute("poisoned")] Poisoned = 10,
    [pbr::OriginalNameAttribute("splitByEatSpeedSlowdown")] SplitByEatSpeedSlowdown = 11,
    [pbr::OriginalNameAttribute("electricField")] ElectricField = 12,
    [pbr::OriginalNameAttribute("dropMass")] DropMass = 13,
    [pbr::OriginalNameAttribute("miner")] Miner = 14,
    [pbr::OriginalNameAttribute("magnetField")] MagnetField = 15,
    [pbr::OriginalNameAttribute("joinBlobs")] JoinBlobs = 16,
    [pbr::OriginalNameAttribute("weakness")] Weakness = 17,
    [pbr::OriginalNameAttribute("wall")] Wall = 18,
    [pbr::OriginalNameAttribute("consumableLaserBubble")] ConsumableLaserBubble = 19,
    [pbr::OriginalNameAttribute("thorn")] Thorn = 20,
    [pbr::OriginalNameAttribute("shock")] Shock = 21,
    /// <summary>
    /// Reserved1 and Reserved2 occupy 22–23 as placeholders, which keeps the run dense with no
    /// missing number.
    /// </summary>
    [pbr::OriginalNameAttribute("reserved1")] Reserved1 = 22,
    [pbr::OriginalNameAttribute("reserved2")] Reserved2 = 23,
    [pbr::OriginalNameAttribute("cruisingSpeed")] CruisingSpeed = 24,
    [pbr::OriginalNameAttribute("bonusPlanktonSoak")] BonusPlanktonSoak = 25,
    [pbr::OriginalNameAttribute("bonusMassSoak")] BonusMassSoak = 26,
    [pbr::OriginalNameAttribute("bonusSpeedBoost")] BonusSpeedBoost = 27,
    [pbr::OriginalNameAttribute("bonusScoreBoost")] BonusScoreBoost = 28,
    [pbr::OriginalNameAttribute("jerk")] Jerk = 29,
    [pbr::OriginalNameAttribute("fireDisorientation")] FireDisorientation = 30,
    [pbr::OriginalNameAttribute("disorientation")] Disorientation = 31,
    [pbr::OriginalNameAttribute("consumableKineticBubble")] ConsumableKineticBubble = 32,
    [pbr::OriginalNameAttribute("chameleon")] Chameleon = 33,
    [pbr::OriginalNameAttribute("horizontalSpeed")] HorizontalSpeed = 34,
    [pbr::OriginalNameAttribute("consumablePermanentAcceleration")] ConsumablePermanentAcceleration = 35,
    [pbr::OriginalNameAttribute("verticalSpeed")] VerticalSpeed = 36,
    [pbr::OriginalNameAttribute("magnetSector")] MagnetSector = 37,
    [pbr::OriginalNameAttribute("rage")] Rage = 38,
    [pbr::OriginalNameAttribute("berserk")] Berserk = 39,
    [pbr::OriginalNameAttribute("invulnerabilityBerserk")] InvulnerabilityBerserk = 40,
    [pbr::OriginalNameAttribute("hedgehog")] Hedgehog = 41,
    [pbr::OriginalNameAttribute("wave")] Wave = 42,
    [pbr::OriginalNameAttribute("vortex")] Vortex = 43,
    [pbr::OriginalNameAttribute("vortexOut")] VortexOut = 44,
    [pbr::OriginalNameAttribute("splitByEat")] SplitByEat = 45,
    /// <summary>
    /// Passive and active evade are separate entries at 46 and 47, as are rage at 38 and
    /// ragePassive at 48, so one ability can appear under more than one name.
    /// </summary>
    [pbr::OriginalNameAttribute("blobsEvadePassive")] BlobsEvadePassive = 46,
    [pbr::OriginalNameAttribute("blobsEvadeActive")] BlobsEvadeActive = 47,
    [pbr::OriginalNameAttribute("ragePassive")] RagePassive = 48,
    [pbr::OriginalNameAttribute("lightningSplitPassive")] LightningSplitPassive = 49,
    [pbr::OriginalNameAttribute("consumableRestoreMass")] ConsumableRestoreMass = 50,
    [pbr::OriginalNameAttribute("consumableScoreBoost")] ConsumableScoreBoost = 51,
    [pbr::OriginalNameAttribute("teleportVortex")] TeleportVortex = 52,
    [pbr::OriginalNameAttribute("plasmaBurst")] PlasmaBurst = 53,
    [pbr::OriginalNameAttribute("consumableMassFromPlankton")] ConsumableMassFromPlankton = 54,
    [pbr::OriginalNameAttribute("consumableSilverBoost")] ConsumableSilverBoost = 55,
    [pbr::OriginalNameAttribute("splitByTail")] SplitByTail = 56,
    [pbr::OriginalNameAttribute("splitByTailSpeedSlowdown")] SplitByTailSpeedSlowdown = 57,
    [pbr::OriginalNameAttribute("knockMassField")] KnockMassField = 58,
    [pbr::OriginalNameAttribute("invulnerabilityFreezing")] InvulnerabilityFreezing = 59,
    [pbr::OriginalNameAttribute("speedUpBySplitPassive")] SpeedUpBySplitPassive = 60,
    [pbr::OriginalNameAttribute("fastJoinBlobs")] FastJoinBlobs = 61,
    [pbr::OriginalNameAttribute("consumableIncreaseBonusDuration")] ConsumableIncreaseBonusDuration = 62,
    /// <summary>
    /// Number is 63, one past the last extra at 62, and it equals the count of the 63 names before
    /// it. Adding a name before it would require raising this value to keep that match.
    /// </summary>
    [pbr::OriginalNameAttribute("number")] Number = 63,
  }

}
