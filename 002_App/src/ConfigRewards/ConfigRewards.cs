/*
 * Defines two protocol buffer messages for reward configuration: Reward, a flat record of integer
 * counts, unsigned limits, float multipliers, boolean flags and five repeated lists, and
 * RewardList, which holds an ordered list of Reward entries. Data enters through the static Parser
 * or MergeFrom(CodedInputStream), which decode wire tags into the backing fields, and leaves
 * through WriteTo, whose byte count CalculateSize must predict exactly. Clone and the copy
 * constructors produce independent instances, while MergeFrom(Reward) overlays one instance onto
 * another. Equals and GetHashCode compare field by field so messages can serve as dictionary keys
 * or be checked in tests. The Descriptor properties index into ConfigRewardsReflection's file
 * descriptor, so each message's index must match the order in which messages appear there.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigRewards {
  #region Messages
  /// <summary>
  /// Each field follows proto3 rules: zero, 0F and false count as unset, so they are neither
  /// written nor hashed, and MergeFrom(Reward) does not copy them. Repeated fields start empty and
  /// are never null.
  /// </summary>
  public sealed class Reward : pb::IMessage<Reward> {
    /// <summary>
    /// The factory lambda makes a fresh empty Reward for each parse; the parser then fills it
    /// through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<Reward> _parser = new pb::MessageParser<Reward>(() => new Reward());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Reward() {
    }

    /// <summary>
    /// Scalars are copied by value, and each repeated field is replaced by its own Clone, so adding
    /// to or removing from a list on the copy leaves the source's lists unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Reward(Reward other) : this() {
      freeRouletteRoll_ = other.freeRouletteRoll_;
      freeRespawn_ = other.freeRespawn_;
      reopenChestsCount_ = other.reopenChestsCount_;
      gold_ = other.gold_;
      maxGold_ = other.maxGold_;
      silver_ = other.silver_;
      maxSilver_ = other.maxSilver_;
      scoreMultiplier_ = other.scoreMultiplier_;
      tokens_ = other.tokens_.Clone();
      eqs_ = other.eqs_.Clone();
      consumables_ = other.consumables_.Clone();
      blobTypeIDs_ = other.blobTypeIDs_.Clone();
      chests_ = other.chests_.Clone();
      silverMultiplier_ = other.silverMultiplier_;
      energy_ = other.energy_;
      chestGroupID_ = other.chestGroupID_;
      doubleTokensCount_ = other.doubleTokensCount_;
      noAds_ = other.noAds_;
      plume_ = other.plume_;
      prestigeCrown_ = other.prestigeCrown_;
      referrerScoreMultiplier_ = other.referrerScoreMultiplier_;
      referrerSilverMultiplier_ = other.referrerSilverMultiplier_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Reward> Parser { get { return _parser; } }

    /// <summary>
    /// Index 4 selects this message from the file descriptor's MessageTypes list; reordering
    /// messages in the schema without updating this index would attach the wrong descriptor and
    /// break reflection-based tools such as JsonFormatter.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::ConfigRewards.ConfigRewardsReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Delegates to the copy constructor, so a clone carries the same independent-list guarantees.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Reward Clone() {
      return new Reward(this);
    }

    /// <summary>Field number for the "free_roulette_roll" field.</summary>
    public const int FreeRouletteRollFieldNumber = 1;
    private int freeRouletteRoll_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FreeRouletteRoll {
      get { return freeRouletteRoll_; }
      set {
        freeRouletteRoll_ = value;
      }
    }

    /// <summary>Field number for the "free_respawn" field.</summary>
    public const int FreeRespawnFieldNumber = 2;
    private int freeRespawn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FreeRespawn {
      get { return freeRespawn_; }
      set {
        freeRespawn_ = value;
      }
    }

    /// <summary>Field number for the "reopen_chests_count" field.</summary>
    public const int ReopenChestsCountFieldNumber = 3;
    private int reopenChestsCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ReopenChestsCount {
      get { return reopenChestsCount_; }
      set {
        reopenChestsCount_ = value;
      }
    }

    /// <summary>Field number for the "gold" field.</summary>
    public const int GoldFieldNumber = 4;
    /// <summary>
    /// Gold is a signed int32 varint, so a negative value sign-extends and always takes 10 bytes on
    /// the wire. MaxGold and MaxSilver use uint32, where the largest value takes 5 bytes.
    /// </summary>
    private int gold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }

    /// <summary>Field number for the "max_gold" field.</summary>
    public const int MaxGoldFieldNumber = 5;
    private uint maxGold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxGold {
      get { return maxGold_; }
      set {
        maxGold_ = value;
      }
    }

    /// <summary>Field number for the "silver" field.</summary>
    public const int SilverFieldNumber = 6;
    private int silver_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Silver {
      get { return silver_; }
      set {
        silver_ = value;
      }
    }

    /// <summary>Field number for the "max_silver" field.</summary>
    public const int MaxSilverFieldNumber = 7;
    private uint maxSilver_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxSilver {
      get { return maxSilver_; }
      set {
        maxSilver_ = value;
      }
    }

    /// <summary>Field number for the "score_multiplier" field.</summary>
    public const int ScoreMultiplierFieldNumber = 8;
    /// <summary>
    /// Floats travel as fixed 4-byte values. Their tag 69 is field 8 shifted left three bits, plus
    /// wire type 5: 8*8+5.
    /// </summary>
    private float scoreMultiplier_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ScoreMultiplier {
      get { return scoreMultiplier_; }
      set {
        scoreMultiplier_ = value;
      }
    }

    /// <summary>Field number for the "tokens" field.</summary>
    public const int TokensFieldNumber = 9;
    /// <summary>
    /// Tag 74 is field 9 with wire type 2 (length-delimited): 9*8+2. Each Token is written under
    /// this tag with a length prefix.
    /// </summary>
    private static readonly pb::FieldCodec<global::ConfigRewards.Token> _repeated_tokens_codec
        = pb::FieldCodec.ForMessage(74, global::ConfigRewards.Token.Parser);
    /// <summary>
    /// The list is readonly and the property has no setter, so callers change its contents in place
    /// instead of assigning a new list.
    /// </summary>
    private readonly pbc::RepeatedField<global::ConfigRewards.Token> tokens_ = new pbc::RepeatedField<global::ConfigRewards.Token>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::ConfigRewards.Token> Tokens {
      get { return tokens_; }
    }

    /// <summary>Field number for the "eqs" field.</summary>
    public const int EqsFieldNumber = 10;
    private static readonly pb::FieldCodec<global::ConfigRewards.Eqs> _repeated_eqs_codec
        = pb::FieldCodec.ForMessage(82, global::ConfigRewards.Eqs.Parser);
    private readonly pbc::RepeatedField<global::ConfigRewards.Eqs> eqs_ = new pbc::RepeatedField<global::ConfigRewards.Eqs>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::ConfigRewards.Eqs> Eqs {
      get { return eqs_; }
    }

    /// <summary>Field number for the "consumables" field.</summary>
    public const int ConsumablesFieldNumber = 11;
    private static readonly pb::FieldCodec<global::ConfigRewards.Consumable> _repeated_consumables_codec
        = pb::FieldCodec.ForMessage(90, global::ConfigRewards.Consumable.Parser);
    private readonly pbc::RepeatedField<global::ConfigRewards.Consumable> consumables_ = new pbc::RepeatedField<global::ConfigRewards.Consumable>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::ConfigRewards.Consumable> Consumables {
      get { return consumables_; }
    }

    /// <summary>Field number for the "blobTypeIDs" field.</summary>
    public const int BlobTypeIDsFieldNumber = 12;
    /// <summary>
    /// Tag 98 is field 12 with wire type 2, so the uint values are written packed into one
    /// length-delimited block. The reader also accepts the unpacked form.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_blobTypeIDs_codec
        = pb::FieldCodec.ForUInt32(98);
    private readonly pbc::RepeatedField<uint> blobTypeIDs_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> BlobTypeIDs {
      get { return blobTypeIDs_; }
    }

    /// <summary>Field number for the "chests" field.</summary>
    public const int ChestsFieldNumber = 13;
    private static readonly pb::FieldCodec<global::ConfigRewards.Chest> _repeated_chests_codec
        = pb::FieldCodec.ForMessage(106, global::ConfigRewards.Chest.Parser);
    private readonly pbc::RepeatedField<global::ConfigRewards.Chest> chests_ = new pbc::RepeatedField<global::ConfigRewards.Chest>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::ConfigRewards.Chest> Chests {
      get { return chests_; }
    }

    /// <summary>Field number for the "silver_multiplier" field.</summary>
    public const int SilverMultiplierFieldNumber = 14;
    private float silverMultiplier_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SilverMultiplier {
      get { return silverMultiplier_; }
      set {
        silverMultiplier_ = value;
      }
    }

    /// <summary>Field number for the "energy" field.</summary>
    public const int EnergyFieldNumber = 15;
    private int energy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Energy {
      get { return energy_; }
      set {
        energy_ = value;
      }
    }

    /// <summary>Field number for the "chest_group_ID" field.</summary>
    public const int ChestGroupIDFieldNumber = 16;
    /// <summary>
    /// Field 16 is the first field whose tag no longer fits in one varint byte: 16*8+0 = 128 needs
    /// two bytes. That is why the fields from here on add 2 rather than 1 for their tag in
    /// CalculateSize.
    /// </summary>
    private uint chestGroupID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ChestGroupID {
      get { return chestGroupID_; }
      set {
        chestGroupID_ = value;
      }
    }

    /// <summary>Field number for the "double_tokens_count" field.</summary>
    public const int DoubleTokensCountFieldNumber = 17;
    private int doubleTokensCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DoubleTokensCount {
      get { return doubleTokensCount_; }
      set {
        doubleTokensCount_ = value;
      }
    }

    /// <summary>Field number for the "no_ads" field.</summary>
    public const int NoAdsFieldNumber = 18;
    private bool noAds_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool NoAds {
      get { return noAds_; }
      set {
        noAds_ = value;
      }
    }

    /// <summary>Field number for the "plume" field.</summary>
    public const int PlumeFieldNumber = 19;
    private bool plume_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Plume {
      get { return plume_; }
      set {
        plume_ = value;
      }
    }

    /// <summary>Field number for the "prestige_crown" field.</summary>
    public const int PrestigeCrownFieldNumber = 20;
    private bool prestigeCrown_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool PrestigeCrown {
      get { return prestigeCrown_; }
      set {
        prestigeCrown_ = value;
      }
    }

    /// <summary>Field number for the "referrer_score_multiplier" field.</summary>
    public const int ReferrerScoreMultiplierFieldNumber = 21;
    /// <summary>
    /// Tag for this fixed32 float is 21*8+5 = 173, written as the two varint bytes 173 and 1.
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
    public const int ReferrerSilverMultiplierFieldNumber = 22;
    private float referrerSilverMultiplier_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ReferrerSilverMultiplier {
      get { return referrerSilverMultiplier_; }
      set {
        referrerSilverMultiplier_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Reward);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Reward other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (FreeRouletteRoll != other.FreeRouletteRoll) return false;
      if (FreeRespawn != other.FreeRespawn) return false;
      if (ReopenChestsCount != other.ReopenChestsCount) return false;
      if (Gold != other.Gold) return false;
      if (MaxGold != other.MaxGold) return false;
      if (Silver != other.Silver) return false;
      if (MaxSilver != other.MaxSilver) return false;
      // Floats are compared with exact equality, so multipliers that differ only by rounding make
      // two messages unequal.
      if (ScoreMultiplier != other.ScoreMultiplier) return false;
      // RepeatedField equality compares counts and then elements pairwise in order, so the same
      // entries in a different order are unequal.
      if(!tokens_.Equals(other.tokens_)) return false;
      if(!eqs_.Equals(other.eqs_)) return false;
      if(!consumables_.Equals(other.consumables_)) return false;
      if(!blobTypeIDs_.Equals(other.blobTypeIDs_)) return false;
      if(!chests_.Equals(other.chests_)) return false;
      if (SilverMultiplier != other.SilverMultiplier) return false;
      if (Energy != other.Energy) return false;
      if (ChestGroupID != other.ChestGroupID) return false;
      if (DoubleTokensCount != other.DoubleTokensCount) return false;
      if (NoAds != other.NoAds) return false;
      if (Plume != other.Plume) return false;
      if (PrestigeCrown != other.PrestigeCrown) return false;
      if (ReferrerScoreMultiplier != other.ReferrerScoreMultiplier) return false;
      if (ReferrerSilverMultiplier != other.ReferrerSilverMultiplier) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (FreeRouletteRoll != 0) hash ^= FreeRouletteRoll.GetHashCode();
      if (FreeRespawn != 0) hash ^= FreeRespawn.GetHashCode();
      if (ReopenChestsCount != 0) hash ^= ReopenChestsCount.GetHashCode();
      if (Gold != 0) hash ^= Gold.GetHashCode();
      if (MaxGold != 0) hash ^= MaxGold.GetHashCode();
      if (Silver != 0) hash ^= Silver.GetHashCode();
      if (MaxSilver != 0) hash ^= MaxSilver.GetHashCode();
      if (ScoreMultiplier != 0F) hash ^= ScoreMultiplier.GetHashCode();
      // The repeated fields are mixed in unconditionally; an empty list contributes its own fixed
      // hash value.
      hash ^= tokens_.GetHashCode();
      hash ^= eqs_.GetHashCode();
      hash ^= consumables_.GetHashCode();
      hash ^= blobTypeIDs_.GetHashCode();
      hash ^= chests_.GetHashCode();
      if (SilverMultiplier != 0F) hash ^= SilverMultiplier.GetHashCode();
      if (Energy != 0) hash ^= Energy.GetHashCode();
      if (ChestGroupID != 0) hash ^= ChestGroupID.GetHashCode();
      if (DoubleTokensCount != 0) hash ^= DoubleTokensCount.GetHashCode();
      if (NoAds != false) hash ^= NoAds.GetHashCode();
      if (Plume != false) hash ^= Plume.GetHashCode();
      if (PrestigeCrown != false) hash ^= PrestigeCrown.GetHashCode();
      if (ReferrerScoreMultiplier != 0F) hash ^= ReferrerScoreMultiplier.GetHashCode();
      if (ReferrerSilverMultiplier != 0F) hash ^= ReferrerSilverMultiplier.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (FreeRouletteRoll != 0) {
        // Tag 8 is field 1 with wire type 0 (varint): 1*8+0.
        output.WriteRawTag(8);
        output.WriteInt32(FreeRouletteRoll);
      }
      if (FreeRespawn != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(FreeRespawn);
      }
      if (ReopenChestsCount != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(ReopenChestsCount);
      }
      if (Gold != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Gold);
      }
      if (MaxGold != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(MaxGold);
      }
      if (Silver != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Silver);
      }
      if (MaxSilver != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(MaxSilver);
      }
      if (ScoreMultiplier != 0F) {
        output.WriteRawTag(69);
        output.WriteFloat(ScoreMultiplier);
      }
      // Each repeated field writes one tagged entry per element (or a single packed block for the
      // uint list); an empty list writes nothing.
      tokens_.WriteTo(output, _repeated_tokens_codec);
      eqs_.WriteTo(output, _repeated_eqs_codec);
      consumables_.WriteTo(output, _repeated_consumables_codec);
      blobTypeIDs_.WriteTo(output, _repeated_blobTypeIDs_codec);
      chests_.WriteTo(output, _repeated_chests_codec);
      if (SilverMultiplier != 0F) {
        output.WriteRawTag(117);
        output.WriteFloat(SilverMultiplier);
      }
      if (Energy != 0) {
        output.WriteRawTag(120);
        output.WriteInt32(Energy);
      }
      if (ChestGroupID != 0) {
        // The two-byte form of tag 128: 128 as a varint is 0x80 followed by 0x01. ReadTag decodes
        // it back to 128, which the reader switches on.
        output.WriteRawTag(128, 1);
        output.WriteUInt32(ChestGroupID);
      }
      if (DoubleTokensCount != 0) {
        output.WriteRawTag(136, 1);
        output.WriteInt32(DoubleTokensCount);
      }
      if (NoAds != false) {
        output.WriteRawTag(144, 1);
        output.WriteBool(NoAds);
      }
      if (Plume != false) {
        output.WriteRawTag(152, 1);
        output.WriteBool(Plume);
      }
      if (PrestigeCrown != false) {
        output.WriteRawTag(160, 1);
        output.WriteBool(PrestigeCrown);
      }
      if (ReferrerScoreMultiplier != 0F) {
        output.WriteRawTag(173, 1);
        output.WriteFloat(ReferrerScoreMultiplier);
      }
      if (ReferrerSilverMultiplier != 0F) {
        output.WriteRawTag(181, 1);
        output.WriteFloat(ReferrerSilverMultiplier);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (FreeRouletteRoll != 0) {
        // One tag byte plus the varint length. For example, FreeRouletteRoll = 300 gives 1 + 2 = 3
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FreeRouletteRoll);
      }
      if (FreeRespawn != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FreeRespawn);
      }
      if (ReopenChestsCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ReopenChestsCount);
      }
      if (Gold != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Gold);
      }
      if (MaxGold != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxGold);
      }
      if (Silver != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Silver);
      }
      if (MaxSilver != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxSilver);
      }
      if (ScoreMultiplier != 0F) {
        // One tag byte plus the fixed 4-byte float body, whatever the value.
        size += 1 + 4;
      }
      size += tokens_.CalculateSize(_repeated_tokens_codec);
      size += eqs_.CalculateSize(_repeated_eqs_codec);
      size += consumables_.CalculateSize(_repeated_consumables_codec);
      size += blobTypeIDs_.CalculateSize(_repeated_blobTypeIDs_codec);
      size += chests_.CalculateSize(_repeated_chests_codec);
      if (SilverMultiplier != 0F) {
        size += 1 + 4;
      }
      if (Energy != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Energy);
      }
      if (ChestGroupID != 0) {
        // Two tag bytes because the field number is 16 or more. ChestGroupID = 1 therefore costs 2
        // + 1 = 3 bytes.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ChestGroupID);
      }
      if (DoubleTokensCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(DoubleTokensCount);
      }
      if (NoAds != false) {
        // Two tag bytes plus one byte holding the bool. This is only reached when the value is
        // true.
        size += 2 + 1;
      }
      if (Plume != false) {
        size += 2 + 1;
      }
      if (PrestigeCrown != false) {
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Reward other) {
      if (other == null) {
        return;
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
      if (other.Gold != 0) {
        Gold = other.Gold;
      }
      if (other.MaxGold != 0) {
        MaxGold = other.MaxGold;
      }
      if (other.Silver != 0) {
        Silver = other.Silver;
      }
      if (other.MaxSilver != 0) {
        MaxSilver = other.MaxSilver;
      }
      if (other.ScoreMultiplier != 0F) {
        ScoreMultiplier = other.ScoreMultiplier;
      }
      // Repeated fields are appended, not replaced. Merging a source with 2 tokens into a target
      // with 3 leaves 5.
      tokens_.Add(other.tokens_);
      eqs_.Add(other.eqs_);
      consumables_.Add(other.consumables_);
      blobTypeIDs_.Add(other.blobTypeIDs_);
      chests_.Add(other.chests_);
      if (other.SilverMultiplier != 0F) {
        SilverMultiplier = other.SilverMultiplier;
      }
      if (other.Energy != 0) {
        Energy = other.Energy;
      }
      if (other.ChestGroupID != 0) {
        ChestGroupID = other.ChestGroupID;
      }
      if (other.DoubleTokensCount != 0) {
        DoubleTokensCount = other.DoubleTokensCount;
      }
      if (other.NoAds != false) {
        NoAds = other.NoAds;
      }
      if (other.Plume != false) {
        Plume = other.Plume;
      }
      if (other.PrestigeCrown != false) {
        PrestigeCrown = other.PrestigeCrown;
      }
      if (other.ReferrerScoreMultiplier != 0F) {
        ReferrerScoreMultiplier = other.ReferrerScoreMultiplier;
      }
      if (other.ReferrerSilverMultiplier != 0F) {
        ReferrerSilverMultiplier = other.ReferrerSilverMultiplier;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags, including known field numbers sent with an unexpected wire type,
            // are skipped and discarded. No unknown-field set is kept, so re-serialising drops
            // them.
            input.SkipLastField();
            break;
          case 8: {
            FreeRouletteRoll = input.ReadInt32();
            break;
          }
          case 16: {
            FreeRespawn = input.ReadInt32();
            break;
          }
          case 24: {
            ReopenChestsCount = input.ReadInt32();
            break;
          }
          case 32: {
            Gold = input.ReadInt32();
            break;
          }
          case 40: {
            MaxGold = input.ReadUInt32();
            break;
          }
          case 48: {
            Silver = input.ReadInt32();
            break;
          }
          case 56: {
            MaxSilver = input.ReadUInt32();
            break;
          }
          case 69: {
            ScoreMultiplier = input.ReadFloat();
            break;
          }
          // Each occurrence of tag 74 reads one length-delimited Token through Token.Parser and
          // appends it.
          case 74: {
            tokens_.AddEntriesFrom(input, _repeated_tokens_codec);
            break;
          }
          case 82: {
            eqs_.AddEntriesFrom(input, _repeated_eqs_codec);
            break;
          }
          case 90: {
            consumables_.AddEntriesFrom(input, _repeated_consumables_codec);
            break;
          }
          // 98 is the packed form of field 12, and 96 (12*8+0) is a single unpacked varint.
          // AddEntriesFrom handles both, so readers accept either encoding even though WriteTo
          // emits only the packed form.
          case 98:
          case 96: {
            blobTypeIDs_.AddEntriesFrom(input, _repeated_blobTypeIDs_codec);
            break;
          }
          case 106: {
            chests_.AddEntriesFrom(input, _repeated_chests_codec);
            break;
          }
          case 117: {
            SilverMultiplier = input.ReadFloat();
            break;
          }
          case 120: {
            Energy = input.ReadInt32();
            break;
          }
          // The case value is the decoded tag 128, not the raw first byte, so the two-byte
          // encoding written by WriteTo lands here.
          case 128: {
            ChestGroupID = input.ReadUInt32();
            break;
          }
          case 136: {
            DoubleTokensCount = input.ReadInt32();
            break;
          }
          case 144: {
            NoAds = input.ReadBool();
            break;
          }
          case 152: {
            Plume = input.ReadBool();
            break;
          }
          case 160: {
            PrestigeCrown = input.ReadBool();
            break;
          }
          // Decoded tag 173 is field 21 with wire type 5, matching the two-byte tag written for
          // ReferrerScoreMultiplier.
          case 173: {
            ReferrerScoreMultiplier = input.ReadFloat();
            break;
          }
          case 181: {
            ReferrerSilverMultiplier = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Wraps a single repeated field of Reward messages. An empty RewardList serialises to zero
  /// bytes, and parsing zero bytes yields an empty list.
  /// </summary>
  public sealed class RewardList : pb::IMessage<RewardList> {
    private static readonly pb::MessageParser<RewardList> _parser = new pb::MessageParser<RewardList>(() => new RewardList());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RewardList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RewardList(RewardList other) : this() {
      // The list is cloned so the new instance owns a separate RepeatedField.
      list_ = other.list_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RewardList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 in the same descriptor list used by Reward's index 4; it must follow the schema's
      // message order.
      get { return global::ConfigRewards.ConfigRewardsReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RewardList Clone() {
      return new RewardList(this);
    }

    /// <summary>Field number for the "list" field.</summary>
    public const int ListFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2: 1*8+2. Each Reward is written as tag 10, its
    /// CalculateSize as a varint length, then its bytes.
    /// </summary>
    private static readonly pb::FieldCodec<global::ConfigRewards.Reward> _repeated_list_codec
        = pb::FieldCodec.ForMessage(10, global::ConfigRewards.Reward.Parser);
    private readonly pbc::RepeatedField<global::ConfigRewards.Reward> list_ = new pbc::RepeatedField<global::ConfigRewards.Reward>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::ConfigRewards.Reward> List {
      get { return list_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RewardList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RewardList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!list_.Equals(other.list_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only the list contributes, so two RewardLists hash alike exactly when their lists hash
      // alike.
      hash ^= list_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes one tagged, length-prefixed entry per Reward in list order. Reading the bytes back
      // restores the same order.
      list_.WriteTo(output, _repeated_list_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Sums, for each element, one tag byte, the length varint and the Reward's own
      // CalculateSize.
      size += list_.CalculateSize(_repeated_list_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RewardList other) {
      if (other == null) {
        return;
      }
      // Null is ignored; otherwise the source's entries are appended after the existing ones, for
      // example 2 + 3 = 5 entries.
      list_.Add(other.list_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            list_.AddEntriesFrom(input, _repeated_list_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
