#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalvoNix {

#region Messages
/// <summary>
///商品配置，如配置价格，商品描述等
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class LotType : pb::IMessage<LotType> {
  /// <summary>
  /// Shared parser: each parse creates a fresh LotType through this factory and fills it from the
  /// stream, and ConfigShop's list codecs use it to read every LotType entry.
  /// </summary>
  private static readonly pb::MessageParser<LotType> _parser = new pb::MessageParser<LotType>(() => new LotType());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<LotType> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Looks the descriptor up by position in the ConfigShopReflection file descriptor, so LotType
    // has to stay the first message type there; ConfigShop relies on index 1 the same way.
    get { return global::ZalvoNix.ConfigShopReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LotType() {
  }

  /// <summary>
  /// Copy constructor behind Clone. Scalars and strings are assigned directly, which is enough
  /// because strings are immutable. The platform list and the Price and Reward sub-messages are
  /// cloned, so the copy can be changed without touching the source.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LotType(LotType other) : this() {
    productID_ = other.productID_;
    lotTypeID_ = other.lotTypeID_;
    platforms_ = other.platforms_.Clone();
    // A missing Price stays null in the copy instead of becoming an empty message, since WriteTo,
    // CalculateSize and GetHashCode check for null before using it.
    Price = other.price_ != null ? other.Price.Clone() : null;
    Reward = other.reward_ != null ? other.Reward.Clone() : null;
    startTime_ = other.startTime_;
    endTime_ = other.endTime_;
    discountGroup_ = other.discountGroup_;
    uIDiscount_ = other.uIDiscount_;
    uIDataID_ = other.uIDataID_;
    isRegular_ = other.isRegular_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LotType Clone() {
    return new LotType(this);
  }

  /// <summary>Field number for the "ProductID" field.</summary>
  public const int ProductIDFieldNumber = 1;
  /// <summary>
  /// Starts as the empty string, and the setter rejects null through CheckNotNull with an
  /// ArgumentNullException. Every Length check in this class can therefore run without a null
  /// guard; the same holds for the other string fields.
  /// </summary>
  private string productID_ = "";
  /// <summary>
  /// 2021-01-12注释：内购商品ID，用于客户端调内购SDK购买商品
  /// 注：官方文档：
  /// https://developers.google.com/android/reference/com/android/billingclient/api/ProductDetails.html
  /// https://developers.google.com/android/reference/com/android/billingclient/api/BillingClient.html
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string ProductID {
    get { return productID_; }
    set {
      productID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "LotTypeID" field.</summary>
  public const int LotTypeIDFieldNumber = 2;
  private string lotTypeID_ = "";
  /// <summary>
  ///2021-01-13注释：标识商品唯一性，每种商品都只有一个标识（可能指标识商品的商品类型）
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string LotTypeID {
    get { return lotTypeID_; }
    set {
      lotTypeID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Platforms" field.</summary>
  public const int PlatformsFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 shifted left by three with wire type 2 (length-delimited): (3 &lt;&lt; 3) |
  /// 2 = 26, and each platform string is written as its own tagged entry.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_platforms_codec
      = pb::FieldCodec.ForString(26);
  /// <summary>
  /// Readonly with no setter: callers edit the list in place, and only the copy constructor assigns
  /// a different list.
  /// </summary>
  private readonly pbc::RepeatedField<string> platforms_ = new pbc::RepeatedField<string>();
  /// <summary>
  ///2021-01-12注释：平台类型，可选值 Google、IOS、YYB、Test
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<string> Platforms {
    get { return platforms_; }
  }

  /// <summary>Field number for the "Price" field.</summary>
  public const int PriceFieldNumber = 4;
  /// <summary>
  /// Null means the field is absent; unlike the string setters, the Price setter accepts null,
  /// which removes the field from the output.
  /// </summary>
  private global::ZalvoNix.Price price_;
  /// <summary>
  ///2021-01-13注释：价格配置
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ZalvoNix.Price Price {
    get { return price_; }
    set {
      price_ = value;
    }
  }

  /// <summary>Field number for the "Reward" field.</summary>
  public const int RewardFieldNumber = 5;
  private global::ZalvoNix.Reward reward_;
  /// <summary>
  /// 商品奖励配置（商城兑换Lot类型的道具直接奖励用）
  /// 资源变更走AddRes接口目前需要根据配置增加不同奖励，将Reward改成奖励列表，和抽卡奖励结构一直
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ZalvoNix.Reward Reward {
    get { return reward_; }
    set {
      reward_ = value;
    }
  }

  /// <summary>Field number for the "StartTime" field.</summary>
  public const int StartTimeFieldNumber = 6;
  private string startTime_ = "";
  /// <summary>
  ///2021-01-12注释：展示时间
  /// </summary>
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
  /// <summary>
  ///2021-01-12注释：下架时间
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string EndTime {
    get { return endTime_; }
    set {
      endTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "DiscountGroup" field.</summary>
  public const int DiscountGroupFieldNumber = 8;
  /// <summary>
  /// Written as an unsigned varint under tag 64, so small group IDs take one byte and the largest
  /// ulong takes ten.
  /// </summary>
  private ulong discountGroup_;
  /// <summary>
  /// 折扣组ID，为0不参与折扣
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ulong DiscountGroup {
    get { return discountGroup_; }
    set {
      discountGroup_ = value;
    }
  }

  /// <summary>Field number for the "UIDiscount" field.</summary>
  public const int UIDiscountFieldNumber = 9;
  /// <summary>
  /// Encoded as a signed int32 varint, so a negative value is sign-extended to 64 bits and costs
  /// ten bytes on the wire.
  /// </summary>
  private int uIDiscount_;
  /// <summary>
  /// 直接折扣
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int UIDiscount {
    get { return uIDiscount_; }
    set {
      uIDiscount_ = value;
    }
  }

  /// <summary>Field number for the "UIDataID" field.</summary>
  public const int UIDataIDFieldNumber = 10;
  private string uIDataID_ = "";
  /// <summary>
  /// 与客户端UI界面的图片/描述 资源对应，留空则不使用UI资源
  ///2021-01-13注释：UI界面配置，商品展示时用的图片和描述
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string UIDataID {
    get { return uIDataID_; }
    set {
      uIDataID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "IsRegular" field.</summary>
  public const int IsRegularFieldNumber = 11;
  private bool isRegular_;
  /// <summary>
  ///2021-09-27注释：立即到账
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsRegular {
    get { return isRegular_; }
    set {
      isRegular_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The as cast yields null for objects of any other type, and the typed overload returns false
    // for null.
    return Equals(other as LotType);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(LotType other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares every field, defaults included. The platform lists must match element by element in
    // the same order. Price and Reward go through object.Equals, so two nulls count as equal and
    // null never equals a present message.
    if (ProductID != other.ProductID) return false;
    if (LotTypeID != other.LotTypeID) return false;
    if(!platforms_.Equals(other.platforms_)) return false;
    if (!object.Equals(Price, other.Price)) return false;
    if (!object.Equals(Reward, other.Reward)) return false;
    if (StartTime != other.StartTime) return false;
    if (EndTime != other.EndTime) return false;
    if (DiscountGroup != other.DiscountGroup) return false;
    if (UIDiscount != other.UIDiscount) return false;
    if (UIDataID != other.UIDataID) return false;
    if (IsRegular != other.IsRegular) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each non-default field; skipping defaults keeps the
    // result consistent with Equals, because a default field adds nothing either way. The platform
    // list hash is mixed in unconditionally.
    int hash = 1;
    if (ProductID.Length != 0) hash ^= ProductID.GetHashCode();
    if (LotTypeID.Length != 0) hash ^= LotTypeID.GetHashCode();
    hash ^= platforms_.GetHashCode();
    if (price_ != null) hash ^= Price.GetHashCode();
    if (reward_ != null) hash ^= Reward.GetHashCode();
    if (StartTime.Length != 0) hash ^= StartTime.GetHashCode();
    if (EndTime.Length != 0) hash ^= EndTime.GetHashCode();
    if (DiscountGroup != 0UL) hash ^= DiscountGroup.GetHashCode();
    if (UIDiscount != 0) hash ^= UIDiscount.GetHashCode();
    if (UIDataID.Length != 0) hash ^= UIDataID.GetHashCode();
    if (IsRegular != false) hash ^= IsRegular.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the message as JSON through the library's diagnostic formatter, for logs and
    // debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Fields are written in field-number order and only when set; tag 10 is (1 << 3) | 2 for a
    // length-delimited field 1. An empty ProductID is omitted, and a reader then sees the empty
    // default.
    if (ProductID.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(ProductID);
    }
    if (LotTypeID.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(LotTypeID);
    }
    // Writes one tag-26 entry per platform and nothing for an empty list.
    platforms_.WriteTo(output, _repeated_platforms_codec);
    if (price_ != null) {
      // Tag 34 is (4 << 3) | 2. WriteMessage writes the length of Price before its bytes, which is
      // why CalculateSize needs the nested size.
      output.WriteRawTag(34);
      output.WriteMessage(Price);
    }
    if (reward_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(Reward);
    }
    if (StartTime.Length != 0) {
      output.WriteRawTag(50);
      output.WriteString(StartTime);
    }
    if (EndTime.Length != 0) {
      output.WriteRawTag(58);
      output.WriteString(EndTime);
    }
    if (DiscountGroup != 0UL) {
      // Tag 64 is (8 << 3) | 0, a varint field with no length prefix.
      output.WriteRawTag(64);
      output.WriteUInt64(DiscountGroup);
    }
    if (UIDiscount != 0) {
      output.WriteRawTag(72);
      output.WriteInt32(UIDiscount);
    }
    if (UIDataID.Length != 0) {
      output.WriteRawTag(82);
      output.WriteString(UIDataID);
    }
    if (IsRegular != false) {
      // Tag 88 is (11 << 3) | 0; the flag is written only when true.
      output.WriteRawTag(88);
      output.WriteBool(IsRegular);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must return exactly the number of bytes WriteTo produces. Every tag here is below 128 and
    // fits in one varint byte, hence the 1 added per field. For example, ProductID "ab" adds 1 tag
    // + 1 length + 2 characters = 4 bytes.
    int size = 0;
    if (ProductID.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ProductID);
    }
    if (LotTypeID.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(LotTypeID);
    }
    size += platforms_.CalculateSize(_repeated_platforms_codec);
    if (price_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Price);
    }
    if (reward_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Reward);
    }
    if (StartTime.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(StartTime);
    }
    if (EndTime.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(EndTime);
    }
    if (DiscountGroup != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(DiscountGroup);
    }
    if (UIDiscount != 0) {
      // A negative discount such as -1 adds 1 + 10 = 11 bytes, because int32 varints sign-extend
      // negatives.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(UIDiscount);
    }
    if (UIDataID.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UIDataID);
    }
    if (IsRegular != false) {
      // One tag byte plus one byte for the encoded true.
      size += 1 + 1;
    }
    return size;
  }

  /// <summary>
  /// Merges another LotType into this one, and a null input does nothing. Scalar and string fields
  /// are copied only when non-default in other, so a merge can never reset a field to zero or
  /// empty. Platforms are appended with duplicates kept: ["IOS"] merged with ["IOS"] gives ["IOS",
  /// "IOS"].
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(LotType other) {
    if (other == null) {
      return;
    }
    if (other.ProductID.Length != 0) {
      ProductID = other.ProductID;
    }
    if (other.LotTypeID.Length != 0) {
      LotTypeID = other.LotTypeID;
    }
    platforms_.Add(other.platforms_);
    if (other.price_ != null) {
      // An absent Price is first created empty, so other's Price merges field by field into it
      // rather than replacing one that already exists.
      if (price_ == null) {
        price_ = new global::ZalvoNix.Price();
      }
      Price.MergeFrom(other.Price);
    }
    if (other.reward_ != null) {
      if (reward_ == null) {
        reward_ = new global::ZalvoNix.Reward();
      }
      Reward.MergeFrom(other.Reward);
    }
    if (other.StartTime.Length != 0) {
      StartTime = other.StartTime;
    }
    if (other.EndTime.Length != 0) {
      EndTime = other.EndTime;
    }
    if (other.DiscountGroup != 0UL) {
      DiscountGroup = other.DiscountGroup;
    }
    if (other.UIDiscount != 0) {
      UIDiscount = other.UIDiscount;
    }
    if (other.UIDataID.Length != 0) {
      UIDataID = other.UIDataID;
    }
    if (other.IsRegular != false) {
      IsRegular = other.IsRegular;
    }
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of input. A field that appears twice keeps its
  /// last value, and platform entries accumulate. Tags not listed here are skipped and dropped, so
  /// they vanish if the message is written again.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          ProductID = input.ReadString();
          break;
        }
        case 18: {
          LotTypeID = input.ReadString();
          break;
        }
        case 26: {
          // Reads the current tag-26 entry and appends it to the list.
          platforms_.AddEntriesFrom(input, _repeated_platforms_codec);
          break;
        }
        case 34: {
          // If field 4 appears more than once, later occurrences merge into the same Price object
          // instead of replacing it; the Reward case below behaves the same way.
          if (price_ == null) {
            price_ = new global::ZalvoNix.Price();
          }
          input.ReadMessage(price_);
          break;
        }
        case 42: {
          if (reward_ == null) {
            reward_ = new global::ZalvoNix.Reward();
          }
          input.ReadMessage(reward_);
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
          DiscountGroup = input.ReadUInt64();
          break;
        }
        case 72: {
          UIDiscount = input.ReadInt32();
          break;
        }
        case 82: {
          UIDataID = input.ReadString();
          break;
        }
        case 88: {
          IsRegular = input.ReadBool();
          break;
        }
      }
    }
  }

}

/// <summary>
///商品静态配置
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class ConfigShop : pb::IMessage<ConfigShop> {
  /// <summary>
  /// Parser that builds an empty ConfigShop and fills it from the stream through
  /// MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<ConfigShop> _parser = new pb::MessageParser<ConfigShop>(() => new ConfigShop());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ConfigShop> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 ties ConfigShop to the second message type in the ConfigShopReflection descriptor.
    get { return global::ZalvoNix.ConfigShopReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ConfigShop() {
  }

  /// <summary>
  /// Clones both lists; for message elements the list clone also clones each LotType, so the copy
  /// shares no mutable entries with the source.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ConfigShop(ConfigShop other) : this() {
    internalLotTypes_ = other.internalLotTypes_.Clone();
    externalLotTypes_ = other.externalLotTypes_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ConfigShop Clone() {
    return new ConfigShop(this);
  }

  /// <summary>Field number for the "InternalLotTypes" field.</summary>
  public const int InternalLotTypesFieldNumber = 1;
  /// <summary>
  /// Tag 10 is (1 &lt;&lt; 3) | 2: every internal entry is a length-delimited LotType, parsed with
  /// LotType.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::ZalvoNix.LotType> _repeated_internalLotTypes_codec
      = pb::FieldCodec.ForMessage(10, global::ZalvoNix.LotType.Parser);
  private readonly pbc::RepeatedField<global::ZalvoNix.LotType> internalLotTypes_ = new pbc::RepeatedField<global::ZalvoNix.LotType>();
  /// <summary>
  ///内购商品表
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::ZalvoNix.LotType> InternalLotTypes {
    get { return internalLotTypes_; }
  }

  /// <summary>Field number for the "ExternalLotTypes" field.</summary>
  public const int ExternalLotTypesFieldNumber = 2;
  /// <summary>
  /// Tag 18 is (2 &lt;&lt; 3) | 2 for the external list, with the same LotType parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::ZalvoNix.LotType> _repeated_externalLotTypes_codec
      = pb::FieldCodec.ForMessage(18, global::ZalvoNix.LotType.Parser);
  private readonly pbc::RepeatedField<global::ZalvoNix.LotType> externalLotTypes_ = new pbc::RepeatedField<global::ZalvoNix.LotType>();
  /// <summary>
  /// 外购商品表
  /// 用于TEST环境的一键购买, 根据测试需求，由 ConfigClientTestSetting.ProductInfoV2表 配置购买的商品. 
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::ZalvoNix.LotType> ExternalLotTypes {
    get { return externalLotTypes_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ConfigShop);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ConfigShop other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The lists must have the same length and equal LotType entries in the same order; reordering
    // entries makes two shops unequal.
    if(!internalLotTypes_.Equals(other.internalLotTypes_)) return false;
    if(!externalLotTypes_.Equals(other.externalLotTypes_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Both list hashes are mixed in even when the lists are empty.
    hash ^= internalLotTypes_.GetHashCode();
    hash ^= externalLotTypes_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Writes every internal entry before any external one; empty lists produce no bytes, so an
    // empty ConfigShop serializes to zero bytes.
    internalLotTypes_.WriteTo(output, _repeated_internalLotTypes_codec);
    externalLotTypes_.WriteTo(output, _repeated_externalLotTypes_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // Sums each list's tags, length prefixes and entry sizes, matching what WriteTo emits.
    size += internalLotTypes_.CalculateSize(_repeated_internalLotTypes_codec);
    size += externalLotTypes_.CalculateSize(_repeated_externalLotTypes_codec);
    return size;
  }

  /// <summary>
  /// Appends other's entries to both lists without removing duplicates or matching by LotTypeID; a
  /// null argument is ignored.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ConfigShop other) {
    if (other == null) {
      return;
    }
    internalLotTypes_.Add(other.internalLotTypes_);
    externalLotTypes_.Add(other.externalLotTypes_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Loops until the input ends, and tags other than 10 and 18 are skipped. Entries of each list
    // keep the order they arrive in, even when the two lists' tags interleave in the stream.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // Each tag-10 occurrence parses one LotType and appends it to the internal list.
          internalLotTypes_.AddEntriesFrom(input, _repeated_internalLotTypes_codec);
          break;
        }
        case 18: {
          externalLotTypes_.AddEntriesFrom(input, _repeated_externalLotTypes_codec);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
