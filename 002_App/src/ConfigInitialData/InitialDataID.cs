#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigInitialData {

  #region Enums
  public enum InitialDataID {
    /// <summary>
    /// Start is 0, the proto3 default, so an unset InitialDataID field decodes as Start.
    /// </summary>
    [pbr::OriginalName("START")] Start = 0,
    [pbr::OriginalName("PDATA")] Pdata = 1,
    [pbr::OriginalName("BLOBS")] Blobs = 2,
    [pbr::OriginalName("ARENAS")] Arenas = 3,
    [pbr::OriginalName("BULLETS")] Bullets = 4,
    [pbr::OriginalName("SEEDS")] Seeds = 5,
    [pbr::OriginalName("EXTRAS")] Extras = 6,
    [pbr::OriginalName("BANNERS")] Banners = 7,
    [pbr::OriginalName("KBODIES")] Kbodies = 8,
    [pbr::OriginalName("ATTRIBUTES")] Attributes = 9,
    [pbr::OriginalName("SKILLS")] Skills = 10,
    [pbr::OriginalName("EQS")] Eqs = 11,
    [pbr::OriginalName("EMOTIONS")] Emotions = 12,
    [pbr::OriginalName("EXTERNAL_LOTS")] ExternalLots = 13,
    [pbr::OriginalName("INTERNAL_LOTS")] InternalLots = 14,
    [pbr::OriginalName("CONSUMABLES")] Consumables = 15,
    [pbr::OriginalName("ACHIEVEMENTS")] Achievements = 16,
    [pbr::OriginalName("MISSIONS")] Missions = 17,
    [pbr::OriginalName("CONFIG_GAME")] ConfigGame = 18,
    [pbr::OriginalName("QUESTS")] Quests = 19,
    [pbr::OriginalName("TOKENS")] Tokens = 20,
    [pbr::OriginalName("MINES")] Mines = 21,
    [pbr::OriginalName("GAME_SHOP")] GameShop = 22,
    [pbr::OriginalName("ROULETTES")] Roulettes = 23,
    [pbr::OriginalName("UPGRADE_SHOP")] UpgradeShop = 24,
    [pbr::OriginalName("CHESTS")] Chests = 25,
    [pbr::OriginalName("ADS")] Ads = 26,
    [pbr::OriginalName("LADDERS")] Ladders = 27,
    [pbr::OriginalName("OFFERS")] Offers = 28,
    [pbr::OriginalName("TUTORIAL")] Tutorial = 29,
    [pbr::OriginalName("INVITES")] Invites = 30,
    /// <summary>
    /// Number is 31, one past Invites, so it equals the count of section IDs 0 to 30; a section
    /// added before it has to move Number up to keep that true.
    /// </summary>
    [pbr::OriginalName("NUMBER")] Number = 31,
  }

  #endregion

}

#endregion Designer generated code
