/*
 * Defines the BattleResults protobuf message, a flat record of unsigned counters, scores, four
 * ladder-division enum values, three lists of completed IDs, several float multipliers, a 64-bit
 * session ID, a list of consumable entries and a nested Reward, plus the static holder that builds
 * its schema descriptor. The holder's static constructor assembles the file descriptor from
 * embedded bytes and three dependency descriptors, and BattleResults.Descriptor reads the message
 * type from it. WriteTo and CalculateSize must agree byte for byte, because length-prefixed output
 * sizes a message before writing it. Clone, Equals, GetHashCode and both MergeFrom overloads walk
 * the same field list, so a field added to one must be added to all.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace PData {

  /// <summary>Holder for reflection information generated from BattleResults.proto</summary>
  internal static class BattleResultsReflection {

    #region Descriptor
    /// <summary>File descriptor for BattleResults.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property runs the static constructor first, so the descriptor is always built
      // before it is returned.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once in the static constructor and only read after that.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per application domain, on first use of the class, before any BattleResults
    /// descriptor lookup.
    /// </summary>
    static BattleResultsReflection() {
      // The concatenated Base64 text is turned back into the serialized schema bytes that
      // FromGeneratedCode parses, so these strings must not be edited by hand.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNCYXR0bGVSZXN1bHRzLnByb3RvEgVQRGF0YRoUY29uZmlnX3Jld2FyZHMu",
            "cHJvdG8aHWNvbmZpZ19sYWRkZXJfZGl2aXNpb25zLnByb3RvGg9pbnZlbnRv",
            "cnkucHJvdG8iqwYKDUJhdHRsZVJlc3VsdHMSDwoHTWF4TWFzcxgBIAEoDRIZ",
            "ChFNYXhSYXRpbmdQb3NpdGlvbhgCIAEoBRINCgVLaWxscxgDIAEoDRISCgpF",
            "YXRlblNlZWRzGAYgASgNEi8KD1VzZWRDb25zdW1hYmxlcxgHIAMoCzIWLnBk",
            "YXRhLkNvbnN1bWFibGVFbnRyeRISCgpFYXRlbk1pbmVzGAggASgNEhAKCE1h",
            "eFNjb3JlGAkgASgNEhMKC0lzQmVzdFNjb3JlGAogASgNEhkKEUlzQmVzdFdl",
            "ZWtseVNjb3JlGAsgASgNEjcKC29sZERpdmlzaW9uGAwgASgOMiIuY29uZmln",
            "X2xhZGRlcl9kaXZpc2lvbnMuRGl2aXNpb25zEj0KEW9sZFdlZWtseURpdmlz",
            "aW9uGA0gASgOMiIuY29uZmlnX2xhZGRlcl9kaXZpc2lvbnMuRGl2aXNpb25z",
            "EjcKC25ld0RpdmlzaW9uGA4gASgOMiIuY29uZmlnX2xhZGRlcl9kaXZpc2lv",
            "bnMuRGl2aXNpb25zEj0KEW5ld1dlZWtseURpdmlzaW9uGA8gASgOMiIuY29u",
            "ZmlnX2xhZGRlcl9kaXZpc2lvbnMuRGl2aXNpb25zEh0KFWNvbXBsZXRlZEFj",
            "aGlldmVtZW50cxgQIAMoDRIZChFjb21wbGV0ZWRNaXNzaW9ucxgRIAMoDRIX",
            "Cg9jb21wbGV0ZWRRdWVzdHMYEiADKA0SGgoSQWRkaXRpb25hbFJld2FyZElE",
            "GBMgASgNEhQKDEluQmF0dGxlVGltZRgUIAEoAhIXCg9TY29yZU11bHRpcGxp",
            "ZXIYFSABKAISFQoNUm91bGV0dGVMZXZlbBgWIAEoDRISCgpJc0Jlc3RNYXNz",
            "GBcgASgIEhgKEFNpbHZlck11bHRpcGxpZXIYGCABKAISEQoJU2Vzc2lvbklE",
            "GBkgASgDEiIKGkRhaWx5Qm9udXNTaWx2ZXJNdWx0aXBsaWVyGBogASgCEiYK",
            "BlJld2FyZBgbIAEoCzIWLmNvbmZpZ19yZXdhcmRzLlJld2FyZBISCgpCbG9i",
            "VHlwZUlEGBwgASgNYgZwcm90bzM="));
      // The dependency array lists the reward, ladder-division and inventory descriptors, because
      // the Reward, division and UsedConsumables fields refer to types from those files. The CLR property-name array must
      // follow the schema's field order so reflection maps each field to the right property.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::ConfigRewards.ConfigRewardsReflection.Descriptor, global::ConfigLadderDivisions.ConfigLadderDivisionsReflection.Descriptor, global::PData.InventoryReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::PData.BattleResults), global::PData.BattleResults.Parser, new[]{ "MaxMass", "MaxRatingPosition", "Kills", "EatenSeeds", "UsedConsumables", "EatenMines", "MaxScore", "IsBestScore", "IsBestWeeklyScore", "OldDivision", "OldWeeklyDivision", "NewDivision", "NewWeeklyDivision", "CompletedAchievements", "CompletedMissions", "CompletedQuests", "AdditionalRewardID", "InBattleTime", "ScoreMultiplier", "RouletteLevel", "IsBestMass", "SilverMultiplier", "SessionID", "DailyBonusSilverMultiplier", "Reward", "BlobTypeID" }, null, null, null)
          }));
    }
    #endregion
  }
  #region Messages
  /// <summary>
  /// Each scalar field uses proto3 rules: a zero, false or null value counts as unset, is never
  /// written, and is never copied by MergeFrom. The four lists start empty, are read-only
  /// references, and can only be changed through their contents.
  /// </summary>
  public sealed class BattleResults : pb::IMessage<BattleResults> {
    /// <summary>
    /// Shared by every caller of Parser, which creates an empty BattleResults and merges the input
    /// bytes into it.
    /// </summary>
    private static readonly pb::MessageParser<BattleResults> _parser = new pb::MessageParser<BattleResults>(() => new BattleResults());
    /// <summary>
    /// Tag 58 is field 7 shifted left by three with wire type 2 (length-delimited), so each
    /// consumable entry is written as its own tagged, length-prefixed sub-message.
    /// </summary>
    private static readonly pb::FieldCodec<global::PData.ConsumableEntry> _repeated_usedConsumables_codec
        = pb::FieldCodec.ForMessage(58, global::PData.ConsumableEntry.Parser);
    /// <summary>
    /// Tag 130 is field 16 with wire type 2, so with this codec achievements are written as one
    /// packed block: a single tag, a byte length, then the varints. Tags 138 and 146 below follow
    /// the same rule for fields 17 and 18.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_completedAchievements_codec
        = pb::FieldCodec.ForUInt32(130);
    private static readonly pb::FieldCodec<uint> _repeated_completedMissions_codec
        = pb::FieldCodec.ForUInt32(138);
    private static readonly pb::FieldCodec<uint> _repeated_completedQuests_codec
        = pb::FieldCodec.ForUInt32(146);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BattleResults() {
    }

    /// <summary>
    /// Scalars and enums are copied by value. The lists and Reward are cloned, so later changes to
    /// the copy leave the source untouched.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BattleResults(BattleResults other) : this() {
      maxMass_ = other.maxMass_;
      maxRatingPosition_ = other.maxRatingPosition_;
      kills_ = other.kills_;
      eatenSeeds_ = other.eatenSeeds_;
      // Clone gives the copy its own list, so adding to or removing from one message's list does
      // not affect the other.
      usedConsumables_ = other.usedConsumables_.Clone();
      eatenMines_ = other.eatenMines_;
      maxScore_ = other.maxScore_;
      isBestScore_ = other.isBestScore_;
      isBestWeeklyScore_ = other.isBestWeeklyScore_;
      oldDivision_ = other.oldDivision_;
      oldWeeklyDivision_ = other.oldWeeklyDivision_;
      newDivision_ = other.newDivision_;
      newWeeklyDivision_ = other.newWeeklyDivision_;
      completedAchievements_ = other.completedAchievements_.Clone();
      completedMissions_ = other.completedMissions_.Clone();
      completedQuests_ = other.completedQuests_.Clone();
      additionalRewardID_ = other.additionalRewardID_;
      inBattleTime_ = other.inBattleTime_;
      scoreMultiplier_ = other.scoreMultiplier_;
      rouletteLevel_ = other.rouletteLevel_;
      isBestMass_ = other.isBestMass_;
      silverMultiplier_ = other.silverMultiplier_;
      sessionID_ = other.sessionID_;
      dailyBonusSilverMultiplier_ = other.dailyBonusSilverMultiplier_;
      // A null Reward stays null in the copy, and a non-null one is cloned instead of shared.
      // Assigning through the property is the same as setting reward_, because the setter only
      // stores the value.
      Reward = other.reward_ != null ? other.Reward.Clone() : null;
      blobTypeID_ = other.blobTypeID_;
    }

    /// <summary>
    /// Shared static parser. ParseFrom on it builds a new message and fills it through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BattleResults> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is this message, the only type listed in the holder's type info.
      get { return global::PData.BattleResultsReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BattleResults Clone() {
      // Returns a separate instance built by the copy constructor, so Clone and the copy
      // constructor always produce the same result.
      return new BattleResults(this);
    }

    /// <summary>Field number for the "MaxMass" field.</summary>
    public const int MaxMassFieldNumber = 1;
    /// <summary>
    /// Zero means unset: WriteTo skips it and MergeFrom from another message will not overwrite a
    /// nonzero value with it.
    /// </summary>
    private uint maxMass_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxMass {
      get { return maxMass_; }
      set {
        maxMass_ = value;
      }
    }

    /// <summary>Field number for the "MaxRatingPosition" field.</summary>
    public const int MaxRatingPositionFieldNumber = 2;
    /// <summary>
    /// Signed, so negatives are allowed, but WriteInt32 sign-extends them to 64 bits, making any
    /// negative value cost ten varint bytes instead of one to five.
    /// </summary>
    private int maxRatingPosition_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MaxRatingPosition {
      get { return maxRatingPosition_; }
      set {
        maxRatingPosition_ = value;
      }
    }

    /// <summary>Field number for the "Kills" field.</summary>
    public const int KillsFieldNumber = 3;
    private uint kills_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Kills {
      get { return kills_; }
      set {
        kills_ = value;
      }
    }

    /// <summary>Field number for the "EatenSeeds" field.</summary>
    public const int EatenSeedsFieldNumber = 6;
    /// <summary>
    /// Field numbers 4 and 5 are not defined in this message, so input carrying them falls to the
    /// default case in MergeFrom and is skipped.
    /// </summary>
    private uint eatenSeeds_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EatenSeeds {
      get { return eatenSeeds_; }
      set {
        eatenSeeds_ = value;
      }
    }

    /// <summary>Field number for the "UsedConsumables" field.</summary>
    public const int UsedConsumablesFieldNumber = 7;
    /// <summary>
    /// Read-only field with no setter. Callers change the contents through Add, Clear and similar
    /// calls rather than replacing the list.
    /// </summary>
    private readonly pbc::RepeatedField<global::PData.ConsumableEntry> usedConsumables_ = new pbc::RepeatedField<global::PData.ConsumableEntry>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::PData.ConsumableEntry> UsedConsumables {
      get { return usedConsumables_; }
    }

    /// <summary>Field number for the "EatenMines" field.</summary>
    public const int EatenMinesFieldNumber = 8;
    private uint eatenMines_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EatenMines {
      get { return eatenMines_; }
      set {
        eatenMines_ = value;
      }
    }

    /// <summary>Field number for the "MaxScore" field.</summary>
    public const int MaxScoreFieldNumber = 9;
    private uint maxScore_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxScore {
      get { return maxScore_; }
      set {
        maxScore_ = value;
      }
    }

    /// <summary>Field number for the "IsBestScore" field.</summary>
    public const int IsBestScoreFieldNumber = 10;
    /// <summary>
    /// Stored as an unsigned integer and written as a varint, so any value, not only 0 or 1, is
    /// kept on the wire.
    /// </summary>
    private uint isBestScore_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint IsBestScore {
      get { return isBestScore_; }
      set {
        isBestScore_ = value;
      }
    }

    /// <summary>Field number for the "IsBestWeeklyScore" field.</summary>
    public const int IsBestWeeklyScoreFieldNumber = 11;
    private uint isBestWeeklyScore_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint IsBestWeeklyScore {
      get { return isBestWeeklyScore_; }
      set {
        isBestWeeklyScore_ = value;
      }
    }

    /// <summary>Field number for the "oldDivision" field.</summary>
    public const int OldDivisionFieldNumber = 12;
    /// <summary>
    /// Enum values travel as plain integers. A number with no named member is still kept after the
    /// cast and written back unchanged.
    /// </summary>
    private global::ConfigLadderDivisions.Divisions oldDivision_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::ConfigLadderDivisions.Divisions OldDivision {
      get { return oldDivision_; }
      set {
        oldDivision_ = value;
      }
    }

    /// <summary>Field number for the "oldWeeklyDivision" field.</summary>
    public const int OldWeeklyDivisionFieldNumber = 13;
    private global::ConfigLadderDivisions.Divisions oldWeeklyDivision_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::ConfigLadderDivisions.Divisions OldWeeklyDivision {
      get { return oldWeeklyDivision_; }
      set {
        oldWeeklyDivision_ = value;
      }
    }

    /// <summary>Field number for the "newDivision" field.</summary>
    public const int NewDivisionFieldNumber = 14;
    private global::ConfigLadderDivisions.Divisions newDivision_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::ConfigLadderDivisions.Divisions NewDivision {
      get { return newDivision_; }
      set {
        newDivision_ = value;
      }
    }

    /// <summary>Field number for the "newWeeklyDivision" field.</summary>
    public const int NewWeeklyDivisionFieldNumber = 15;
    private global::ConfigLadderDivisions.Divisions newWeeklyDivision_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::ConfigLadderDivisions.Divisions NewWeeklyDivision {
      get { return newWeeklyDivision_; }
      set {
        newWeeklyDivision_ = value;
      }
    }

    /// <summary>Field number for the "CompletedAchievements" field.</summary>
    public const int CompletedAchievementsFieldNumber = 16;
    /// <summary>
    /// Repeated unsigned IDs. Duplicates and order are kept exactly as added or parsed.
    /// </summary>
    private readonly pbc::RepeatedField<uint> completedAchievements_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> CompletedAchievements {
      get { return completedAchievements_; }
    }

    /// <summary>Field number for the "CompletedMissions" field.</summary>
    public const int CompletedMissionsFieldNumber = 17;
    private readonly pbc::RepeatedField<uint> completedMissions_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> CompletedMissions {
      get { return completedMissions_; }
    }

    /// <summary>Field number for the "CompletedQuests" field.</summary>
    public const int CompletedQuestsFieldNumber = 18;
    private readonly pbc::RepeatedField<uint> completedQuests_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> CompletedQuests {
      get { return completedQuests_; }
    }

    /// <summary>Field number for the "AdditionalRewardID" field.</summary>
    public const int AdditionalRewardIDFieldNumber = 19;
    private uint additionalRewardID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AdditionalRewardID {
      get { return additionalRewardID_; }
      set {
        additionalRewardID_ = value;
      }
    }

    /// <summary>Field number for the "InBattleTime" field.</summary>
    public const int InBattleTimeFieldNumber = 20;
    /// <summary>
    /// Float fields go on the wire as fixed 4-byte values, so their size does not depend on the
    /// value.
    /// </summary>
    private float inBattleTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float InBattleTime {
      get { return inBattleTime_; }
      set {
        inBattleTime_ = value;
      }
    }

    /// <summary>Field number for the "ScoreMultiplier" field.</summary>
    public const int ScoreMultiplierFieldNumber = 21;
    private float scoreMultiplier_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ScoreMultiplier {
      get { return scoreMultiplier_; }
      set {
        scoreMultiplier_ = value;
      }
    }

    /// <summary>Field number for the "RouletteLevel" field.</summary>
    public const int RouletteLevelFieldNumber = 22;
    private uint rouletteLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RouletteLevel {
      get { return rouletteLevel_; }
      set {
        rouletteLevel_ = value;
      }
    }

    /// <summary>Field number for the "IsBestMass" field.</summary>
    public const int IsBestMassFieldNumber = 23;
    /// <summary>
    /// Only true is written. A false value produces no bytes.
    /// </summary>
    private bool isBestMass_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsBestMass {
      get { return isBestMass_; }
      set {
        isBestMass_ = value;
      }
    }

    /// <summary>Field number for the "SilverMultiplier" field.</summary>
    public const int SilverMultiplierFieldNumber = 24;
    private float silverMultiplier_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SilverMultiplier {
      get { return silverMultiplier_; }
      set {
        silverMultiplier_ = value;
      }
    }

    /// <summary>Field number for the "SessionID" field.</summary>
    public const int SessionIDFieldNumber = 25;
    /// <summary>
    /// Written as a 64-bit varint, so a negative session ID costs ten bytes while small positive
    /// ones cost one or two.
    /// </summary>
    private long sessionID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long SessionID {
      get { return sessionID_; }
      set {
        sessionID_ = value;
      }
    }

    /// <summary>Field number for the "DailyBonusSilverMultiplier" field.</summary>
    public const int DailyBonusSilverMultiplierFieldNumber = 26;
    private float dailyBonusSilverMultiplier_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float DailyBonusSilverMultiplier {
      get { return dailyBonusSilverMultiplier_; }
      set {
        dailyBonusSilverMultiplier_ = value;
      }
    }

    /// <summary>Field number for the "Reward" field.</summary>
    public const int RewardFieldNumber = 27;
    /// <summary>
    /// The only nested message field. Null means absent, which is distinct from an empty Reward: an
    /// empty Reward is still written as a tag with a zero length.
    /// </summary>
    private global::ConfigRewards.Reward reward_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::ConfigRewards.Reward Reward {
      get { return reward_; }
      set {
        reward_ = value;
      }
    }

    /// <summary>Field number for the "BlobTypeID" field.</summary>
    public const int BlobTypeIDFieldNumber = 28;
    private uint blobTypeID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint BlobTypeID {
      get { return blobTypeID_; }
      set {
        blobTypeID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Returns false for null and for any object that is not a BattleResults, because the as-cast
      // then yields null.
      return Equals(other as BattleResults);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BattleResults other) {
      // Null never equals a message, even one whose fields are all defaults.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Shortcut for comparing a message to itself, which skips the field-by-field checks.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MaxMass != other.MaxMass) return false;
      if (MaxRatingPosition != other.MaxRatingPosition) return false;
      if (Kills != other.Kills) return false;
      if (EatenSeeds != other.EatenSeeds) return false;
      // List comparison is element by element and in order, so the same entries in a different
      // order are not equal.
      if(!usedConsumables_.Equals(other.usedConsumables_)) return false;
      if (EatenMines != other.EatenMines) return false;
      if (MaxScore != other.MaxScore) return false;
      if (IsBestScore != other.IsBestScore) return false;
      if (IsBestWeeklyScore != other.IsBestWeeklyScore) return false;
      if (OldDivision != other.OldDivision) return false;
      if (OldWeeklyDivision != other.OldWeeklyDivision) return false;
      if (NewDivision != other.NewDivision) return false;
      if (NewWeeklyDivision != other.NewWeeklyDivision) return false;
      if(!completedAchievements_.Equals(other.completedAchievements_)) return false;
      if(!completedMissions_.Equals(other.completedMissions_)) return false;
      if(!completedQuests_.Equals(other.completedQuests_)) return false;
      if (AdditionalRewardID != other.AdditionalRewardID) return false;
      if (InBattleTime != other.InBattleTime) return false;
      if (ScoreMultiplier != other.ScoreMultiplier) return false;
      if (RouletteLevel != other.RouletteLevel) return false;
      if (IsBestMass != other.IsBestMass) return false;
      if (SilverMultiplier != other.SilverMultiplier) return false;
      if (SessionID != other.SessionID) return false;
      if (DailyBonusSilverMultiplier != other.DailyBonusSilverMultiplier) return false;
      // object.Equals handles null on either side: two null Rewards are equal, and null versus
      // non-null is not.
      if (!object.Equals(Reward, other.Reward)) return false;
      if (BlobTypeID != other.BlobTypeID) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default scalar, so a message with all
      // defaults and empty lists hashes the same as a new one. Example: with only Kills set to 5,
      // the result is 1 ^ 5 = 4.
      int hash = 1;
      if (MaxMass != 0) hash ^= MaxMass.GetHashCode();
      if (MaxRatingPosition != 0) hash ^= MaxRatingPosition.GetHashCode();
      if (Kills != 0) hash ^= Kills.GetHashCode();
      if (EatenSeeds != 0) hash ^= EatenSeeds.GetHashCode();
      // List hashes are always mixed in, because an empty list hashes the same in every message
      // and keeps equal messages' hashes equal.
      hash ^= usedConsumables_.GetHashCode();
      if (EatenMines != 0) hash ^= EatenMines.GetHashCode();
      if (MaxScore != 0) hash ^= MaxScore.GetHashCode();
      if (IsBestScore != 0) hash ^= IsBestScore.GetHashCode();
      if (IsBestWeeklyScore != 0) hash ^= IsBestWeeklyScore.GetHashCode();
      if (OldDivision != 0) hash ^= OldDivision.GetHashCode();
      if (OldWeeklyDivision != 0) hash ^= OldWeeklyDivision.GetHashCode();
      if (NewDivision != 0) hash ^= NewDivision.GetHashCode();
      if (NewWeeklyDivision != 0) hash ^= NewWeeklyDivision.GetHashCode();
      hash ^= completedAchievements_.GetHashCode();
      hash ^= completedMissions_.GetHashCode();
      hash ^= completedQuests_.GetHashCode();
      if (AdditionalRewardID != 0) hash ^= AdditionalRewardID.GetHashCode();
      // Default-valued floats are skipped here just as WriteTo skips them, so two messages that
      // compare equal also produce the same hash.
      if (InBattleTime != 0F) hash ^= InBattleTime.GetHashCode();
      if (ScoreMultiplier != 0F) hash ^= ScoreMultiplier.GetHashCode();
      if (RouletteLevel != 0) hash ^= RouletteLevel.GetHashCode();
      if (IsBestMass != false) hash ^= IsBestMass.GetHashCode();
      if (SilverMultiplier != 0F) hash ^= SilverMultiplier.GetHashCode();
      if (SessionID != 0L) hash ^= SessionID.GetHashCode();
      if (DailyBonusSilverMultiplier != 0F) hash ^= DailyBonusSilverMultiplier.GetHashCode();
      // The nested Reward contributes its own hash only when present, and a null Reward adds
      // nothing.
      if (reward_ != null) hash ^= Reward.GetHashCode();
      if (BlobTypeID != 0) hash ^= BlobTypeID.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text for logs and debugging through the library's diagnostic formatter.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order, each as a tag byte followed by the
      // value. A default value writes nothing at all.
      if (MaxMass != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(MaxMass);
      }
      if (MaxRatingPosition != 0) {
        // Tag 16 is field 2 with wire type 0 (varint). Example: a value of 1 is written as bytes
        // 16, 1.
        output.WriteRawTag(16);
        output.WriteInt32(MaxRatingPosition);
      }
      if (Kills != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(Kills);
      }
      if (EatenSeeds != 0) {
        // Tag 48 is field 6 shifted left by three with wire type 0.
        output.WriteRawTag(48);
        output.WriteUInt32(EatenSeeds);
      }
      // The list writes its own tags through the codec. An empty list writes nothing.
      usedConsumables_.WriteTo(output, _repeated_usedConsumables_codec);
      if (EatenMines != 0) {
        output.WriteRawTag(64);
        output.WriteUInt32(EatenMines);
      }
      if (MaxScore != 0) {
        output.WriteRawTag(72);
        output.WriteUInt32(MaxScore);
      }
      if (IsBestScore != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(IsBestScore);
      }
      if (IsBestWeeklyScore != 0) {
        output.WriteRawTag(88);
        output.WriteUInt32(IsBestWeeklyScore);
      }
      if (OldDivision != 0) {
        output.WriteRawTag(96);
        // The enum is written as its integer value, so a number that is not a defined member is
        // still emitted.
        output.WriteEnum((int) OldDivision);
      }
      if (OldWeeklyDivision != 0) {
        output.WriteRawTag(104);
        output.WriteEnum((int) OldWeeklyDivision);
      }
      if (NewDivision != 0) {
        output.WriteRawTag(112);
        output.WriteEnum((int) NewDivision);
      }
      if (NewWeeklyDivision != 0) {
        output.WriteRawTag(120);
        output.WriteEnum((int) NewWeeklyDivision);
      }
      // Each of these lists is written as one packed block with a single tag and a length, and an
      // empty list is skipped by the codec.
      completedAchievements_.WriteTo(output, _repeated_completedAchievements_codec);
      completedMissions_.WriteTo(output, _repeated_completedMissions_codec);
      completedQuests_.WriteTo(output, _repeated_completedQuests_codec);
      if (AdditionalRewardID != 0) {
        // Field numbers of 16 and above give tags over 127, which take two varint bytes. Here 19
        // shifted left by three is 152, encoded as 152 and then 1.
        output.WriteRawTag(152, 1);
        output.WriteUInt32(AdditionalRewardID);
      }
      if (InBattleTime != 0F) {
        // Tag 165 is field 20 with wire type 5 (fixed 32-bit), encoded as bytes 165, 1, and it is
        // followed by the float's four bytes.
        output.WriteRawTag(165, 1);
        output.WriteFloat(InBattleTime);
      }
      if (ScoreMultiplier != 0F) {
        output.WriteRawTag(173, 1);
        output.WriteFloat(ScoreMultiplier);
      }
      if (RouletteLevel != 0) {
        output.WriteRawTag(176, 1);
        output.WriteUInt32(RouletteLevel);
      }
      if (IsBestMass != false) {
        output.WriteRawTag(184, 1);
        output.WriteBool(IsBestMass);
      }
      if (SilverMultiplier != 0F) {
        output.WriteRawTag(197, 1);
        output.WriteFloat(SilverMultiplier);
      }
      if (SessionID != 0L) {
        output.WriteRawTag(200, 1);
        // Negative values are written as ten bytes, matching ComputeInt64Size in CalculateSize.
        output.WriteInt64(SessionID);
      }
      if (DailyBonusSilverMultiplier != 0F) {
        output.WriteRawTag(213, 1);
        output.WriteFloat(DailyBonusSilverMultiplier);
      }
      if (reward_ != null) {
        output.WriteRawTag(218, 1);
        // WriteMessage writes Reward's length before its bytes, which relies on Reward reporting
        // its size correctly.
        output.WriteMessage(Reward);
      }
      if (BlobTypeID != 0) {
        output.WriteRawTag(224, 1);
        output.WriteUInt32(BlobTypeID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Every branch must mirror a branch in WriteTo, because a size that does not match the bytes
      // actually written corrupts any length-prefixed output that contains this message.
      int size = 0;
      if (MaxMass != 0) {
        // One tag byte for fields 1 to 15 plus the varint length. Example: MaxMass 300 takes two
        // varint bytes, so it adds 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxMass);
      }
      if (MaxRatingPosition != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxRatingPosition);
      }
      if (Kills != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Kills);
      }
      if (EatenSeeds != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EatenSeeds);
      }
      // The codec counts one tag and one length prefix for each consumable entry, plus the entry's
      // own bytes.
      size += usedConsumables_.CalculateSize(_repeated_usedConsumables_codec);
      if (EatenMines != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EatenMines);
      }
      if (MaxScore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxScore);
      }
      if (IsBestScore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(IsBestScore);
      }
      if (IsBestWeeklyScore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(IsBestWeeklyScore);
      }
      if (OldDivision != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OldDivision);
      }
      if (OldWeeklyDivision != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OldWeeklyDivision);
      }
      if (NewDivision != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) NewDivision);
      }
      if (NewWeeklyDivision != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) NewWeeklyDivision);
      }
      size += completedAchievements_.CalculateSize(_repeated_completedAchievements_codec);
      size += completedMissions_.CalculateSize(_repeated_completedMissions_codec);
      size += completedQuests_.CalculateSize(_repeated_completedQuests_codec);
      if (AdditionalRewardID != 0) {
        // Fields numbered 16 and up have two-byte tags, so the constant is 2 instead of 1.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AdditionalRewardID);
      }
      if (InBattleTime != 0F) {
        // A two-byte tag plus a fixed four-byte float, so the float's value never changes the
        // size.
        size += 2 + 4;
      }
      if (ScoreMultiplier != 0F) {
        size += 2 + 4;
      }
      if (RouletteLevel != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RouletteLevel);
      }
      if (IsBestMass != false) {
        // A two-byte tag plus one byte for true. False is never written, so it is never counted.
        size += 2 + 1;
      }
      if (SilverMultiplier != 0F) {
        size += 2 + 4;
      }
      if (SessionID != 0L) {
        // Mirrors WriteInt64: for example, -1 counts 2 + 10 = 12 bytes.
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(SessionID);
      }
      if (DailyBonusSilverMultiplier != 0F) {
        size += 2 + 4;
      }
      if (reward_ != null) {
        // ComputeMessageSize includes Reward's length prefix as well as its body.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Reward);
      }
      if (BlobTypeID != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(BlobTypeID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BattleResults other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging cannot reset a field to zero or false.
      // Example: merging Kills 0 into a message with Kills 7 leaves 7.
      if (other.MaxMass != 0) {
        MaxMass = other.MaxMass;
      }
      if (other.MaxRatingPosition != 0) {
        MaxRatingPosition = other.MaxRatingPosition;
      }
      if (other.Kills != 0) {
        Kills = other.Kills;
      }
      if (other.EatenSeeds != 0) {
        EatenSeeds = other.EatenSeeds;
      }
      // Lists are appended, not replaced. Merging a message into a copy of itself therefore
      // doubles every list.
      usedConsumables_.Add(other.usedConsumables_);
      if (other.EatenMines != 0) {
        EatenMines = other.EatenMines;
      }
      if (other.MaxScore != 0) {
        MaxScore = other.MaxScore;
      }
      if (other.IsBestScore != 0) {
        IsBestScore = other.IsBestScore;
      }
      if (other.IsBestWeeklyScore != 0) {
        IsBestWeeklyScore = other.IsBestWeeklyScore;
      }
      if (other.OldDivision != 0) {
        OldDivision = other.OldDivision;
      }
      if (other.OldWeeklyDivision != 0) {
        OldWeeklyDivision = other.OldWeeklyDivision;
      }
      if (other.NewDivision != 0) {
        NewDivision = other.NewDivision;
      }
      if (other.NewWeeklyDivision != 0) {
        NewWeeklyDivision = other.NewWeeklyDivision;
      }
      // Same rule as the consumables list: each ID from the other message is appended, and
      // duplicates are kept.
      completedAchievements_.Add(other.completedAchievements_);
      completedMissions_.Add(other.completedMissions_);
      completedQuests_.Add(other.completedQuests_);
      if (other.AdditionalRewardID != 0) {
        AdditionalRewardID = other.AdditionalRewardID;
      }
      if (other.InBattleTime != 0F) {
        InBattleTime = other.InBattleTime;
      }
      if (other.ScoreMultiplier != 0F) {
        ScoreMultiplier = other.ScoreMultiplier;
      }
      if (other.RouletteLevel != 0) {
        RouletteLevel = other.RouletteLevel;
      }
      if (other.IsBestMass != false) {
        IsBestMass = other.IsBestMass;
      }
      if (other.SilverMultiplier != 0F) {
        SilverMultiplier = other.SilverMultiplier;
      }
      if (other.SessionID != 0L) {
        SessionID = other.SessionID;
      }
      if (other.DailyBonusSilverMultiplier != 0F) {
        DailyBonusSilverMultiplier = other.DailyBonusSilverMultiplier;
      }
      // The nested Reward is merged field by field, not replaced. An empty Reward is created first
      // if this message has none, so the result never shares the other message's instance.
      if (other.reward_ != null) {
        if (reward_ == null) {
          reward_ = new global::ConfigRewards.Reward();
        }
        Reward.MergeFrom(other.Reward);
      }
      if (other.BlobTypeID != 0) {
        BlobTypeID = other.BlobTypeID;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A repeated tag simply
      // overwrites a scalar with the later value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags, including field numbers 4 and 5 and any wire type not listed, are read
            // past and dropped, so re-serializing loses them.
            input.SkipLastField();
            break;
          case 8: {
            MaxMass = input.ReadUInt32();
            break;
          }
          case 16: {
            MaxRatingPosition = input.ReadInt32();
            break;
          }
          case 24: {
            Kills = input.ReadUInt32();
            break;
          }
          case 48: {
            EatenSeeds = input.ReadUInt32();
            break;
          }
          case 58: {
            // Each occurrence of tag 58 reads one length-prefixed entry and appends it to the
            // list.
            usedConsumables_.AddEntriesFrom(input, _repeated_usedConsumables_codec);
            break;
          }
          case 64: {
            EatenMines = input.ReadUInt32();
            break;
          }
          case 72: {
            MaxScore = input.ReadUInt32();
            break;
          }
          case 80: {
            IsBestScore = input.ReadUInt32();
            break;
          }
          case 88: {
            IsBestWeeklyScore = input.ReadUInt32();
            break;
          }
          case 96: {
            // These cases set the backing field directly. That has the same effect as the
            // property, because the setters only store the value.
            oldDivision_ = (global::ConfigLadderDivisions.Divisions) input.ReadEnum();
            break;
          }
          case 104: {
            oldWeeklyDivision_ = (global::ConfigLadderDivisions.Divisions) input.ReadEnum();
            break;
          }
          case 112: {
            newDivision_ = (global::ConfigLadderDivisions.Divisions) input.ReadEnum();
            break;
          }
          case 120: {
            newWeeklyDivision_ = (global::ConfigLadderDivisions.Divisions) input.ReadEnum();
            break;
          }
          // Both forms are accepted: tag 128 is a single unpacked varint (wire type 0) and tag 130
          // is a packed block (wire type 2), so either kind of writer can be read.
          case 128:
          case 130: {
            completedAchievements_.AddEntriesFrom(input, _repeated_completedAchievements_codec);
            break;
          }
          case 136:
          case 138: {
            completedMissions_.AddEntriesFrom(input, _repeated_completedMissions_codec);
            break;
          }
          case 144:
          case 146: {
            completedQuests_.AddEntriesFrom(input, _repeated_completedQuests_codec);
            break;
          }
          case 152: {
            AdditionalRewardID = input.ReadUInt32();
            break;
          }
          // Tag 165 is field 20 with wire type 5. The same field sent with any other wire type
          // would give a different tag and be skipped by the default case.
          case 165: {
            InBattleTime = input.ReadFloat();
            break;
          }
          case 173: {
            ScoreMultiplier = input.ReadFloat();
            break;
          }
          case 176: {
            RouletteLevel = input.ReadUInt32();
            break;
          }
          case 184: {
            IsBestMass = input.ReadBool();
            break;
          }
          case 197: {
            SilverMultiplier = input.ReadFloat();
            break;
          }
          case 200: {
            SessionID = input.ReadInt64();
            break;
          }
          case 213: {
            DailyBonusSilverMultiplier = input.ReadFloat();
            break;
          }
          case 218: {
            // A second occurrence of tag 218 merges into the existing Reward instead of replacing
            // it, following the same rule as MergeFrom(BattleResults).
            if (reward_ == null) {
              reward_ = new global::ConfigRewards.Reward();
            }
            // ReadMessage reads the length prefix and limits parsing of reward_ to that many
            // bytes.
            input.ReadMessage(reward_);
            break;
          }
          case 224: {
            BlobTypeID = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion


}

#endregion Designer generated code
