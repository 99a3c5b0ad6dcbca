/*
 * Protobuf enum listing attribute kinds: account-wide bonus durations and powers, per-creature
 * start mass and mass-gain rates, tuning values for individual abilities, and one appearance
 * entry. The numbers are the serialized values and fall in separate bands with gaps (0–7, 27–53,
 * 81–121, 200). Code must therefore switch on names or explicit values, and must not treat the
 * enum as a dense range or index an array with it.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ConfigAttributeTypes {

  /// <summary>
  /// Numbers in the gaps between bands belong to no member. Casting such an int to this enum yields
  /// an unnamed value, which a switch sends to its default branch.
  /// </summary>
  public enum AttributeSubType {
    /// <summary>
    /// Account bonus band 0–7: four bonuses, each with a duration at an even number and its second
    /// value at the next odd number; for example, speed boost has duration 4 and power 5.
    /// </summary>
    [pbr::OriginalNameAttribute("ATTRIB_ACCOUNT_BONUS_PLANKTON_SOAK_DURATION")] AttribAccountBonusPlanktonSoakDuration = 0,
    [pbr::OriginalNameAttribute("ATTRIB_ACCOUNT_BONUS_PLANKTON_SOAK_RADIUS")] AttribAccountBonusPlanktonSoakRadius = 1,
    [pbr::OriginalNameAttribute("ATTRIB_ACCOUNT_BONUS_MASS_SOAK_DURATION")] AttribAccountBonusMassSoakDuration = 2,
    [pbr::OriginalNameAttribute("ATTRIB_ACCOUNT_BONUS_MASS_SOAK_RADIUS")] AttribAccountBonusMassSoakRadius = 3,
    [pbr::OriginalNameAttribute("ATTRIB_ACCOUNT_BONUS_SPEED_BOOST_DURATION")] AttribAccountBonusSpeedBoostDuration = 4,
    [pbr::OriginalNameAttribute("ATTRIB_ACCOUNT_BONUS_SPEED_BOOST_POWER")] AttribAccountBonusSpeedBoostPower = 5,
    [pbr::OriginalNameAttribute("ATTRIB_ACCOUNT_BONUS_SCORE_BOOST_DURATION")] AttribAccountBonusScoreBoostDuration = 6,
    [pbr::OriginalNameAttribute("ATTRIB_ACCOUNT_BONUS_SCORE_BOOST_POWER")] AttribAccountBonusScoreBoostPower = 7,
    /// <summary>
    /// Creature band: each creature takes three consecutive numbers starting at 27 + 3k, ordered
    /// start mass, mass from blobs, then mass from plankton. For shark, k = 4, which gives 39, 40
    /// and 41.
    /// </summary>
    [pbr::OriginalNameAttribute("ATTRIB_GARRY_START_MASS")] AttribGarryStartMass = 27,
    [pbr::OriginalNameAttribute("ATTRIB_GARRY_COLLECT_MASS_FROM_BLOBS")] AttribGarryCollectMassFromBlobs = 28,
    [pbr::OriginalNameAttribute("ATTRIB_GARRY_COLLECT_MASS_FROM_PLANKTON")] AttribGarryCollectMassFromPlankton = 29,
    [pbr::OriginalNameAttribute("ATTRIB_CLOWN_START_MASS")] AttribClownStartMass = 30,
    [pbr::OriginalNameAttribute("ATTRIB_CLOWN_COLLECT_MASS_FROM_BLOBS")] AttribClownCollectMassFromBlobs = 31,
    [pbr::OriginalNameAttribute("ATTRIB_CLOWN_COLLECT_MASS_FROM_PLANKTON")] AttribClownCollectMassFromPlankton = 32,
    [pbr::OriginalNameAttribute("ATTRIB_BARRACUDA_START_MASS")] AttribBarracudaStartMass = 33,
    [pbr::OriginalNameAttribute("ATTRIB_BARRACUDA_COLLECT_MASS_FROM_BLOBS")] AttribBarracudaCollectMassFromBlobs = 34,
    [pbr::OriginalNameAttribute("ATTRIB_BARRACUDA_COLLECT_MASS_FROM_PLANKTON")] AttribBarracudaCollectMassFromPlankton = 35,
    [pbr::OriginalNameAttribute("ATTRIB_RAY_START_MASS")] AttribRayStartMass = 36,
    [pbr::OriginalNameAttribute("ATTRIB_RAY_COLLECT_MASS_FROM_BLOBS")] AttribRayCollectMassFromBlobs = 37,
    [pbr::OriginalNameAttribute("ATTRIB_RAY_COLLECT_MASS_FROM_PLANKTON")] AttribRayCollectMassFromPlankton = 38,
    [pbr::OriginalNameAttribute("ATTRIB_SHARK_START_MASS")] AttribSharkStartMass = 39,
    [pbr::OriginalNameAttribute("ATTRIB_SHARK_COLLECT_MASS_FROM_BLOBS")] AttribSharkCollectMassFromBlobs = 40,
    [pbr::OriginalNameAttribute("ATTRIB_SHARK_COLLECT_MASS_FROM_PLANKTON")] AttribSharkCollectMassFromPlankton = 41,
    [pbr::OriginalNameAttribute("ATTRIB_GRAMPUS_START_MASS")] AttribGrampusStartMass = 42,
    [pbr::OriginalNameAttribute("ATTRIB_GRAMPUS_COLLECT_MASS_FROM_BLOBS")] AttribGrampusCollectMassFromBlobs = 43,
    [pbr::OriginalNameAttribute("ATTRIB_GRAMPUS_COLLECT_MASS_FROM_PLANKTON")] AttribGrampusCollectMassFromPlankton = 44,
    [pbr::OriginalNameAttribute("ATTRIB_ANGLER_START_MASS")] AttribAnglerStartMass = 45,
    [pbr::OriginalNameAttribute("ATTRIB_ANGLER_COLLECT_MASS_FROM_BLOBS")] AttribAnglerCollectMassFromBlobs = 46,
    [pbr::OriginalNameAttribute("ATTRIB_ANGLER_COLLECT_MASS_FROM_PLANKTON")] AttribAnglerCollectMassFromPlankton = 47,
    [pbr::OriginalNameAttribute("ATTRIB_FUGA_START_MASS")] AttribFugaStartMass = 48,
    [pbr::OriginalNameAttribute("ATTRIB_FUGA_COLLECT_MASS_FROM_BLOBS")] AttribFugaCollectMassFromBlobs = 49,
    [pbr::OriginalNameAttribute("ATTRIB_FUGA_COLLECT_MASS_FROM_PLANKTON")] AttribFugaCollectMassFromPlankton = 50,
    [pbr::OriginalNameAttribute("ATTRIB_DRAGONFISH_START_MASS")] AttribDragonfishStartMass = 51,
    /// <summary>
    /// Dragonfish breaks the creature order: plankton comes at 52, before blobs at 53. Taking the
    /// start-mass number plus one as the blobs value would therefore return the plankton value
    /// here.
    /// </summary>
    [pbr::OriginalNameAttribute("ATTRIB_DRAGONFISH_COLLECT_MASS_FROM_PLANKTON")] AttribDragonfishCollectMassFromPlankton = 52,
    [pbr::OriginalNameAttribute("ATTRIB_DRAGONFISH_COLLECT_MASS_FROM_BLOBS")] AttribDragonfishCollectMassFromBlobs = 53,
    /// <summary>
    /// Ability band 81–121: tuning values for single abilities. One ability can own more than two
    /// adjacent values; lightning split, for example, has period 109, distance 110 and chance 111.
    /// </summary>
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_SPLIT_COOLDOWN")] AttribExtraSplitCooldown = 81,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_JOIN_DURATION")] AttribExtraJoinDuration = 82,
    /// <summary>
    /// Placeholders occupy 83–84 and 86–87. Their schema names differ in case (reserved_3 is
    /// lowercase, RESERVED_1 is uppercase), and the attribute keeps each spelling exactly.
    /// </summary>
    [pbr::OriginalNameAttribute("reserved_3")] Reserved3 = 83,
    [pbr::OriginalNameAttribute("reserved_4")] Reserved4 = 84,
    /// <summary>
    /// Cruising speed's speed factor sits at 85, between the reserved slots, while its time value
    /// is far away at 108, so an ability's values need not be adjacent.
    /// </summary>
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_CRUISINGSPEED_SPEEDFACTOR")] AttribExtraCruisingspeedSpeedfactor = 85,
    [pbr::OriginalNameAttribute("RESERVED_1")] Reserved1 = 86,
    [pbr::OriginalNameAttribute("RESERVED_2")] Reserved2 = 87,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_JERK_COOLDOWN")] AttribExtraJerkCooldown = 88,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_JERK_DURATION")] AttribExtraJerkDuration = 89,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_BLOBSEVADE_DURATION")] AttribExtraBlobsevadeDuration = 90,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_BLOBSEVADE_SPEEDFACTOR")] AttribExtraBlobsevadeSpeedfactor = 91,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_INVULNERABILITYBERSERK_DURATION")] AttribExtraInvulnerabilityberserkDuration = 92,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_INVULNERABILITYBERSERK_MASSBONUS")] AttribExtraInvulnerabilityberserkMassbonus = 93,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_MAGNETSECTOR_COOLDOWN")] AttribExtraMagnetsectorCooldown = 94,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_MAGNETSECTOR_DISTANCE")] AttribExtraMagnetsectorDistance = 95,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_WAVE_COOLDOWN")] AttribExtraWaveCooldown = 96,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_WAVE_ZONEWIDTH")] AttribExtraWaveZonewidth = 97,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_RAGE_DURATION")] AttribExtraRageDuration = 98,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_RAGE_SPEEDFACTOR")] AttribExtraRageSpeedfactor = 99,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_HEDGEHOG_COOLDOWN")] AttribExtraHedgehogCooldown = 100,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_HEDGEHOG_DISTANCE")] AttribExtraHedgehogDistance = 101,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_SPLITBYEAT_SLOWDOWN_DURATION")] AttribExtraSplitbyeatSlowdownDuration = 102,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_SPLITBYEAT_SLOWDOWN_SPEEDFACTOR")] AttribExtraSplitbyeatSlowdownSpeedfactor = 103,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_VORTEX_COOLDOWN")] AttribExtraVortexCooldown = 104,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_VORTEX_RADIUS")] AttribExtraVortexRadius = 105,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_VORTEXOUT_COOLDOWN")] AttribExtraVortexoutCooldown = 106,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_VORTEXOUT_RADIUS")] AttribExtraVortexoutRadius = 107,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_CRUISINGSPEED_TIME")] AttribExtraCruisingspeedTime = 108,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_LIGHTNINGSPLIT_PERIOD")] AttribExtraLightningsplitPeriod = 109,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_LIGHTNINGSPLIT_DISTANCE")] AttribExtraLightningsplitDistance = 110,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_LIGHTNINGSPLIT_CHANCE")] AttribExtraLightningsplitChance = 111,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_TELEPORTVORTEX_COOLDOWN")] AttribExtraTeleportvortexCooldown = 112,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_TELEPORTVORTEX_DISTANCE")] AttribExtraTeleportvortexDistance = 113,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_SPLITBYTAIL_LENGHT")] AttribExtraSplitbytailLenght = 114,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_PLASMABURST_COOLDOWN")] AttribExtraPlasmaburstCooldown = 115,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_PLASMABURST_DISTANCE")] AttribExtraPlasmaburstDistance = 116,
    /// <summary>
    /// Split-by-tail values are split between 114 (length) and 117 (slowdown duration), with plasma
    /// burst placed between them at 115–116.
    /// </summary>
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_SPLITBYTAIL_SLOWDOWN_DURATION")] AttribExtraSplitbytailSlowdownDuration = 117,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_KNOCKMASSFIELD_DISTANCE")] AttribExtraKnockmassfieldDistance = 118,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_KNOCKMASSFIELD_CHANCE")] AttribExtraKnockmassfieldChance = 119,
    /// <summary>
    /// Here the speed factor (120) comes before the duration (121). Rage at 98–99 and evade at
    /// 90–91 use the reverse order, so the order within a pair cannot be assumed.
    /// </summary>
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_SPEEDUPBYSPLIT_SPEEDFACTOR")] AttribExtraSpeedupbysplitSpeedfactor = 120,
    [pbr::OriginalNameAttribute("ATTRIB_EXTRA_SPEEDUPBYSPLIT_DURATION")] AttribExtraSpeedupbysplitDuration = 121,
    /// <summary>
    /// Appearence stands alone at 200, well above the highest ability value of 121, leaving 122–199
    /// unassigned.
    /// </summary>
    [pbr::OriginalNameAttribute("APPEARENCE")] Appearence = 200,
  }

}
