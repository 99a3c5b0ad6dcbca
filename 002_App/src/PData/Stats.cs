/*
 * Holds one player's counters, currency totals, flags, timestamps and multipliers, plus a list of
 * ConsumableEntry records, as a protobuf message, and converts it to and from the protobuf wire
 * format. Callers set plain properties. WriteTo emits each non-default scalar and every list entry
 * in field-number order, CalculateSize predicts that exact byte count, and
 * MergeFrom(CodedInputStream) reads tags back and skips the ones it does not recognise. The copy
 * constructor, Equals, GetHashCode and MergeFrom(Stats) each walk the same forty-five fields. A
 * field added to any of them must therefore be added to all of them and to both serialisation
 * methods.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace PData {

  /// <summary>
  /// Server-side and runtime stats
  /// </summary>
  public sealed class Stats : pb::IMessage<Stats> {
    /// <summary>
    /// Shared parser. Each parse builds an empty Stats through this lambda and fills it with
    /// MergeFrom(CodedInputStream), so parsing the same bytes twice gives two independent objects.
    /// </summary>
    private static readonly pb::MessageParser<Stats> _parser = new pb::MessageParser<Stats>(() => new Stats());
    /// <summary>
    /// Backing list for field 12. It is readonly and exposed only through a getter, so callers
    /// change its contents in place rather than replacing it, and it starts empty rather than null.
    /// </summary>
    private readonly pbc::RepeatedField<global::PData.ConsumableEntry> usedConsumables_ = new pbc::RepeatedField<global::PData.ConsumableEntry>();
    /// <summary>
    /// Codec for field 12 entries. 98 is the wire tag 12 &lt;&lt; 3 | 2 (length-delimited), and
    /// each ConsumableEntry is written as its own tagged, length-prefixed submessage and read back
    /// with ConsumableEntry.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::PData.ConsumableEntry> _repeated_usedConsumables_codec
        = pb::FieldCodec.ForMessage(98, global::PData.ConsumableEntry.Parser);

    /// <summary>Field number for the "acc_online" field.</summary>
    public const int AccOnlineFieldNumber = 1;
    /// <summary>
    /// Field 1, varint wire type, tag byte 8 (1 &lt;&lt; 3 | 0). Zero is the default and is never
    /// written, so a value of 300 costs 3 bytes on the wire: tag 8, then 0xAC 0x02.
    /// </summary>
    private uint accOnline_;
    /// <summary>
    /// time played
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AccOnline {
      get { return accOnline_; }
      // There is no range check: any uint, including 0, is accepted, and 0 simply makes the field
      // absent from WriteTo output.
      set {
        accOnline_ = value;
      }
    }

    /// <summary>Field number for the "acc_offline" field.</summary>
    public const int AccOfflineFieldNumber = 2;
    /// <summary>
    /// Field 2, tag 16, encoded like field 1 and left out of the output when 0.
    /// </summary>
    private uint accOffline_;
    /// <summary>
    /// time played
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AccOffline {
      get { return accOffline_; }
      set {
        accOffline_ = value;
      }
    }

    /// <summary>Field number for the "log_out_time" field.</summary>
    public const int LogOutTimeFieldNumber = 3;
    /// <summary>
    /// Field 3, tag 24, varint. It is stored as a plain uint with no unit conversion anywhere in
    /// this class.
    /// </summary>
    private uint logOutTime_;
    /// <summary>
    /// logout time
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LogOutTime {
      get { return logOutTime_; }
      set {
        logOutTime_ = value;
      }
    }

    /// <summary>Field number for the "gold" field.</summary>
    public const int GoldFieldNumber = 4;
    /// <summary>
    /// Field 4, tag 32. MergeFrom(Stats) copies it only when the source value is non-zero, so a
    /// merge cannot reset it to 0.
    /// </summary>
    private uint gold_;
    /// <summary>
    /// gold income
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }

    /// <summary>Field number for the "total_gold" field.</summary>
    public const int TotalGoldFieldNumber = 5;
    /// <summary>
    /// Field 5, tag 40. Nothing here ties it to Gold; the two are set and serialised independently.
    /// </summary>
    private uint totalGold_;
    /// <summary>
    /// total earned gold
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TotalGold {
      get { return totalGold_; }
      set {
        totalGold_ = value;
      }
    }

    /// <summary>Field number for the "battles_count" field.</summary>
    public const int BattlesCountFieldNumber = 6;
    /// <summary>
    /// Field 6, tag 48, varint.
    /// </summary>
    private uint battlesCount_;
    /// <summary>
    /// count of battles the player fight
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint BattlesCount {
      get { return battlesCount_; }
      set {
        battlesCount_ = value;
      }
    }

    /// <summary>Field number for the "silver" field.</summary>
    public const int SilverFieldNumber = 7;
    /// <summary>
    /// Field 7, tag 56, varint.
    /// </summary>
    private uint silver_;
    /// <summary>
    /// collected silver
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Silver {
      get { return silver_; }
      set {
        silver_ = value;
      }
    }

    /// <summary>Field number for the "total_silver" field.</summary>
    public const int TotalSilverFieldNumber = 8;
    /// <summary>
    /// Field 8, tag 64. Like TotalGold, it is kept apart from Silver with no arithmetic linking
    /// them.
    /// </summary>
    private uint totalSilver_;
    /// <summary>
    /// total collected silver
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TotalSilver {
      get { return totalSilver_; }
      set {
        totalSilver_ = value;
      }
    }

    /// <summary>Field number for the "gold_2_silver" field.</summary>
    public const int Gold2SilverFieldNumber = 9;
    /// <summary>
    /// Field 9, tag 72 (9 &lt;&lt; 3 | 0).
    /// </summary>
    private uint gold2Silver_;
    /// <summary>
    /// gold exchanged to silver
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Gold2Silver {
      get { return gold2Silver_; }
      set {
        gold2Silver_ = value;
      }
    }

    /// <summary>Field number for the "completed_daily_quests" field.</summary>
    public const int CompletedDailyQuestsFieldNumber = 10;
    /// <summary>
    /// Field 10, tag 80, varint.
    /// </summary>
    private uint completedDailyQuests_;
    /// <summary>
    /// number of random quests achievemented for all time
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CompletedDailyQuests {
      get { return completedDailyQuests_; }
      set {
        completedDailyQuests_ = value;
      }
    }

    /// <summary>Field number for the "eaten_seeds" field.</summary>
    public const int EatenSeedsFieldNumber = 11;
    /// <summary>
    /// Field 11, tag 88. It is the last scalar before the list at field 12.
    /// </summary>
    private uint eatenSeeds_;
    /// <summary>
    /// number of seeds eaten
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EatenSeeds {
      get { return eatenSeeds_; }
      set {
        eatenSeeds_ = value;
      }
    }

    /// <summary>Field number for the "used_consumables" field.</summary>
    public const int UsedConsumablesFieldNumber = 12;
    /// <summary>
    /// number of consumables used in battle for all time
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::PData.ConsumableEntry> UsedConsumables {
      // Returns the live list itself. There is no setter, and Clone or the copy constructor is
      // needed to get an independent list.
      get { return usedConsumables_; }
    }

    /// <summary>Field number for the "eaten_mines" field.</summary>
    public const int EatenMinesFieldNumber = 13;
    /// <summary>
    /// Field 13, tag 104. WriteTo follows field-number order, so this is written right after the
    /// list entries.
    /// </summary>
    private uint eatenMines_;
    /// <summary>
    /// number of mines eaten
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EatenMines {
      get { return eatenMines_; }
      set {
        eatenMines_ = value;
      }
    }

    /// <summary>Field number for the "kills" field.</summary>
    public const int KillsFieldNumber = 14;
    /// <summary>
    /// Field 14, tag 112, varint.
    /// </summary>
    private uint kills_;
    /// <summary>
    /// number of players killed directly
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Kills {
      get { return kills_; }
      set {
        kills_ = value;
      }
    }

    /// <summary>Field number for the "used_active_ability" field.</summary>
    public const int UsedActiveAbilityFieldNumber = 15;
    /// <summary>
    /// Field 15, tag 120, the highest field whose tag fits in one byte. From field 16 on, 16
    /// &lt;&lt; 3 = 128 needs a second varint byte.
    /// </summary>
    private uint usedActiveAbility_;
    /// <summary>
    /// number of used activeAbilities for all time
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint UsedActiveAbility {
      get { return usedActiveAbility_; }
      set {
        usedActiveAbility_ = value;
      }
    }

    /// <summary>Field number for the "in_battle_time" field.</summary>
    public const int InBattleTimeFieldNumber = 16;
    /// <summary>
    /// Field 16, tag 128, written as the two bytes 128, 1 (the varint of 128). That is why its size
    /// term adds 2 rather than 1.
    /// </summary>
    private uint inBattleTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint InBattleTime {
      get { return inBattleTime_; }
      set {
        inBattleTime_ = value;
      }
    }

    /// <summary>Field number for the "max_mass" field.</summary>
    public const int MaxMassFieldNumber = 17;
    /// <summary>
    /// Field 17, tag 136, written as bytes 136, 1.
    /// </summary>
    private uint maxMass_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxMass {
      get { return maxMass_; }
      set {
        maxMass_ = value;
      }
    }

    /// <summary>Field number for the "is_linked_to_social_network" field.</summary>
    public const int IsLinkedToSocialNetworkFieldNumber = 18;
    /// <summary>
    /// Field 18, tag 144, varint bool. Only true is written, as one byte, so the field costs either
    /// 3 bytes or nothing.
    /// </summary>
    private bool isLinkedToSocialNetwork_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsLinkedToSocialNetwork {
      get { return isLinkedToSocialNetwork_; }
      set {
        isLinkedToSocialNetwork_ = value;
      }
    }

    /// <summary>Field number for the "region" field.</summary>
    public const int RegionFieldNumber = 19;
    /// <summary>
    /// Field 19, tag 154 (19 &lt;&lt; 3 | 2, length-delimited). It is initialised to an empty
    /// string rather than null, which the Length checks in GetHashCode, WriteTo and MergeFrom
    /// depend on.
    /// </summary>
    private string region_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Region {
      get { return region_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, which keeps the non-null rule those
        // Length checks need. An empty string is allowed and leaves the field out of the output.
        region_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "score_multiplier" field.</summary>
    public const int ScoreMultiplierFieldNumber = 20;
    /// <summary>
    /// Field 20, fixed32 float, tag 165 (20 &lt;&lt; 3 | 5), with a 4-byte payload whenever
    /// present. A stored -0.0 compares equal to 0F and is therefore treated as unset.
    /// </summary>
    private float scoreMultiplier_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ScoreMultiplier {
      get { return scoreMultiplier_; }
      set {
        scoreMultiplier_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 21;
    /// <summary>
    /// Field 21, tag 170, length-delimited UTF-8 string. It follows the same non-null rule as
    /// Region.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // Setting Name to null throws; setting it to an empty string drops the field from
        // serialisation.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "database_id" field.</summary>
    public const int DatabaseIDFieldNumber = 22;
    /// <summary>
    /// Field 22, tag 176, written as the two bytes 176, 1.
    /// </summary>
    private uint databaseID_;
    /// <summary>
    /// SQL id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DatabaseID {
      get { return databaseID_; }
      set {
        databaseID_ = value;
      }
    }

    /// <summary>Field number for the "bought_consumables_count" field.</summary>
    public const int BoughtConsumablesCountFieldNumber = 23;
    /// <summary>
    /// Field 23, tag 184, varint.
    /// </summary>
    private uint boughtConsumablesCount_;
    /// <summary>
    /// count of consumables bought by the player
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint BoughtConsumablesCount {
      get { return boughtConsumablesCount_; }
      set {
        boughtConsumablesCount_ = value;
      }
    }

    /// <summary>Field number for the "completed_missions" field.</summary>
    public const int CompletedMissionsFieldNumber = 24;
    /// <summary>
    /// Field 24, tag 192, varint.
    /// </summary>
    private uint completedMissions_;
    /// <summary>
    /// count of completed missions
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CompletedMissions {
      get { return completedMissions_; }
      set {
        completedMissions_ = value;
      }
    }

    /// <summary>Field number for the "opened_account_skills_count" field.</summary>
    public const int OpenedAccountSkillsCountFieldNumber = 25;
    /// <summary>
    /// Field 25, tag 200, varint.
    /// </summary>
    private uint openedAccountSkillsCount_;
    /// <summary>
    /// count of opened skills for account
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OpenedAccountSkillsCount {
      get { return openedAccountSkillsCount_; }
      set {
        openedAccountSkillsCount_ = value;
      }
    }

    /// <summary>Field number for the "opened_blob_skills_count" field.</summary>
    public const int OpenedBlobSkillsCountFieldNumber = 26;
    /// <summary>
    /// Field 26, tag 208. It is counted separately from field 25, and nothing checks the two
    /// against each other.
    /// </summary>
    private uint openedBlobSkillsCount_;
    /// <summary>
    /// count of opened skills for blob
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OpenedBlobSkillsCount {
      get { return openedBlobSkillsCount_; }
      set {
        openedBlobSkillsCount_ = value;
      }
    }

    /// <summary>Field number for the "opened_chests_count" field.</summary>
    public const int OpenedChestsCountFieldNumber = 27;
    /// <summary>
    /// Field 27, tag 216, varint.
    /// </summary>
    private uint openedChestsCount_;
    /// <summary>
    /// count of opened chest
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OpenedChestsCount {
      get { return openedChestsCount_; }
      set {
        openedChestsCount_ = value;
      }
    }

    /// <summary>Field number for the "free_roulette_roll" field.</summary>
    public const int FreeRouletteRollFieldNumber = 28;
    /// <summary>
    /// Field 28, tag 224, varint.
    /// </summary>
    private uint freeRouletteRoll_;
    /// <summary>
    /// count of often taken free roll in the roulette in a row
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FreeRouletteRoll {
      get { return freeRouletteRoll_; }
      set {
        freeRouletteRoll_ = value;
      }
    }

    /// <summary>Field number for the "free_respawn" field.</summary>
    public const int FreeRespawnFieldNumber = 29;
    /// <summary>
    /// Field 29, tag 232, varint.
    /// </summary>
    private uint freeRespawn_;
    /// <summary>
    /// count of free respawns
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FreeRespawn {
      get { return freeRespawn_; }
      set {
        freeRespawn_ = value;
      }
    }

    /// <summary>Field number for the "reopen_chests_count" field.</summary>
    public const int ReopenChestsCountFieldNumber = 30;
    /// <summary>
    /// Field 30, tag 240, varint.
    /// </summary>
    private uint reopenChestsCount_;
    /// <summary>
    /// count of opens chest when chest already slot
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ReopenChestsCount {
      get { return reopenChestsCount_; }
      set {
        reopenChestsCount_ = value;
      }
    }

    /// <summary>Field number for the "last_change_region_time" field.</summary>
    public const int LastChangeRegionTimeFieldNumber = 31;
    /// <summary>
    /// Field 31, tag 248, the last tag whose second byte is 1. Field 32 moves on to second byte 2.
    /// </summary>
    private uint lastChangeRegionTime_;
    /// <summary>
    /// unix time of the last region change
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LastChangeRegionTime {
      get { return lastChangeRegionTime_; }
      set {
        lastChangeRegionTime_ = value;
      }
    }

    /// <summary>Field number for the "silver_multiplier" field.</summary>
    public const int SilverMultiplierFieldNumber = 32;
    /// <summary>
    /// Field 32, fixed32 float, tag 261. Since 261 = 2 × 128 + 5, the varint bytes are 133 (5 |
    /// 0x80) and 2. The value is stored as given; no percent scaling happens in this class.
    /// </summary>
    private float silverMultiplier_;
    /// <summary>
    /// Silver multiplier (in %).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SilverMultiplier {
      get { return silverMultiplier_; }
      set {
        silverMultiplier_ = value;
      }
    }

    /// <summary>Field number for the "tokens_count" field.</summary>
    public const int TokensCountFieldNumber = 33;
    /// <summary>
    /// Field 33, tag 264, written as bytes 136, 2.
    /// </summary>
    private uint tokensCount_;
    /// <summary>
    /// count of tokens spent
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TokensCount {
      get { return tokensCount_; }
      set {
        tokensCount_ = value;
      }
    }

    /// <summary>Field number for the "ads_watched_count" field.</summary>
    public const int AdsWatchedCountFieldNumber = 34;
    /// <summary>
    /// Field 34, tag 272, varint.
    /// </summary>
    private uint adsWatchedCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AdsWatchedCount {
      get { return adsWatchedCount_; }
      set {
        adsWatchedCount_ = value;
      }
    }

    /// <summary>Field number for the "login_unix_time" field.</summary>
    public const int LoginUnixTimeFieldNumber = 35;
    /// <summary>
    /// Field 35, tag 280. As a uint it holds 0 to 4294967295, and 0 is never written.
    /// </summary>
    private uint loginUnixTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LoginUnixTime {
      get { return loginUnixTime_; }
      set {
        loginUnixTime_ = value;
      }
    }

    /// <summary>Field number for the "session_id" field.</summary>
    public const int SessionIDFieldNumber = 36;
    /// <summary>
    /// Field 36, signed 64-bit varint, tag 288. There is no zigzag step, so a negative value takes
    /// the full 10-byte varint and -1 costs 2 + 10 = 12 bytes.
    /// </summary>
    private long sessionID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long SessionID {
      get { return sessionID_; }
      set {
        sessionID_ = value;
      }
    }

    /// <summary>Field number for the "account_creation_time" field.</summary>
    public const int AccountCreationTimeFieldNumber = 37;
    /// <summary>
    /// Field 37, tag 296, varint.
    /// </summary>
    private uint accountCreationTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AccountCreationTime {
      get { return accountCreationTime_; }
      set {
        accountCreationTime_ = value;
      }
    }

    /// <summary>Field number for the "total_silver_in_battle" field.</summary>
    public const int TotalSilverInBattleFieldNumber = 38;
    /// <summary>
    /// Field 38, tag 304. It is separate from TotalSilver, and nothing here adds one into the
    /// other.
    /// </summary>
    private uint totalSilverInBattle_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TotalSilverInBattle {
      get { return totalSilverInBattle_; }
      set {
        totalSilverInBattle_ = value;
      }
    }

    /// <summary>Field number for the "double_tokens_count" field.</summary>
    public const int DoubleTokensCountFieldNumber = 39;
    /// <summary>
    /// Field 39, tag 312, varint.
    /// </summary>
    private uint doubleTokensCount_;
    /// <summary>
    /// count of double tokens spent
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DoubleTokensCount {
      get { return doubleTokensCount_; }
      set {
        doubleTokensCount_ = value;
      }
    }

    /// <summary>Field number for the "is_marketing_conversion_received" field.</summary>
    public const int IsMarketingConversionReceivedFieldNumber = 40;
    /// <summary>
    /// Field 40, tag 320, bool that is written only when true.
    /// </summary>
    private bool isMarketingConversionReceived_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsMarketingConversionReceived {
      get { return isMarketingConversionReceived_; }
      set {
        isMarketingConversionReceived_ = value;
      }
    }

    /// <summary>Field number for the "isMarketRated" field.</summary>
    public const int IsMarketRatedFieldNumber = 41;
    /// <summary>
    /// Field 41, tag 328, bool. The binary tag depends only on the number 41, not on the proto
    /// name.
    /// </summary>
    private bool isMarketRated_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsMarketRated {
      get { return isMarketRated_; }
      set {
        isMarketRated_ = value;
      }
    }

    /// <summary>Field number for the "is_referrer_plume" field.</summary>
    public const int ReferrerPlumeFieldNumber = 42;
    /// <summary>
    /// Field 42, tag 336, bool that is written only when true.
    /// </summary>
    private bool referrerPlume_;
    /// <summary>
    /// Referrer boost
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ReferrerPlume {
      get { return referrerPlume_; }
      set {
        referrerPlume_ = value;
      }
    }

    /// <summary>Field number for the "is_referrer_prestige_crown" field.</summary>
    public const int ReferrerPrestigeCrownFieldNumber = 43;
    /// <summary>
    /// Field 43, tag 344, bool.
    /// </summary>
    private bool referrerPrestigeCrown_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ReferrerPrestigeCrown {
      get { return referrerPrestigeCrown_; }
      set {
        referrerPrestigeCrown_ = value;
      }
    }

    /// <summary>Field number for the "referrer_score_multiplier" field.</summary>
    public const int ReferrerScoreMultiplierFieldNumber = 44;
    /// <summary>
    /// Field 44, fixed32 float, tag 357 = 2 × 128 + 101, written as bytes 229 (101 | 0x80) and 2.
    /// </summary>
    private float referrerScoreMultiplier_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ReferrerScoreMultiplier {
      get { return referrerScoreMultiplier_; }
      set {
        referrerScoreMultiplier_ = value;
      }
    }

    /// <summary>Field number for the "referrer_silver_multiplier" field.</summary>
    public const int ReferrerSilverMultiplierFieldNumber = 45;
    /// <summary>
    /// Field 45, fixed32 float, tag 365, written as bytes 237, 2. This is the highest field number
    /// in the message.
    /// </summary>
    private float referrerSilverMultiplier_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ReferrerSilverMultiplier {
      get { return referrerSilverMultiplier_; }
      set {
        referrerSilverMultiplier_ = value;
      }
    }

    /// <summary>
    /// Leaves every scalar at its default (0, false or empty string) and the list empty. A Stats
    /// built this way serialises to zero bytes, and CalculateSize returns 0. The attribute makes
    /// debuggers step through these members as non-user code.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Stats() {
    }

    /// <summary>
    /// Copy constructor used by Clone. Scalars are copied by value, strings by reference since they
    /// are immutable, and the list goes through RepeatedField.Clone. A null argument throws
    /// NullReferenceException on the first field read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Stats(Stats other) : this() {
      accOnline_ = other.accOnline_;
      accOffline_ = other.accOffline_;
      logOutTime_ = other.logOutTime_;
      gold_ = other.gold_;
      totalGold_ = other.totalGold_;
      battlesCount_ = other.battlesCount_;
      silver_ = other.silver_;
      totalSilver_ = other.totalSilver_;
      gold2Silver_ = other.gold2Silver_;
      completedDailyQuests_ = other.completedDailyQuests_;
      eatenSeeds_ = other.eatenSeeds_;
      // Clone gives a new list instance, so adding to or removing from either message's list
      // leaves the other's unchanged.
      usedConsumables_ = other.usedConsumables_.Clone();
      eatenMines_ = other.eatenMines_;
      kills_ = other.kills_;
      usedActiveAbility_ = other.usedActiveAbility_;
      inBattleTime_ = other.inBattleTime_;
      maxMass_ = other.maxMass_;
      isLinkedToSocialNetwork_ = other.isLinkedToSocialNetwork_;
      region_ = other.region_;
      scoreMultiplier_ = other.scoreMultiplier_;
      name_ = other.name_;
      databaseID_ = other.databaseID_;
      boughtConsumablesCount_ = other.boughtConsumablesCount_;
      completedMissions_ = other.completedMissions_;
      openedAccountSkillsCount_ = other.openedAccountSkillsCount_;
      openedBlobSkillsCount_ = other.openedBlobSkillsCount_;
      openedChestsCount_ = other.openedChestsCount_;
      freeRouletteRoll_ = other.freeRouletteRoll_;
      freeRespawn_ = other.freeRespawn_;
      reopenChestsCount_ = other.reopenChestsCount_;
      lastChangeRegionTime_ = other.lastChangeRegionTime_;
      silverMultiplier_ = other.silverMultiplier_;
      tokensCount_ = other.tokensCount_;
      adsWatchedCount_ = other.adsWatchedCount_;
      loginUnixTime_ = other.loginUnixTime_;
      sessionID_ = other.sessionID_;
      accountCreationTime_ = other.accountCreationTime_;
      totalSilverInBattle_ = other.totalSilverInBattle_;
      doubleTokensCount_ = other.doubleTokensCount_;
      isMarketingConversionReceived_ = other.isMarketingConversionReceived_;
      isMarketRated_ = other.isMarketRated_;
      referrerPlume_ = other.referrerPlume_;
      referrerPrestigeCrown_ = other.referrerPrestigeCrown_;
      referrerScoreMultiplier_ = other.referrerScoreMultiplier_;
      referrerSilverMultiplier_ = other.referrerSilverMultiplier_;
    }

    /// <summary>
    /// Static entry point for parsing, as in Stats.Parser.ParseFrom(bytes). It returns the shared
    /// _parser.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Stats> Parser { get { return _parser; } }

    /// <summary>
    /// Reflection descriptor used by JSON formatting and other reflection-based library code. It is
    /// entry 0 of StatsReflection.Descriptor.MessageTypes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::PData.StatsReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Explicit IMessage implementation that forwards to the static Descriptor, so instance and
    /// static access return the same object.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Returns a copy that can be edited independently; see the copy constructor for how the list
    /// is handled.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Stats Clone() {
      return new Stats(this);
    }

    /// <summary>
    /// Casts with as, so a null or non-Stats argument becomes null and the typed Equals returns
    /// false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Stats);
    }

    /// <summary>
    /// Field-by-field equality in field-number order, returning false at the first difference.
    /// Strings use ordinal == comparison, floats use ==, and the list compares entries by position,
    /// so the same entries in a different order make two messages unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Stats other) {
      // A null argument is never equal, and the same reference is equal without any field being
      // compared.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (AccOnline != other.AccOnline) return false;
      if (AccOffline != other.AccOffline) return false;
      if (LogOutTime != other.LogOutTime) return false;
      if (Gold != other.Gold) return false;
      if (TotalGold != other.TotalGold) return false;
      if (BattlesCount != other.BattlesCount) return false;
      if (Silver != other.Silver) return false;
      if (TotalSilver != other.TotalSilver) return false;
      if (Gold2Silver != other.Gold2Silver) return false;
      if (CompletedDailyQuests != other.CompletedDailyQuests) return false;
      if (EatenSeeds != other.EatenSeeds) return false;
      // Delegates to RepeatedField.Equals, which compares the counts and then each pair of entries
      // at the same index.
      if(!usedConsumables_.Equals(other.usedConsumables_)) return false;
      if (EatenMines != other.EatenMines) return false;
      if (Kills != other.Kills) return false;
      if (UsedActiveAbility != other.UsedActiveAbility) return false;
      if (InBattleTime != other.InBattleTime) return false;
      if (MaxMass != other.MaxMass) return false;
      if (IsLinkedToSocialNetwork != other.IsLinkedToSocialNetwork) return false;
      if (Region != other.Region) return false;
      if (ScoreMultiplier != other.ScoreMultiplier) return false;
      if (Name != other.Name) return false;
      if (DatabaseID != other.DatabaseID) return false;
      if (BoughtConsumablesCount != other.BoughtConsumablesCount) return false;
      if (CompletedMissions != other.CompletedMissions) return false;
      if (OpenedAccountSkillsCount != other.OpenedAccountSkillsCount) return false;
      if (OpenedBlobSkillsCount != other.OpenedBlobSkillsCount) return false;
      if (OpenedChestsCount != other.OpenedChestsCount) return false;
      if (FreeRouletteRoll != other.FreeRouletteRoll) return false;
      if (FreeRespawn != other.FreeRespawn) return false;
      if (ReopenChestsCount != other.ReopenChestsCount) return false;
      if (LastChangeRegionTime != other.LastChangeRegionTime) return false;
      if (SilverMultiplier != other.SilverMultiplier) return false;
      if (TokensCount != other.TokensCount) return false;
      if (AdsWatchedCount != other.AdsWatchedCount) return false;
      if (LoginUnixTime != other.LoginUnixTime) return false;
      if (SessionID != other.SessionID) return false;
      if (AccountCreationTime != other.AccountCreationTime) return false;
      if (TotalSilverInBattle != other.TotalSilverInBattle) return false;
      if (DoubleTokensCount != other.DoubleTokensCount) return false;
      if (IsMarketingConversionReceived != other.IsMarketingConversionReceived) return false;
      if (IsMarketRated != other.IsMarketRated) return false;
      if (ReferrerPlume != other.ReferrerPlume) return false;
      if (ReferrerPrestigeCrown != other.ReferrerPrestigeCrown) return false;
      if (ReferrerScoreMultiplier != other.ReferrerScoreMultiplier) return false;
      if (ReferrerSilverMultiplier != other.ReferrerSilverMultiplier) return false;
      return true;
    }

    /// <summary>
    /// Starts from 1 and XORs in the hash of each scalar that differs from its default, plus the
    /// list's hash unconditionally. Equal messages share the same non-default fields, so their
    /// hashes match. Example: with only Gold = 5 set, the result is 1 ^ 5 ^ the empty list's hash,
    /// because uint.GetHashCode returns the value itself.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (AccOnline != 0) hash ^= AccOnline.GetHashCode();
      if (AccOffline != 0) hash ^= AccOffline.GetHashCode();
      if (LogOutTime != 0) hash ^= LogOutTime.GetHashCode();
      if (Gold != 0) hash ^= Gold.GetHashCode();
      if (TotalGold != 0) hash ^= TotalGold.GetHashCode();
      if (BattlesCount != 0) hash ^= BattlesCount.GetHashCode();
      if (Silver != 0) hash ^= Silver.GetHashCode();
      if (TotalSilver != 0) hash ^= TotalSilver.GetHashCode();
      if (Gold2Silver != 0) hash ^= Gold2Silver.GetHashCode();
      if (CompletedDailyQuests != 0) hash ^= CompletedDailyQuests.GetHashCode();
      if (EatenSeeds != 0) hash ^= EatenSeeds.GetHashCode();
      // The list has no default test, so its hash is folded in even when it is empty.
      hash ^= usedConsumables_.GetHashCode();
      if (EatenMines != 0) hash ^= EatenMines.GetHashCode();
      if (Kills != 0) hash ^= Kills.GetHashCode();
      if (UsedActiveAbility != 0) hash ^= UsedActiveAbility.GetHashCode();
      if (InBattleTime != 0) hash ^= InBattleTime.GetHashCode();
      if (MaxMass != 0) hash ^= MaxMass.GetHashCode();
      if (IsLinkedToSocialNetwork != false) hash ^= IsLinkedToSocialNetwork.GetHashCode();
      if (Region.Length != 0) hash ^= Region.GetHashCode();
      if (ScoreMultiplier != 0F) hash ^= ScoreMultiplier.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (DatabaseID != 0) hash ^= DatabaseID.GetHashCode();
      if (BoughtConsumablesCount != 0) hash ^= BoughtConsumablesCount.GetHashCode();
      if (CompletedMissions != 0) hash ^= CompletedMissions.GetHashCode();
      if (OpenedAccountSkillsCount != 0) hash ^= OpenedAccountSkillsCount.GetHashCode();
      if (OpenedBlobSkillsCount != 0) hash ^= OpenedBlobSkillsCount.GetHashCode();
      if (OpenedChestsCount != 0) hash ^= OpenedChestsCount.GetHashCode();
      if (FreeRouletteRoll != 0) hash ^= FreeRouletteRoll.GetHashCode();
      if (FreeRespawn != 0) hash ^= FreeRespawn.GetHashCode();
      if (ReopenChestsCount != 0) hash ^= ReopenChestsCount.GetHashCode();
      if (LastChangeRegionTime != 0) hash ^= LastChangeRegionTime.GetHashCode();
      if (SilverMultiplier != 0F) hash ^= SilverMultiplier.GetHashCode();
      if (TokensCount != 0) hash ^= TokensCount.GetHashCode();
      if (AdsWatchedCount != 0) hash ^= AdsWatchedCount.GetHashCode();
      if (LoginUnixTime != 0) hash ^= LoginUnixTime.GetHashCode();
      if (SessionID != 0L) hash ^= SessionID.GetHashCode();
      if (AccountCreationTime != 0) hash ^= AccountCreationTime.GetHashCode();
      if (TotalSilverInBattle != 0) hash ^= TotalSilverInBattle.GetHashCode();
      if (DoubleTokensCount != 0) hash ^= DoubleTokensCount.GetHashCode();
      if (IsMarketingConversionReceived != false) hash ^= IsMarketingConversionReceived.GetHashCode();
      if (IsMarketRated != false) hash ^= IsMarketRated.GetHashCode();
      if (ReferrerPlume != false) hash ^= ReferrerPlume.GetHashCode();
      if (ReferrerPrestigeCrown != false) hash ^= ReferrerPrestigeCrown.GetHashCode();
      if (ReferrerScoreMultiplier != 0F) hash ^= ReferrerScoreMultiplier.GetHashCode();
      if (ReferrerSilverMultiplier != 0F) hash ^= ReferrerSilverMultiplier.GetHashCode();
      return hash;
    }

    /// <summary>
    /// Produces JSON text through JsonFormatter.ToDiagnosticString, meant for logs and debugging
    /// output.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes each non-default scalar as tag then value in ascending field-number order, with the
    /// list entries placed between fields 11 and 13. The raw tag bytes are precomputed varints of
    /// field &lt;&lt; 3 | wire type: one byte up to field 15 and two bytes from field 16. An object
    /// holding only defaults writes nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (AccOnline != 0) {
        // Tag 8 is field 1 << 3 | 0 (varint).
        output.WriteRawTag(8);
        output.WriteUInt32(AccOnline);
      }
      if (AccOffline != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(AccOffline);
      }
      if (LogOutTime != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(LogOutTime);
      }
      if (Gold != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(Gold);
      }
      if (TotalGold != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(TotalGold);
      }
      if (BattlesCount != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(BattlesCount);
      }
      if (Silver != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(Silver);
      }
      if (TotalSilver != 0) {
        output.WriteRawTag(64);
        output.WriteUInt32(TotalSilver);
      }
      if (Gold2Silver != 0) {
        output.WriteRawTag(72);
        output.WriteUInt32(Gold2Silver);
      }
      if (CompletedDailyQuests != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(CompletedDailyQuests);
      }
      if (EatenSeeds != 0) {
        output.WriteRawTag(88);
        output.WriteUInt32(EatenSeeds);
      }
      // Writes one tag-98, length-prefixed entry per list element. An empty list writes nothing,
      // so no default test is needed here.
      usedConsumables_.WriteTo(output, _repeated_usedConsumables_codec);
      if (EatenMines != 0) {
        output.WriteRawTag(104);
        output.WriteUInt32(EatenMines);
      }
      if (Kills != 0) {
        output.WriteRawTag(112);
        output.WriteUInt32(Kills);
      }
      if (UsedActiveAbility != 0) {
        output.WriteRawTag(120);
        output.WriteUInt32(UsedActiveAbility);
      }
      if (InBattleTime != 0) {
        // Two tag bytes: field 16 gives 128, whose varint is 0x80 0x01.
        output.WriteRawTag(128, 1);
        output.WriteUInt32(InBattleTime);
      }
      if (MaxMass != 0) {
        output.WriteRawTag(136, 1);
        output.WriteUInt32(MaxMass);
      }
      if (IsLinkedToSocialNetwork != false) {
        output.WriteRawTag(144, 1);
        output.WriteBool(IsLinkedToSocialNetwork);
      }
      if (Region.Length != 0) {
        // The bytes 154, 1 are the varint of 154 = 19 << 3 | 2. WriteString then emits the UTF-8
        // byte length followed by the bytes.
        output.WriteRawTag(154, 1);
        output.WriteString(Region);
      }
      if (ScoreMultiplier != 0F) {
        // Wire type 5: WriteFloat emits the float as 4 little-endian bytes.
        output.WriteRawTag(165, 1);
        output.WriteFloat(ScoreMultiplier);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(170, 1);
        output.WriteString(Name);
      }
      if (DatabaseID != 0) {
        output.WriteRawTag(176, 1);
        output.WriteUInt32(DatabaseID);
      }
      if (BoughtConsumablesCount != 0) {
        output.WriteRawTag(184, 1);
        output.WriteUInt32(BoughtConsumablesCount);
      }
      if (CompletedMissions != 0) {
        output.WriteRawTag(192, 1);
        output.WriteUInt32(CompletedMissions);
      }
      if (OpenedAccountSkillsCount != 0) {
        output.WriteRawTag(200, 1);
        output.WriteUInt32(OpenedAccountSkillsCount);
      }
      if (OpenedBlobSkillsCount != 0) {
        output.WriteRawTag(208, 1);
        output.WriteUInt32(OpenedBlobSkillsCount);
      }
      if (OpenedChestsCount != 0) {
        output.WriteRawTag(216, 1);
        output.WriteUInt32(OpenedChestsCount);
      }
      if (FreeRouletteRoll != 0) {
        output.WriteRawTag(224, 1);
        output.WriteUInt32(FreeRouletteRoll);
      }
      if (FreeRespawn != 0) {
        output.WriteRawTag(232, 1);
        output.WriteUInt32(FreeRespawn);
      }
      if (ReopenChestsCount != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(ReopenChestsCount);
      }
      if (LastChangeRegionTime != 0) {
        output.WriteRawTag(248, 1);
        output.WriteUInt32(LastChangeRegionTime);
      }
      if (SilverMultiplier != 0F) {
        // The bytes 133, 2 encode tag 261 = 32 << 3 | 5, the first tag whose second byte is 2.
        output.WriteRawTag(133, 2);
        output.WriteFloat(SilverMultiplier);
      }
      if (TokensCount != 0) {
        output.WriteRawTag(136, 2);
        output.WriteUInt32(TokensCount);
      }
      if (AdsWatchedCount != 0) {
        output.WriteRawTag(144, 2);
        output.WriteUInt32(AdsWatchedCount);
      }
      if (LoginUnixTime != 0) {
        output.WriteRawTag(152, 2);
        output.WriteUInt32(LoginUnixTime);
      }
      if (SessionID != 0L) {
        output.WriteRawTag(160, 2);
        // WriteInt64 writes the signed value as a plain varint, and negative values sign-extend to
        // 10 bytes.
        output.WriteInt64(SessionID);
      }
      if (AccountCreationTime != 0) {
        output.WriteRawTag(168, 2);
        output.WriteUInt32(AccountCreationTime);
      }
      if (TotalSilverInBattle != 0) {
        output.WriteRawTag(176, 2);
        output.WriteUInt32(TotalSilverInBattle);
      }
      if (DoubleTokensCount != 0) {
        output.WriteRawTag(184, 2);
        output.WriteUInt32(DoubleTokensCount);
      }
      if (IsMarketingConversionReceived != false) {
        output.WriteRawTag(192, 2);
        output.WriteBool(IsMarketingConversionReceived);
      }
      if (IsMarketRated != false) {
        output.WriteRawTag(200, 2);
        output.WriteBool(IsMarketRated);
      }
      if (ReferrerPlume != false) {
        output.WriteRawTag(208, 2);
        output.WriteBool(ReferrerPlume);
      }
      if (ReferrerPrestigeCrown != false) {
        output.WriteRawTag(216, 2);
        output.WriteBool(ReferrerPrestigeCrown);
      }
      if (ReferrerScoreMultiplier != 0F) {
        output.WriteRawTag(229, 2);
        output.WriteFloat(ReferrerScoreMultiplier);
      }
      if (ReferrerSilverMultiplier != 0F) {
        output.WriteRawTag(237, 2);
        output.WriteFloat(ReferrerSilverMultiplier);
      }
    }

    /// <summary>
    /// Must return exactly the byte count WriteTo produces, because the library sizes buffers and
    /// length prefixes from it before writing. Its conditions mirror WriteTo one for one. Each term
    /// is tag bytes plus value bytes: 1 tag byte for fields 1–15 and 2 for fields 16–45.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (AccOnline != 0) {
        // Example: AccOnline = 300 needs a 2-byte varint, so this adds 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AccOnline);
      }
      if (AccOffline != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AccOffline);
      }
      if (LogOutTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LogOutTime);
      }
      if (Gold != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Gold);
      }
      if (TotalGold != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TotalGold);
      }
      if (BattlesCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BattlesCount);
      }
      if (Silver != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Silver);
      }
      if (TotalSilver != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TotalSilver);
      }
      if (Gold2Silver != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Gold2Silver);
      }
      if (CompletedDailyQuests != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CompletedDailyQuests);
      }
      if (EatenSeeds != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EatenSeeds);
      }
      // The list counts its own tags and length prefixes: per entry, 1 tag byte, the length varint
      // and the entry's encoded size.
      size += usedConsumables_.CalculateSize(_repeated_usedConsumables_codec);
      if (EatenMines != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EatenMines);
      }
      if (Kills != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Kills);
      }
      if (UsedActiveAbility != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UsedActiveAbility);
      }
      if (InBattleTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(InBattleTime);
      }
      if (MaxMass != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MaxMass);
      }
      if (IsLinkedToSocialNetwork != false) {
        // A 2-byte tag plus one byte for the bool, which only appears when true.
        size += 2 + 1;
      }
      if (Region.Length != 0) {
        // ComputeStringSize covers the length prefix and the UTF-8 bytes. For "abc" it gives 1 +
        // 3, so the field adds 2 + 4 = 6.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Region);
      }
      if (ScoreMultiplier != 0F) {
        // Floats are fixed32, so the payload is always 4 bytes whatever the value.
        size += 2 + 4;
      }
      if (Name.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (DatabaseID != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DatabaseID);
      }
      if (BoughtConsumablesCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(BoughtConsumablesCount);
      }
      if (CompletedMissions != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CompletedMissions);
      }
      if (OpenedAccountSkillsCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OpenedAccountSkillsCount);
      }
      if (OpenedBlobSkillsCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OpenedBlobSkillsCount);
      }
      if (OpenedChestsCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OpenedChestsCount);
      }
      if (FreeRouletteRoll != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(FreeRouletteRoll);
      }
      if (FreeRespawn != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(FreeRespawn);
      }
      if (ReopenChestsCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ReopenChestsCount);
      }
      if (LastChangeRegionTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LastChangeRegionTime);
      }
      if (SilverMultiplier != 0F) {
        size += 2 + 4;
      }
      if (TokensCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TokensCount);
      }
      if (AdsWatchedCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AdsWatchedCount);
      }
      if (LoginUnixTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LoginUnixTime);
      }
      if (SessionID != 0L) {
        // ComputeInt64Size returns 10 for any negative value, matching what WriteInt64 emits.
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(SessionID);
      }
      if (AccountCreationTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AccountCreationTime);
      }
      if (TotalSilverInBattle != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TotalSilverInBattle);
      }
      if (DoubleTokensCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DoubleTokensCount);
      }
      if (IsMarketingConversionReceived != false) {
        size += 2 + 1;
      }
      if (IsMarketRated != false) {
        size += 2 + 1;
      }
      if (ReferrerPlume != false) {
        size += 2 + 1;
      }
      if (ReferrerPrestigeCrown != false) {
        size += 2 + 1;
      }
      if (ReferrerScoreMultiplier != 0F) {
        size += 2 + 4;
      }
      if (ReferrerSilverMultiplier != 0F) {
        size += 2 + 4;
      }
      return size;
    }

    /// <summary>
    /// Overlays another message onto this one. Each scalar in other that is non-zero, non-empty or
    /// true replaces this object's value, and other's list entries are appended. Because defaults
    /// are skipped, a merge can never set a field back to 0, false or an empty string; that needs a
    /// direct property assignment. A null argument leaves this object unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Stats other) {
      if (other == null) {
        return;
      }
      if (other.AccOnline != 0) {
        // Example: with this.AccOnline = 5, other.AccOnline = 0 leaves it at 5, while
        // other.AccOnline = 7 makes it 7.
        AccOnline = other.AccOnline;
      }
      if (other.AccOffline != 0) {
        AccOffline = other.AccOffline;
      }
      if (other.LogOutTime != 0) {
        LogOutTime = other.LogOutTime;
      }
      if (other.Gold != 0) {
        Gold = other.Gold;
      }
      if (other.TotalGold != 0) {
        TotalGold = other.TotalGold;
      }
      if (other.BattlesCount != 0) {
        BattlesCount = other.BattlesCount;
      }
      if (other.Silver != 0) {
        Silver = other.Silver;
      }
      if (other.TotalSilver != 0) {
        TotalSilver = other.TotalSilver;
      }
      if (other.Gold2Silver != 0) {
        Gold2Silver = other.Gold2Silver;
      }
      if (other.CompletedDailyQuests != 0) {
        CompletedDailyQuests = other.CompletedDailyQuests;
      }
      if (other.EatenSeeds != 0) {
        EatenSeeds = other.EatenSeeds;
      }
      // Appends rather than replaces: merging a message with two entries into one with three
      // leaves five, duplicates included.
      usedConsumables_.Add(other.usedConsumables_);
      if (other.EatenMines != 0) {
        EatenMines = other.EatenMines;
      }
      if (other.Kills != 0) {
        Kills = other.Kills;
      }
      if (other.UsedActiveAbility != 0) {
        UsedActiveAbility = other.UsedActiveAbility;
      }
      if (other.InBattleTime != 0) {
        InBattleTime = other.InBattleTime;
      }
      if (other.MaxMass != 0) {
        MaxMass = other.MaxMass;
      }
      if (other.IsLinkedToSocialNetwork != false) {
        IsLinkedToSocialNetwork = other.IsLinkedToSocialNetwork;
      }
      if (other.Region.Length != 0) {
        // The assignment goes through the setter, so the null check runs again. An empty source
        // string never reaches this line.
        Region = other.Region;
      }
      if (other.ScoreMultiplier != 0F) {
        ScoreMultiplier = other.ScoreMultiplier;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.DatabaseID != 0) {
        DatabaseID = other.DatabaseID;
      }
      if (other.BoughtConsumablesCount != 0) {
        BoughtConsumablesCount = other.BoughtConsumablesCount;
      }
      if (other.CompletedMissions != 0) {
        CompletedMissions = other.CompletedMissions;
      }
      if (other.OpenedAccountSkillsCount != 0) {
        OpenedAccountSkillsCount = other.OpenedAccountSkillsCount;
      }
      if (other.OpenedBlobSkillsCount != 0) {
        OpenedBlobSkillsCount = other.OpenedBlobSkillsCount;
      }
      if (other.OpenedChestsCount != 0) {
        OpenedChestsCount = other.OpenedChestsCount;
      }
      if (other.FreeRouletteRoll != 0) {
        FreeRouletteRoll = other.FreeRouletteRoll;
      }
      if (other.FreeRespawn != 0) {
        FreeRespawn = other.FreeRespawn;
      }
      if (other.ReopenChestsCount != 0) {
        ReopenChestsCount = other.ReopenChestsCount;
      }
      if (other.LastChangeRegionTime != 0) {
        LastChangeRegionTime = other.LastChangeRegionTime;
      }
      if (other.SilverMultiplier != 0F) {
        SilverMultiplier = other.SilverMultiplier;
      }
      if (other.TokensCount != 0) {
        TokensCount = other.TokensCount;
      }
      if (other.AdsWatchedCount != 0) {
        AdsWatchedCount = other.AdsWatchedCount;
      }
      if (other.LoginUnixTime != 0) {
        LoginUnixTime = other.LoginUnixTime;
      }
      if (other.SessionID != 0L) {
        SessionID = other.SessionID;
      }
      if (other.AccountCreationTime != 0) {
        AccountCreationTime = other.AccountCreationTime;
      }
      if (other.TotalSilverInBattle != 0) {
        TotalSilverInBattle = other.TotalSilverInBattle;
      }
      if (other.DoubleTokensCount != 0) {
        DoubleTokensCount = other.DoubleTokensCount;
      }
      if (other.IsMarketingConversionReceived != false) {
        IsMarketingConversionReceived = other.IsMarketingConversionReceived;
      }
      if (other.IsMarketRated != false) {
        IsMarketRated = other.IsMarketRated;
      }
      if (other.ReferrerPlume != false) {
        ReferrerPlume = other.ReferrerPlume;
      }
      if (other.ReferrerPrestigeCrown != false) {
        ReferrerPrestigeCrown = other.ReferrerPrestigeCrown;
      }
      if (other.ReferrerScoreMultiplier != 0F) {
        ReferrerScoreMultiplier = other.ReferrerScoreMultiplier;
      }
      if (other.ReferrerSilverMultiplier != 0F) {
        ReferrerSilverMultiplier = other.ReferrerSilverMultiplier;
      }
    }

    /// <summary>
    /// Reads tag after tag until ReadTag returns 0 at the end of the input. It switches on the full
    /// tag value, so a field is recognised only with its expected wire type. A scalar seen more
    /// than once keeps its last value, and list entries accumulate. Values land on top of the
    /// current state, so reading into a non-empty object merges rather than resets.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped and not kept, so WriteTo will not reproduce them. This
            // includes a known field number with an unexpected wire type, such as field 1 sent as
            // tag 10.
            input.SkipLastField();
            break;
          case 8: {
            AccOnline = input.ReadUInt32();
            break;
          }
          case 16: {
            AccOffline = input.ReadUInt32();
            break;
          }
          case 24: {
            LogOutTime = input.ReadUInt32();
            break;
          }
          case 32: {
            Gold = input.ReadUInt32();
            break;
          }
          case 40: {
            TotalGold = input.ReadUInt32();
            break;
          }
          case 48: {
            BattlesCount = input.ReadUInt32();
            break;
          }
          case 56: {
            Silver = input.ReadUInt32();
            break;
          }
          case 64: {
            TotalSilver = input.ReadUInt32();
            break;
          }
          case 72: {
            Gold2Silver = input.ReadUInt32();
            break;
          }
          case 80: {
            CompletedDailyQuests = input.ReadUInt32();
            break;
          }
          case 88: {
            EatenSeeds = input.ReadUInt32();
            break;
          }
          case 98: {
            // Each occurrence of tag 98 carries one length-prefixed ConsumableEntry, which is
            // parsed with the codec's parser and appended.
            usedConsumables_.AddEntriesFrom(input, _repeated_usedConsumables_codec);
            break;
          }
          case 104: {
            EatenMines = input.ReadUInt32();
            break;
          }
          case 112: {
            Kills = input.ReadUInt32();
            break;
          }
          case 120: {
            UsedActiveAbility = input.ReadUInt32();
            break;
          }
          case 128: {
            // 128 is the decoded tag value, the same tag that WriteTo writes as the bytes 128, 1.
            InBattleTime = input.ReadUInt32();
            break;
          }
          case 136: {
            MaxMass = input.ReadUInt32();
            break;
          }
          case 144: {
            // ReadBool treats any non-zero varint as true.
            IsLinkedToSocialNetwork = input.ReadBool();
            break;
          }
          case 154: {
            // ReadString decodes a length-prefixed UTF-8 string. An explicit empty string on the
            // wire is accepted and stored.
            Region = input.ReadString();
            break;
          }
          case 165: {
            // 165 is field 20 with wire type 5. Field 20 sent as a varint (tag 160) falls to the
            // default case and is skipped.
            ScoreMultiplier = input.ReadFloat();
            break;
          }
          case 170: {
            Name = input.ReadString();
            break;
          }
          case 176: {
            DatabaseID = input.ReadUInt32();
            break;
          }
          case 184: {
            BoughtConsumablesCount = input.ReadUInt32();
            break;
          }
          case 192: {
            CompletedMissions = input.ReadUInt32();
            break;
          }
          case 200: {
            OpenedAccountSkillsCount = input.ReadUInt32();
            break;
          }
          case 208: {
            OpenedBlobSkillsCount = input.ReadUInt32();
            break;
          }
          case 216: {
            OpenedChestsCount = input.ReadUInt32();
            break;
          }
          case 224: {
            FreeRouletteRoll = input.ReadUInt32();
            break;
          }
          case 232: {
            FreeRespawn = input.ReadUInt32();
            break;
          }
          case 240: {
            ReopenChestsCount = input.ReadUInt32();
            break;
          }
          case 248: {
            LastChangeRegionTime = input.ReadUInt32();
            break;
          }
          case 261: {
            // 261 is the decoded form of the bytes 133, 2 that WriteTo writes for field 32.
            SilverMultiplier = input.ReadFloat();
            break;
          }
          case 264: {
            TokensCount = input.ReadUInt32();
            break;
          }
          case 272: {
            AdsWatchedCount = input.ReadUInt32();
            break;
          }
          case 280: {
            LoginUnixTime = input.ReadUInt32();
            break;
          }
          case 288: {
            // ReadInt64 reads the varint as a signed 64-bit value and accepts the 10-byte form of
            // negative values.
            SessionID = input.ReadInt64();
            break;
          }
          case 296: {
            AccountCreationTime = input.ReadUInt32();
            break;
          }
          case 304: {
            TotalSilverInBattle = input.ReadUInt32();
            break;
          }
          case 312: {
            DoubleTokensCount = input.ReadUInt32();
            break;
          }
          case 320: {
            IsMarketingConversionReceived = input.ReadBool();
            break;
          }
          case 328: {
            IsMarketRated = input.ReadBool();
            break;
          }
          case 336: {
            ReferrerPlume = input.ReadBool();
            break;
          }
          case 344: {
            ReferrerPrestigeCrown = input.ReadBool();
            break;
          }
          case 357: {
            // 357 = 44 << 3 | 5; the 365 case below is field 45 with the same wire type.
            ReferrerScoreMultiplier = input.ReadFloat();
            break;
          }
          case 365: {
            ReferrerSilverMultiplier = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

}
