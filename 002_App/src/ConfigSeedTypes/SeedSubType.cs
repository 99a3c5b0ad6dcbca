/*
 * Protobuf enum of seed subtypes, numbered 0 to 10 with no gaps.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigSeedTypes {

  #region Enums
  public enum SeedSubType {
    /// <summary>
    /// Plankton is 0, the proto3 default, so an unset subtype decodes as Plankton.
    /// </summary>
    [pbr::OriginalName("PLANKTON")] Plankton = 0,
    [pbr::OriginalName("GOLD")] Gold = 1,
    [pbr::OriginalName("BUBBLE")] Bubble = 2,
    /// <summary>
    /// The four bonus subtypes fill the unbroken run 3 to 6, so a range check from 3 to 6 matches
    /// exactly those four.
    /// </summary>
    [pbr::OriginalName("BONUS_PLANKTON_SOAK")] BonusPlanktonSoak = 3,
    [pbr::OriginalName("BONUS_MASS_SOAK")] BonusMassSoak = 4,
    [pbr::OriginalName("BONUS_SPEED_BOOST")] BonusSpeedBoost = 5,
    [pbr::OriginalName("BONUS_SCORE_BOOST")] BonusScoreBoost = 6,
    [pbr::OriginalName("SECRET")] Secret = 7,
    [pbr::OriginalName("CAGE")] Cage = 8,
    [pbr::OriginalName("SPLIT")] Split = 9,
    [pbr::OriginalName("MINES_PLANKTON")] MinesPlankton = 10,
  }

  #endregion

}

#endregion Designer generated code
