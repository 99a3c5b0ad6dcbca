/*
 * Defines two Google.Protobuf messages: RealPriceLot, a lot record with string identifiers and
 * times, a repeated list of platform strings, an optional nested ConfigRewards.Reward and three
 * numeric or flag fields, and ConfigExternalLots, which holds a repeated list of RealPriceLot.
 * Bytes become objects through each class's static Parser, which creates an empty instance and
 * fills it with MergeFrom(CodedInputStream); ConfigExternalLots hands each embedded lot to
 * RealPriceLot.Parser through its field codec. Writing goes the other way, and CalculateSize must
 * skip exactly the fields WriteTo skips, because the size computed for a nested message is written
 * as its length prefix. Equals, GetHashCode and both MergeFrom overloads all treat empty strings,
 * zero, false and a null Reward as absent.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigExternalLots {

#region Messages
/// <summary>
/// Holds one lot; its string fields start as empty strings and their setters reject null, so the
/// Length checks in later methods need no null test.
/// </summary>
public sealed class RealPriceLot : pb::IMessage<RealPriceLot> {
  /// <summary>
  /// Shared by all instances; the factory gives the parser a fresh empty lot to fill from the
  /// input.
  /// </summary>
  private static readonly pb::MessageParser<RealPriceLot> _parser = new pb::MessageParser<RealPriceLot>(() => new RealPriceLot());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RealPriceLot() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RealPriceLot(RealPriceLot other) : this() {
    productID_ = other.productID_;
    lotID_ = other.lotID_;
    // Platforms gets its own RepeatedField through Clone, so adding to the copy's list leaves the
    // source's list unchanged.
    platforms_ = other.platforms_.Clone();
    // Reward is cloned through its own Clone instead of sharing the reference, and stays null when
    // the source has none.
    Reward = other.reward_ != null ? other.Reward.Clone() : null;
    durationTime_ = other.durationTime_;
    startTime_ = other.startTime_;
    endTime_ = other.endTime_;
    discountGroup_ = other.discountGroup_;
    uiDiscount_ = other.uiDiscount_;
    isRegular_ = other.isRegular_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<RealPriceLot> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 picks the first message type in ConfigExternalLotsReflection.Descriptor;
    // ConfigExternalLots uses index 1.
    get { return ConfigExternalLotsReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RealPriceLot Clone() {
    return new RealPriceLot(this);
  }

  /// <summary>Field number for the "ProductID" field.</summary>
  public const int ProductIDFieldNumber = 1;
  private string productID_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string ProductID {
    get { return productID_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, leaving the empty string as the only
      // unset value; the other string setters do the same.
      productID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "LotID" field.</summary>
  public const int LotIDFieldNumber = 2;
  private string lotID_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string LotID {
    get { return lotID_; }
    set {
      lotID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Platforms" field.</summary>
  public const int PlatformsFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 shifted left three bits (24) plus wire type 2, length-delimited; each
  /// platform string is written as its own tagged entry.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_platforms_codec
      = pb::FieldCodec.ForString(26);
  /// <summary>
  /// Readonly with no setter, so callers edit the list in place rather than replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<string> platforms_ = new pbc::RepeatedField<string>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<string> Platforms {
    get { return platforms_; }
  }

  /// <summary>Field number for the "Reward" field.</summary>
  public const int RewardFieldNumber = 4;
  private global::ConfigRewards.Reward reward_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ConfigRewards.Reward Reward {
    get { return reward_; }
    set {
      // Unlike the string setters this accepts null, which marks the reward as absent for WriteTo,
      // CalculateSize, Equals and GetHashCode.
      reward_ = value;
    }
  }

  /// <summary>Field number for the "DurationTime" field.</summary>
  public const int DurationTimeFieldNumber = 5;
  private string durationTime_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string DurationTime {
    get { return durationTime_; }
    set {
      durationTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "StartTime" field.</summary>
  public const int StartTimeFieldNumber = 6;
  private string startTime_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string StartTime {
    get { return startTime_; }
    set {
      startTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "EndTime" field.</summary>
  public const int EndTimeFieldNumber = 7;
  private string endTime_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string EndTime {
    get { return endTime_; }
    set {
      endTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "DiscountGroup" field.</summary>
  public const int DiscountGroupFieldNumber = 8;
  private uint discountGroup_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint DiscountGroup {
    get { return discountGroup_; }
    set {
      discountGroup_ = value;
    }
  }

  /// <summary>Field number for the "UiDiscount" field.</summary>
  public const int UiDiscountFieldNumber = 9;
  /// <summary>
  /// Written with WriteInt32, so a negative value such as -1 takes 10 bytes on the wire while 5
  /// takes one.
  /// </summary>
  private int uiDiscount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int UiDiscount {
    get { return uiDiscount_; }
    set {
      uiDiscount_ = value;
    }
  }

  /// <summary>Field number for the "IsRegular" field.</summary>
  public const int IsRegularFieldNumber = 10;
  private bool isRegular_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsRegular {
    get { return isRegular_; }
    set {
      isRegular_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as RealPriceLot);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(RealPriceLot other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ProductID != other.ProductID) return false;
    if (LotID != other.LotID) return false;
    // RepeatedField equality compares count and elements in order, so the same platforms in a
    // different order make two lots unequal.
    if(!platforms_.Equals(other.platforms_)) return false;
    // object.Equals treats two null rewards as equal and otherwise defers to Reward's own Equals.
    if (!object.Equals(Reward, other.Reward)) return false;
    if (DurationTime != other.DurationTime) return false;
    if (StartTime != other.StartTime) return false;
    if (EndTime != other.EndTime) return false;
    if (DiscountGroup != other.DiscountGroup) return false;
    if (UiDiscount != other.UiDiscount) return false;
    if (IsRegular != other.IsRegular) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only non-default fields, which keeps it consistent with Equals:
    // equal lots hold the same non-default values and so get the same hash.
    int hash = 1;
    if (ProductID.Length != 0) hash ^= ProductID.GetHashCode();
    if (LotID.Length != 0) hash ^= LotID.GetHashCode();
    hash ^= platforms_.GetHashCode();
    if (reward_ != null) hash ^= Reward.GetHashCode();
    if (DurationTime.Length != 0) hash ^= DurationTime.GetHashCode();
    if (StartTime.Length != 0) hash ^= StartTime.GetHashCode();
    if (EndTime.Length != 0) hash ^= EndTime.GetHashCode();
    if (DiscountGroup != 0) hash ^= DiscountGroup.GetHashCode();
    if (UiDiscount != 0) hash ^= UiDiscount.GetHashCode();
    if (IsRegular != false) hash ^= IsRegular.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Returns JSON text of the lot for diagnostics such as logging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Fields are written in field-number order, each preceded by a one-byte tag, and a field equal
    // to its default is skipped. Example: ProductID "abc" writes tag 10, length 3, then the three
    // bytes.
    if (ProductID.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(ProductID);
    }
    if (LotID.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(LotID);
    }
    // Writes nothing for an empty list, otherwise one tag-26 entry per platform.
    platforms_.WriteTo(output, _repeated_platforms_codec);
    if (reward_ != null) {
      output.WriteRawTag(34);
      // WriteMessage puts the reward's encoded length before its bytes.
      output.WriteMessage(Reward);
    }
    if (DurationTime.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(DurationTime);
    }
    if (StartTime.Length != 0) {
      output.WriteRawTag(50);
      output.WriteString(StartTime);
    }
    if (EndTime.Length != 0) {
      output.WriteRawTag(58);
      output.WriteString(EndTime);
    }
    if (DiscountGroup != 0) {
      // Tags 64, 72 and 80 are fields 8, 9 and 10 shifted left three bits with wire type 0, the
      // varint type.
      output.WriteRawTag(64);
      output.WriteUInt32(DiscountGroup);
    }
    if (UiDiscount != 0) {
      output.WriteRawTag(72);
      output.WriteInt32(UiDiscount);
    }
    if (IsRegular != false) {
      output.WriteRawTag(80);
      output.WriteBool(IsRegular);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Mirrors WriteTo field by field: the 1 added per field is the tag byte, and ComputeStringSize
    // adds the length prefix plus the UTF-8 bytes. Example: ProductID "abc" counts 1 + (1 + 3) =
    // 5.
    int size = 0;
    if (ProductID.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ProductID);
    }
    if (LotID.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(LotID);
    }
    size += platforms_.CalculateSize(_repeated_platforms_codec);
    if (reward_ != null) {
      // ComputeMessageSize covers both the reward's length prefix and its own encoded size.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Reward);
    }
    if (DurationTime.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DurationTime);
    }
    if (StartTime.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(StartTime);
    }
    if (EndTime.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(EndTime);
    }
    if (DiscountGroup != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DiscountGroup);
    }
    if (UiDiscount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(UiDiscount);
    }
    if (IsRegular != false) {
      // One tag byte plus one byte for the value true.
      size += 1 + 1;
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(RealPriceLot other) {
    // Merging null changes nothing.
    if (other == null) {
      return;
    }
    // Scalar fields copy only non-default values from other, so a merge can overwrite a field but
    // never clear it back to empty, zero or false.
    if (other.ProductID.Length != 0) {
      ProductID = other.ProductID;
    }
    if (other.LotID.Length != 0) {
      LotID = other.LotID;
    }
    // Platforms are appended, not replaced: merging a lot with ["a"] into one with ["b"] yields
    // ["b", "a"].
    platforms_.Add(other.platforms_);
    if (other.reward_ != null) {
      // A missing reward is created empty first so other's reward is merged into it field by field
      // rather than assigned by reference.
      if (reward_ == null) {
        reward_ = new global::ConfigRewards.Reward();
      }
      Reward.MergeFrom(other.Reward);
    }
    if (other.DurationTime.Length != 0) {
      DurationTime = other.DurationTime;
    }
    if (other.StartTime.Length != 0) {
      StartTime = other.StartTime;
    }
    if (other.EndTime.Length != 0) {
      EndTime = other.EndTime;
    }
    if (other.DiscountGroup != 0) {
      DiscountGroup = other.DiscountGroup;
    }
    if (other.UiDiscount != 0) {
      UiDiscount = other.UiDiscount;
    }
    if (other.IsRegular != false) {
      IsRegular = other.IsRegular;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop; when a scalar field's tag
    // appears more than once, the last value read wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags are skipped, not rejected, so input with extra fields still parses; their
          // contents are dropped.
          input.SkipLastField();
          break;
        case 10: {
          ProductID = input.ReadString();
          break;
        }
        case 18: {
          LotID = input.ReadString();
          break;
        }
        case 26: {
          // Each tag-26 occurrence adds its strings to the list without clearing what is already
          // there.
          platforms_.AddEntriesFrom(input, _repeated_platforms_codec);
          break;
        }
        case 34: {
          // A second reward entry in the input merges into the reward already read instead of
          // replacing it.
          if (reward_ == null) {
            reward_ = new global::ConfigRewards.Reward();
          }
          input.ReadMessage(reward_);
          break;
        }
        case 42: {
          DurationTime = input.ReadString();
          break;
        }
        case 50: {
          StartTime = input.ReadString();
          break;
        }
        case 58: {
          EndTime = input.ReadString();
          break;
        }
        case 64: {
          DiscountGroup = input.ReadUInt32();
          break;
        }
        case 72: {
          UiDiscount = input.ReadInt32();
          break;
        }
        case 80: {
          IsRegular = input.ReadBool();
          break;
        }
      }
    }
  }
}

/// <summary>
/// Wraps the full list of lots; its only field is the repeated Lots.
/// </summary>
public sealed class ConfigExternalLots : pb::IMessage<ConfigExternalLots> {
  private static readonly pb::MessageParser<ConfigExternalLots> _parser = new pb::MessageParser<ConfigExternalLots>(() => new ConfigExternalLots());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ConfigExternalLots() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ConfigExternalLots(ConfigExternalLots other) : this() {
    // RepeatedField.Clone clones each RealPriceLot as well, so the copy shares no lot objects with
    // the source.
    lots_ = other.lots_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ConfigExternalLots> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return ConfigExternalLotsReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ConfigExternalLots Clone() {
    return new ConfigExternalLots(this);
  }

  /// <summary>Field number for the "Lots" field.</summary>
  public const int LotsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with wire type 2; each lot is written as a length-delimited entry and read
  /// back through RealPriceLot.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::ConfigExternalLots.RealPriceLot> _repeated_lots_codec
      = pb::FieldCodec.ForMessage(10, global::ConfigExternalLots.RealPriceLot.Parser);
  private readonly pbc::RepeatedField<global::ConfigExternalLots.RealPriceLot> lots_ = new pbc::RepeatedField<global::ConfigExternalLots.RealPriceLot>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::ConfigExternalLots.RealPriceLot> Lots {
    get { return lots_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ConfigExternalLots);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ConfigExternalLots other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Lots are compared pairwise in order using RealPriceLot.Equals.
    if(!lots_.Equals(other.lots_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // The list's hash is always mixed in; repeated fields get no default-value check.
    hash ^= lots_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // An empty list writes zero bytes, so an empty ConfigExternalLots serializes to an empty
    // buffer.
    lots_.WriteTo(output, _repeated_lots_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // Sums, per lot, the tag byte, the length prefix and that lot's CalculateSize.
    size += lots_.CalculateSize(_repeated_lots_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ConfigExternalLots other) {
    if (other == null) {
      return;
    }
    // Appends other's lots after the existing ones; entries are not matched by LotID or combined,
    // so merging the same message twice lists each lot twice.
    lots_.Add(other.lots_);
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
          // Each tag-10 entry parses one new RealPriceLot and appends it to the list.
          lots_.AddEntriesFrom(input, _repeated_lots_codec);
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
