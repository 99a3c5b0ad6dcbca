/*
 * Holds one set of economy settings as a Protocol Buffers message and converts it to and from the
 * protobuf wire format. Nineteen scalar settings (unsigned integers and single-precision floats)
 * are stored in private fields behind get/set properties, and a list of TokensForKills messages is
 * stored in a read-only repeated field. WriteTo and CalculateSize emit only the values that differ
 * from zero, and MergeFrom(CodedInputStream) reads them back. Clone, Equals and GetHashCode
 * compare or copy every field. A value of zero is never written, so after a round trip a zero
 * setting and an absent one look the same.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigGame {

  #region Messages
  /// <summary>
  /// * Game economics properties.
  /// </summary>
  public sealed partial class Economics : pb::IMessage<Economics> {
    /// <summary>
    /// Shared parser whose factory makes an empty Economics; parsing fills that instance through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<Economics> _parser = new pb::MessageParser<Economics>(() => new Economics());

    /// <summary>
    /// Codec for the repeated list: tag 34 is (field 4 &lt;&lt; 3) | wire type 2, so each
    /// TokensForKills element is written and read as a length-delimited embedded message.
    /// </summary>
    private static readonly pb::FieldCodec<global::ConfigGame.TokensForKills> _repeated_tokensForKills_codec
        = pb::FieldCodec.ForMessage(34, global::ConfigGame.TokensForKills.Parser);
    /// <summary>
    /// Readonly and created at construction, so the list is never null; callers change its contents
    /// rather than replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::ConfigGame.TokensForKills> tokensForKills_ = new pbc::RepeatedField<global::ConfigGame.TokensForKills>();

    /// <summary>Field number for the "gold_to_silver_exchange_rate" field.</summary>
    public const int GoldToSilverExchangeRateFieldNumber = 1;
    /// <summary>
    /// Unsigned settings default to 0, and 0 is the value that WriteTo, CalculateSize and
    /// MergeFrom(Economics) treat as unset.
    /// </summary>
    private uint goldToSilverExchangeRate_;

    /// <summary>Field number for the "initial_gold" field.</summary>
    public const int InitialGoldFieldNumber = 2;
    private uint initialGold_;

    /// <summary>Field number for the "initial_silver" field.</summary>
    public const int InitialSilverFieldNumber = 3;
    private uint initialSilver_;

    /// <summary>Field number for the "tokens_for_kills" field.</summary>
    public const int TokensForKillsFieldNumber = 4;

    /// <summary>Field number for the "post_battle_additional_reward_interval" field.</summary>
    public const int PostBattleAdditionalRewardIntervalFieldNumber = 5;
    private uint postBattleAdditionalRewardInterval_;

    /// <summary>Field number for the "ads_free_multiplier_factor" field.</summary>
    public const int AdsFreeMultiplierFactorFieldNumber = 6;
    /// <summary>
    /// Float settings default to 0F; since -0F == 0F in C#, negative zero is also treated as unset
    /// and is never serialized.
    /// </summary>
    private float adsFreeMultiplierFactor_;

    /// <summary>Field number for the "silver_kill_cap_per_second" field.</summary>
    public const int SilverKillCapPerSecondFieldNumber = 7;
    private float silverKillCapPerSecond_;

    /// <summary>Field number for the "silver_kill_cap_initial" field.</summary>
    public const int SilverKillCapInitialFieldNumber = 8;
    private float silverKillCapInitial_;

    /// <summary>Field number for the "silver_eat_seed_cap_per_second" field.</summary>
    public const int SilverEatSeedCapPerSecondFieldNumber = 9;
    private float silverEatSeedCapPerSecond_;

    /// <summary>Field number for the "silver_eat_seed_cap_initial" field.</summary>
    public const int SilverEatSeedCapInitialFieldNumber = 10;
    private float silverEatSeedCapInitial_;

    /// <summary>Field number for the "silver_active_action_cap_per_second" field.</summary>
    public const int SilverActiveActionCapPerSecondFieldNumber = 11;
    private float silverActiveActionCapPerSecond_;

    /// <summary>Field number for the "silver_active_action_cap_initial" field.</summary>
    public const int SilverActiveActionCapInitialFieldNumber = 12;
    private float silverActiveActionCapInitial_;

    /// <summary>Field number for the "silver_mass_soak_cap_per_second" field.</summary>
    public const int SilverMassSoakCapPerSecondFieldNumber = 13;
    private float silverMassSoakCapPerSecond_;

    /// <summary>Field number for the "silver_mass_soak_cap_initial" field.</summary>
    public const int SilverMassSoakCapInitialFieldNumber = 14;
    private float silverMassSoakCapInitial_;

    /// <summary>Field number for the "silver_per_meter" field.</summary>
    public const int SilverPerMeterFieldNumber = 15;
    private float silverPerMeter_;

    /// <summary>Field number for the "silver_kill_multiplier" field.</summary>
    public const int SilverKillMultiplierFieldNumber = 16;
    private float silverKillMultiplier_;

    /// <summary>Field number for the "silver_seed_multiplier" field.</summary>
    public const int SilverSeedMultiplierFieldNumber = 17;
    private float silverSeedMultiplier_;

    /// <summary>Field number for the "silver_mass_soak_multiplier" field.</summary>
    public const int SilverMassSoakMultiplierFieldNumber = 18;
    private float silverMassSoakMultiplier_;

    /// <summary>Field number for the "silver_active_actions_multiplier" field.</summary>
    public const int SilverActiveActionsMultiplierFieldNumber = 19;
    private float silverActiveActionsMultiplier_;

    /// <summary>
    /// Leaves every scalar at zero and the token list empty, which is the state Parser starts from
    /// before reading input.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Economics() {
    }

    /// <summary>
    /// Copy constructor used by Clone; it copies each field directly from other, and other must not
    /// be null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Economics(Economics other) : this() {
      goldToSilverExchangeRate_ = other.goldToSilverExchangeRate_;
      initialGold_ = other.initialGold_;
      initialSilver_ = other.initialSilver_;
      // The list is cloned into a new RepeatedField so that adding or removing entries on the copy
      // leaves the source list unchanged.
      tokensForKills_ = other.tokensForKills_.Clone();
      postBattleAdditionalRewardInterval_ = other.postBattleAdditionalRewardInterval_;
      adsFreeMultiplierFactor_ = other.adsFreeMultiplierFactor_;
      silverKillCapPerSecond_ = other.silverKillCapPerSecond_;
      silverKillCapInitial_ = other.silverKillCapInitial_;
      silverEatSeedCapPerSecond_ = other.silverEatSeedCapPerSecond_;
      silverEatSeedCapInitial_ = other.silverEatSeedCapInitial_;
      silverActiveActionCapPerSecond_ = other.silverActiveActionCapPerSecond_;
      silverActiveActionCapInitial_ = other.silverActiveActionCapInitial_;
      silverMassSoakCapPerSecond_ = other.silverMassSoakCapPerSecond_;
      silverMassSoakCapInitial_ = other.silverMassSoakCapInitial_;
      silverPerMeter_ = other.silverPerMeter_;
      silverKillMultiplier_ = other.silverKillMultiplier_;
      silverSeedMultiplier_ = other.silverSeedMultiplier_;
      silverMassSoakMultiplier_ = other.silverMassSoakMultiplier_;
      silverActiveActionsMultiplier_ = other.silverActiveActionsMultiplier_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Economics> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Returns the entry at index 8 of the message types declared in the ConfigGame reflection
      // descriptor; the index must match this message's position there.
      get { return global::ConfigGame.ConfigGameReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Economics Clone() {
      // Produces an independent instance through the copy constructor, keeping every field
      // including the token list.
      return new Economics(this);
    }

    /// <summary>
    /// Each scalar setter stores the value unchanged; setting 0 makes the field disappear from the
    /// serialized output.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint GoldToSilverExchangeRate {
      get { return goldToSilverExchangeRate_; }
      set {
        goldToSilverExchangeRate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint InitialGold {
      get { return initialGold_; }
      set {
        initialGold_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint InitialSilver {
      get { return initialSilver_; }
      set {
        initialSilver_ = value;
      }
    }

    /// <summary>
    /// Has no setter: callers edit the list in place (Add, Clear, indexer), and MergeFrom appends
    /// to it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::ConfigGame.TokensForKills> TokensForKills {
      get { return tokensForKills_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PostBattleAdditionalRewardInterval {
      get { return postBattleAdditionalRewardInterval_; }
      set {
        postBattleAdditionalRewardInterval_ = value;
      }
    }

    /// <summary>
    /// Float properties follow the same pattern as the unsigned ones; any float, including NaN, is
    /// stored as given.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float AdsFreeMultiplierFactor {
      get { return adsFreeMultiplierFactor_; }
      set {
        adsFreeMultiplierFactor_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SilverKillCapPerSecond {
      get { return silverKillCapPerSecond_; }
      set {
        silverKillCapPerSecond_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SilverKillCapInitial {
      get { return silverKillCapInitial_; }
      set {
        silverKillCapInitial_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SilverEatSeedCapPerSecond {
      get { return silverEatSeedCapPerSecond_; }
      set {
        silverEatSeedCapPerSecond_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SilverEatSeedCapInitial {
      get { return silverEatSeedCapInitial_; }
      set {
        silverEatSeedCapInitial_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SilverActiveActionCapPerSecond {
      get { return silverActiveActionCapPerSecond_; }
      set {
        silverActiveActionCapPerSecond_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SilverActiveActionCapInitial {
      get { return silverActiveActionCapInitial_; }
      set {
        silverActiveActionCapInitial_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SilverMassSoakCapPerSecond {
      get { return silverMassSoakCapPerSecond_; }
      set {
        silverMassSoakCapPerSecond_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SilverMassSoakCapInitial {
      get { return silverMassSoakCapInitial_; }
      set {
        silverMassSoakCapInitial_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SilverPerMeter {
      get { return silverPerMeter_; }
      set {
        silverPerMeter_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SilverKillMultiplier {
      get { return silverKillMultiplier_; }
      set {
        silverKillMultiplier_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SilverSeedMultiplier {
      get { return silverSeedMultiplier_; }
      set {
        silverSeedMultiplier_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SilverMassSoakMultiplier {
      get { return silverMassSoakMultiplier_; }
      set {
        silverMassSoakMultiplier_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SilverActiveActionsMultiplier {
      get { return silverActiveActionsMultiplier_; }
      set {
        silverActiveActionsMultiplier_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for any object that is not an Economics, so the typed overload
      // returns false for it.
      return Equals(other as Economics);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Economics other) {
      // A null argument is never equal, even when this instance holds only default values.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same-reference shortcut; it also makes an instance equal to itself when a float field is
      // NaN, which the field-by-field != tests below would otherwise reject.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GoldToSilverExchangeRate != other.GoldToSilverExchangeRate) return false;
      if (InitialGold != other.InitialGold) return false;
      if (InitialSilver != other.InitialSilver) return false;
      // List equality compares the two lists element by element in order, so the same entries in a
      // different order are not equal.
      if(!tokensForKills_.Equals(other.tokensForKills_)) return false;
      if (PostBattleAdditionalRewardInterval != other.PostBattleAdditionalRewardInterval) return false;
      // Floats are compared with !=, so 0F and -0F count as equal, while a NaN field makes two
      // distinct instances unequal.
      if (AdsFreeMultiplierFactor != other.AdsFreeMultiplierFactor) return false;
      if (SilverKillCapPerSecond != other.SilverKillCapPerSecond) return false;
      if (SilverKillCapInitial != other.SilverKillCapInitial) return false;
      if (SilverEatSeedCapPerSecond != other.SilverEatSeedCapPerSecond) return false;
      if (SilverEatSeedCapInitial != other.SilverEatSeedCapInitial) return false;
      if (SilverActiveActionCapPerSecond != other.SilverActiveActionCapPerSecond) return false;
      if (SilverActiveActionCapInitial != other.SilverActiveActionCapInitial) return false;
      if (SilverMassSoakCapPerSecond != other.SilverMassSoakCapPerSecond) return false;
      if (SilverMassSoakCapInitial != other.SilverMassSoakCapInitial) return false;
      if (SilverPerMeter != other.SilverPerMeter) return false;
      if (SilverKillMultiplier != other.SilverKillMultiplier) return false;
      if (SilverSeedMultiplier != other.SilverSeedMultiplier) return false;
      if (SilverMassSoakMultiplier != other.SilverMassSoakMultiplier) return false;
      if (SilverActiveActionsMultiplier != other.SilverActiveActionsMultiplier) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-zero field; skipping zeros keeps the hash of
      // defaulted fields consistent with Equals.
      int hash = 1;
      if (GoldToSilverExchangeRate != 0) hash ^= GoldToSilverExchangeRate.GetHashCode();
      if (InitialGold != 0) hash ^= InitialGold.GetHashCode();
      if (InitialSilver != 0) hash ^= InitialSilver.GetHashCode();
      // The list hash is always included, with no zero test, because an empty list still
      // contributes a fixed value.
      hash ^= tokensForKills_.GetHashCode();
      if (PostBattleAdditionalRewardInterval != 0) hash ^= PostBattleAdditionalRewardInterval.GetHashCode();
      if (AdsFreeMultiplierFactor != 0F) hash ^= AdsFreeMultiplierFactor.GetHashCode();
      if (SilverKillCapPerSecond != 0F) hash ^= SilverKillCapPerSecond.GetHashCode();
      if (SilverKillCapInitial != 0F) hash ^= SilverKillCapInitial.GetHashCode();
      if (SilverEatSeedCapPerSecond != 0F) hash ^= SilverEatSeedCapPerSecond.GetHashCode();
      if (SilverEatSeedCapInitial != 0F) hash ^= SilverEatSeedCapInitial.GetHashCode();
      if (SilverActiveActionCapPerSecond != 0F) hash ^= SilverActiveActionCapPerSecond.GetHashCode();
      if (SilverActiveActionCapInitial != 0F) hash ^= SilverActiveActionCapInitial.GetHashCode();
      if (SilverMassSoakCapPerSecond != 0F) hash ^= SilverMassSoakCapPerSecond.GetHashCode();
      if (SilverMassSoakCapInitial != 0F) hash ^= SilverMassSoakCapInitial.GetHashCode();
      if (SilverPerMeter != 0F) hash ^= SilverPerMeter.GetHashCode();
      if (SilverKillMultiplier != 0F) hash ^= SilverKillMultiplier.GetHashCode();
      if (SilverSeedMultiplier != 0F) hash ^= SilverSeedMultiplier.GetHashCode();
      if (SilverMassSoakMultiplier != 0F) hash ^= SilverMassSoakMultiplier.GetHashCode();
      if (SilverActiveActionsMultiplier != 0F) hash ^= SilverActiveActionsMultiplier.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as diagnostic JSON through the protobuf JsonFormatter, for logging and
      // debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending field-number order, each as its tag followed by its value, and
    /// skips any field equal to zero.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (GoldToSilverExchangeRate != 0) {
        // Tag 8 is (field 1 << 3) | wire type 0 (varint); the integer fields 2, 3 and 5 give tags
        // 16, 24 and 40 the same way.
        output.WriteRawTag(8);
        output.WriteUInt32(GoldToSilverExchangeRate);
      }
      if (InitialGold != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(InitialGold);
      }
      if (InitialSilver != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(InitialSilver);
      }
      // Writes each list element with tag 34 and a length prefix; an empty list writes nothing.
      tokensForKills_.WriteTo(output, _repeated_tokensForKills_codec);
      if (PostBattleAdditionalRewardInterval != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(PostBattleAdditionalRewardInterval);
      }
      if (AdsFreeMultiplierFactor != 0F) {
        // Tag 53 is (field 6 << 3) | wire type 5 (fixed 32-bit), so the float takes exactly four
        // bytes; fields 7 to 15 step the tag by 8 up to 125.
        output.WriteRawTag(53);
        output.WriteFloat(AdsFreeMultiplierFactor);
      }
      if (SilverKillCapPerSecond != 0F) {
        output.WriteRawTag(61);
        output.WriteFloat(SilverKillCapPerSecond);
      }
      if (SilverKillCapInitial != 0F) {
        output.WriteRawTag(69);
        output.WriteFloat(SilverKillCapInitial);
      }
      if (SilverEatSeedCapPerSecond != 0F) {
        output.WriteRawTag(77);
        output.WriteFloat(SilverEatSeedCapPerSecond);
      }
      if (SilverEatSeedCapInitial != 0F) {
        output.WriteRawTag(85);
        output.WriteFloat(SilverEatSeedCapInitial);
      }
      if (SilverActiveActionCapPerSecond != 0F) {
        output.WriteRawTag(93);
        output.WriteFloat(SilverActiveActionCapPerSecond);
      }
      if (SilverActiveActionCapInitial != 0F) {
        output.WriteRawTag(101);
        output.WriteFloat(SilverActiveActionCapInitial);
      }
      if (SilverMassSoakCapPerSecond != 0F) {
        output.WriteRawTag(109);
        output.WriteFloat(SilverMassSoakCapPerSecond);
      }
      if (SilverMassSoakCapInitial != 0F) {
        output.WriteRawTag(117);
        output.WriteFloat(SilverMassSoakCapInitial);
      }
      if (SilverPerMeter != 0F) {
        output.WriteRawTag(125);
        output.WriteFloat(SilverPerMeter);
      }
      if (SilverKillMultiplier != 0F) {
        // From field 16 the tag no longer fits in one varint byte: (16 << 3) | 5 = 133 becomes the
        // bytes 133 and 1 (low seven bits with the continuation bit, then 133 >> 7).
        output.WriteRawTag(133, 1);
        output.WriteFloat(SilverKillMultiplier);
      }
      if (SilverSeedMultiplier != 0F) {
        output.WriteRawTag(141, 1);
        output.WriteFloat(SilverSeedMultiplier);
      }
      if (SilverMassSoakMultiplier != 0F) {
        output.WriteRawTag(149, 1);
        output.WriteFloat(SilverMassSoakMultiplier);
      }
      if (SilverActiveActionsMultiplier != 0F) {
        output.WriteRawTag(157, 1);
        output.WriteFloat(SilverActiveActionsMultiplier);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must agree byte for byte with WriteTo, because callers use it to size buffers and length
      // prefixes before writing.
      int size = 0;
      if (GoldToSilverExchangeRate != 0) {
        // One tag byte plus the varint length of the value; for example a rate of 300 needs a
        // two-byte varint, so the field adds 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(GoldToSilverExchangeRate);
      }
      if (InitialGold != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(InitialGold);
      }
      if (InitialSilver != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(InitialSilver);
      }
      // Includes, for each element, its tag byte, its length prefix and the element's own size, as
      // computed by the codec.
      size += tokensForKills_.CalculateSize(_repeated_tokensForKills_codec);
      if (PostBattleAdditionalRewardInterval != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PostBattleAdditionalRewardInterval);
      }
      if (AdsFreeMultiplierFactor != 0F) {
        // A fixed 32-bit float always takes 4 bytes, whatever its value, plus the one-byte tag for
        // fields 6 to 15.
        size += 1 + 4;
      }
      if (SilverKillCapPerSecond != 0F) {
        size += 1 + 4;
      }
      if (SilverKillCapInitial != 0F) {
        size += 1 + 4;
      }
      if (SilverEatSeedCapPerSecond != 0F) {
        size += 1 + 4;
      }
      if (SilverEatSeedCapInitial != 0F) {
        size += 1 + 4;
      }
      if (SilverActiveActionCapPerSecond != 0F) {
        size += 1 + 4;
      }
      if (SilverActiveActionCapInitial != 0F) {
        size += 1 + 4;
      }
      if (SilverMassSoakCapPerSecond != 0F) {
        size += 1 + 4;
      }
      if (SilverMassSoakCapInitial != 0F) {
        size += 1 + 4;
      }
      if (SilverPerMeter != 0F) {
        size += 1 + 4;
      }
      if (SilverKillMultiplier != 0F) {
        // Fields 16 to 19 need a two-byte tag (see WriteTo), so each costs 2 + 4 = 6 bytes.
        size += 2 + 4;
      }
      if (SilverSeedMultiplier != 0F) {
        size += 2 + 4;
      }
      if (SilverMassSoakMultiplier != 0F) {
        size += 2 + 4;
      }
      if (SilverActiveActionsMultiplier != 0F) {
        size += 2 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Economics other) {
      // Merging from null leaves this instance unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // A scalar is copied only when other's value is non-zero, so a merge can never reset a field
      // back to zero.
      if (other.GoldToSilverExchangeRate != 0) {
        GoldToSilverExchangeRate = other.GoldToSilverExchangeRate;
      }
      if (other.InitialGold != 0) {
        InitialGold = other.InitialGold;
      }
      if (other.InitialSilver != 0) {
        InitialSilver = other.InitialSilver;
      }
      // Entries from other are appended after the existing ones; duplicate entries are kept, not
      // combined.
      tokensForKills_.Add(other.tokensForKills_);
      if (other.PostBattleAdditionalRewardInterval != 0) {
        PostBattleAdditionalRewardInterval = other.PostBattleAdditionalRewardInterval;
      }
      if (other.AdsFreeMultiplierFactor != 0F) {
        AdsFreeMultiplierFactor = other.AdsFreeMultiplierFactor;
      }
      if (other.SilverKillCapPerSecond != 0F) {
        SilverKillCapPerSecond = other.SilverKillCapPerSecond;
      }
      if (other.SilverKillCapInitial != 0F) {
        SilverKillCapInitial = other.SilverKillCapInitial;
      }
      if (other.SilverEatSeedCapPerSecond != 0F) {
        SilverEatSeedCapPerSecond = other.SilverEatSeedCapPerSecond;
      }
      if (other.SilverEatSeedCapInitial != 0F) {
        SilverEatSeedCapInitial = other.SilverEatSeedCapInitial;
      }
      if (other.SilverActiveActionCapPerSecond != 0F) {
        SilverActiveActionCapPerSecond = other.SilverActiveActionCapPerSecond;
      }
      if (other.SilverActiveActionCapInitial != 0F) {
        SilverActiveActionCapInitial = other.SilverActiveActionCapInitial;
      }
      if (other.SilverMassSoakCapPerSecond != 0F) {
        SilverMassSoakCapPerSecond = other.SilverMassSoakCapPerSecond;
      }
      if (other.SilverMassSoakCapInitial != 0F) {
        SilverMassSoakCapInitial = other.SilverMassSoakCapInitial;
      }
      if (other.SilverPerMeter != 0F) {
        SilverPerMeter = other.SilverPerMeter;
      }
      if (other.SilverKillMultiplier != 0F) {
        SilverKillMultiplier = other.SilverKillMultiplier;
      }
      if (other.SilverSeedMultiplier != 0F) {
        SilverSeedMultiplier = other.SilverSeedMultiplier;
      }
      if (other.SilverMassSoakMultiplier != 0F) {
        SilverMassSoakMultiplier = other.SilverMassSoakMultiplier;
      }
      if (other.SilverActiveActionsMultiplier != 0F) {
        SilverActiveActionsMultiplier = other.SilverActiveActionsMultiplier;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; a value seen twice for the
      // same scalar field keeps the last one read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags this message does not list, including known field numbers with an unexpected
            // wire type, are skipped and their data discarded.
            input.SkipLastField();
            break;
          case 8: {
            GoldToSilverExchangeRate = input.ReadUInt32();
            break;
          }
          case 16: {
            InitialGold = input.ReadUInt32();
            break;
          }
          case 24: {
            InitialSilver = input.ReadUInt32();
            break;
          }
          case 34: {
            // Reads one length-delimited element per tag 34 occurrence and appends it, so the list
            // grows in the order the entries appear in the input.
            tokensForKills_.AddEntriesFrom(input, _repeated_tokensForKills_codec);
            break;
          }
          case 40: {
            PostBattleAdditionalRewardInterval = input.ReadUInt32();
            break;
          }
          case 53: {
            // Case labels are full tags rather than field numbers, matching the values WriteTo
            // emits (here field 6 with wire type 5).
            AdsFreeMultiplierFactor = input.ReadFloat();
            break;
          }
          case 61: {
            SilverKillCapPerSecond = input.ReadFloat();
            break;
          }
          case 69: {
            SilverKillCapInitial = input.ReadFloat();
            break;
          }
          case 77: {
            SilverEatSeedCapPerSecond = input.ReadFloat();
            break;
          }
          case 85: {
            SilverEatSeedCapInitial = input.ReadFloat();
            break;
          }
          case 93: {
            SilverActiveActionCapPerSecond = input.ReadFloat();
            break;
          }
          case 101: {
            SilverActiveActionCapInitial = input.ReadFloat();
            break;
          }
          case 109: {
            SilverMassSoakCapPerSecond = input.ReadFloat();
            break;
          }
          case 117: {
            SilverMassSoakCapInitial = input.ReadFloat();
            break;
          }
          case 125: {
            SilverPerMeter = input.ReadFloat();
            break;
          }
          case 133: {
            // ReadTag decodes the two-byte varint 133, 1 back to the single value 133, so fields
            // 16 to 19 use ordinary case labels.
            SilverKillMultiplier = input.ReadFloat();
            break;
          }
          case 141: {
            SilverSeedMultiplier = input.ReadFloat();
            break;
          }
          case 149: {
            SilverMassSoakMultiplier = input.ReadFloat();
            break;
          }
          case 157: {
            SilverActiveActionsMultiplier = input.ReadFloat();
            break;
          }
        }
      }
    }

  }
  #endregion

}

#endregion Designer generated code
