/*
 * Defines two configuration messages and their protobuf wire handling. UIDataType holds a shop
 * category enum, three strings, an int priority and an in-game flag. ConfigUIDataTypes holds a
 * string-keyed map of UIDataType values. ConfigUiDataReflection builds a file descriptor from
 * embedded bytes on first use, and each message's Descriptor property picks its entry from it by
 * position. Writing goes through CalculateSize and WriteTo; parsing goes through a MessageParser
 * that creates an empty instance and fills it with MergeFrom(CodedInputStream), and scalar fields
 * left at zero, empty or false are not written, hashed or merged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace ZalvoNix {

  /// <summary>Holder for reflection information generated from config_ui_data.proto</summary>
  public static class ConfigUiDataReflection {
    #region Descriptor
    /// <summary>File descriptor for config_ui_data.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set exactly once, by the static constructor below, so the Descriptor getter never sees it
    /// unassigned.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs before the first access to any static member of this class, so message Descriptor
    /// properties trigger descriptor construction lazily on first use.
    /// </summary>
    static ConfigUiDataReflection() {
      // The concatenated text is base64 for the serialized file descriptor; FromBase64String
      // throws FormatException if it is altered into invalid base64.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRjb25maWdfdWlfZGF0YS5wcm90bxILY29uZmlnX2dhbWUaNmdpdGh1Yi5j",
            "b20vbXdpdGtvdy9nby1wcm90by12YWxpZGF0b3JzL3ZhbGlkYXRvci5wcm90",
            "byKeAQoKVUlEYXRhVHlwZRI7CgxDYXRlZ29yeVR5cGUYASABKA4yHS5jb25m",
            "aWdfZ2FtZS5TaG9wQ2F0ZWdvcnlUeXBlQgbi3x8CEAASDAoETmFtZRgCIAEo",
            "CRITCgtEZXNjcmlwdGlvbhgDIAEoCRIMCgRJY29uGAQgASgJEhAKCFByaW9y",
            "aXR5GAUgASgFEhAKCElzSW5HYW1lGAYgASgIIqYBChFDb25maWdVSURhdGFU",
            "eXBlcxJECgtVSURhdGFUeXBlcxgBIAMoCzIvLmNvbmZpZ19nYW1lLkNvbmZp",
            "Z1VJRGF0YVR5cGVzLlVJRGF0YVR5cGVzRW50cnkaSwoQVUlEYXRhVHlwZXNF",
            "bnRyeRILCgNrZXkYASABKAkSJgoFdmFsdWUYAiABKAsyFy5jb25maWdfZ2Ft",
            "ZS5VSURhdGFUeXBlOgI4ASpkChBTaG9wQ2F0ZWdvcnlUeXBlEg8KC1NDVFJF",
            "U0VSVkVEEAASCwoHU0NUR29sZBABEg8KC1NDVEV4Y2hhbmdlEAISEQoNU0NU",
            "Q29uc3VtYWJsZRADEg4KClNDVFVwZ3JhZGUQBEIPqgIMTVNDb25maWdHYW1l",
            "YgZwcm90bzM="));
      // The dependency array must contain the validator descriptor this file imports, and the
      // order of the message infos must match the order of message types in the descriptor,
      // because Descriptor properties index MessageTypes by position.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Validator.ValidatorReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::ZalvoNix.ShopCategoryType), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.UIDataType), global::ZalvoNix.UIDataType.Parser, new[]{ "CategoryType", "Name", "Description", "Icon", "Priority", "IsInGame" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.ConfigUIDataTypes), global::ZalvoNix.ConfigUIDataTypes.Parser, new[]{ "UIDataTypes" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// Message with six singular fields; every string field starts as empty and can never hold null,
  /// which the Length checks in hashing, writing and merging depend on.
  /// </summary>
  public sealed class UIDataType : pb::IMessage<UIDataType> {
    /// <summary>
    /// The factory returns a fresh default instance that the parser then fills through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<UIDataType> _parser = new pb::MessageParser<UIDataType>(() => new UIDataType());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UIDataType> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is this message because it is listed first in the type info array built by the
      // reflection class.
      get { return global::ZalvoNix.ConfigUiDataReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UIDataType() {
    }

    /// <summary>
    /// All fields are value types or immutable strings, so copying references is enough for an
    /// independent copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UIDataType(UIDataType other) : this() {
      categoryType_ = other.categoryType_;
      name_ = other.name_;
      description_ = other.description_;
      icon_ = other.icon_;
      priority_ = other.priority_;
      isInGame_ = other.isInGame_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UIDataType Clone() {
      return new UIDataType(this);
    }

    public const int CategoryTypeFieldNumber = 1;
    /// <summary>
    /// Zero is the enum's default member, and that value is treated as unset when writing, hashing
    /// and merging.
    /// </summary>
    private global::ZalvoNix.ShopCategoryType categoryType_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::ZalvoNix.ShopCategoryType CategoryType {
      get { return categoryType_; }
      set {
        categoryType_ = value;
      }
    }

    public const int NameFieldNumber = 2;
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // ProtoPreconditions.CheckNotNull throws ArgumentNullException for null, so assigning null
        // to Name fails instead of storing it.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int DescriptionFieldNumber = 3;
    private string description_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Description {
      get { return description_; }
      set {
        description_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int IconFieldNumber = 4;
    private string icon_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Icon {
      get { return icon_; }
      set {
        icon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int PriorityFieldNumber = 5;
    /// <summary>
    /// Default 0; negative values are accepted and written as ten-byte varints.
    /// </summary>
    private int priority_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Priority {
      get { return priority_; }
      set {
        priority_ = value;
      }
    }

    public const int IsInGameFieldNumber = 6;
    private bool isInGame_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsInGame {
      get { return isInGame_; }
      set {
        isInGame_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Casting with as turns a non-UIDataType argument into null, which the typed overload
      // reports as unequal.
      return Equals(other as UIDataType);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UIDataType other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in declaration order and the first mismatch ends the comparison;
      // strings use ordinal value equality.
      if (CategoryType != other.CategoryType) return false;
      if (Name != other.Name) return false;
      if (Description != other.Description) return false;
      if (Icon != other.Icon) return false;
      if (Priority != other.Priority) return false;
      if (IsInGame != other.IsInGame) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so an all-default message hashes to 1,
      // and one with only IsInGame true hashes to 1 ^ 1 = 0 because true hashes to 1.
      int hash = 1;
      if (CategoryType != 0) hash ^= CategoryType.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Description.Length != 0) hash ^= Description.GetHashCode();
      if (Icon.Length != 0) hash ^= Icon.GetHashCode();
      if (Priority != 0) hash ^= Priority.GetHashCode();
      if (IsInGame != false) hash ^= IsInGame.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Default values are skipped entirely, so an all-default message serializes to zero bytes.
      if (CategoryType != 0) {
        // A tag is field number shifted left three bits ORed with wire type: 8 is (1 << 3) | 0, a
        // varint for field 1.
        output.WriteRawTag(8);
        output.WriteEnum((int) CategoryType);
      }
      if (Name.Length != 0) {
        // 18 is (2 << 3) | 2, a length-delimited string for field 2; tags 26 and 34 follow the
        // same rule for fields 3 and 4.
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (Description.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Description);
      }
      if (Icon.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Icon);
      }
      if (Priority != 0) {
        // 40 is (5 << 3) | 0; a negative Priority is sign-extended and takes ten varint bytes.
        output.WriteRawTag(40);
        output.WriteInt32(Priority);
      }
      if (IsInGame != false) {
        output.WriteRawTag(48);
        output.WriteBool(IsInGame);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo exactly; each tag here is one byte because every field number is below
      // 16, so Name "abc" adds 1 + (1 length byte + 3) = 5.
      int size = 0;
      if (CategoryType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CategoryType);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Description.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
      }
      if (Icon.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Icon);
      }
      if (Priority != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Priority);
      }
      if (IsInGame != false) {
        // One tag byte plus one byte for the encoded true value.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UIDataType other) {
      // A null source leaves this message unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging cannot reset a field back to zero, empty or
      // false.
      if (other.CategoryType != 0) {
        CategoryType = other.CategoryType;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Description.Length != 0) {
        Description = other.Description;
      }
      if (other.Icon.Length != 0) {
        Icon = other.Icon;
      }
      if (other.Priority != 0) {
        Priority = other.Priority;
      }
      if (other.IsInGame != false) {
        IsInGame = other.IsInGame;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; fields may arrive in any
      // order, and a repeated tag lets the later value win.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are skipped and dropped, so they are not carried into a later
            // WriteTo.
            input.SkipLastField();
            break;
          case 8: {
            // Assigned to the backing field directly; a numeric value with no named enum member is
            // kept as a cast number.
            categoryType_ = (global::ZalvoNix.ShopCategoryType) input.ReadEnum();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 26: {
            Description = input.ReadString();
            break;
          }
          case 34: {
            Icon = input.ReadString();
            break;
          }
          case 40: {
            Priority = input.ReadInt32();
            break;
          }
          case 48: {
            IsInGame = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Wraps a single map from string key to UIDataType, stored on the wire as repeated entries of
  /// field 1.
  /// </summary>
  public sealed class ConfigUIDataTypes : pb::IMessage<ConfigUIDataTypes> {
    private static readonly pb::MessageParser<ConfigUIDataTypes> _parser = new pb::MessageParser<ConfigUIDataTypes>(() => new ConfigUIDataTypes());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ConfigUIDataTypes> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::ZalvoNix.ConfigUiDataReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigUIDataTypes() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigUIDataTypes(ConfigUIDataTypes other) : this() {
      // The map is cloned so the copy and the source do not share one dictionary.
      uIDataTypes_ = other.uIDataTypes_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigUIDataTypes Clone() {
      return new ConfigUIDataTypes(this);
    }

    public const int UIDataTypesFieldNumber = 1;
    /// <summary>
    /// Each map entry is encoded as a nested message: key as field 1 (tag 10, string) and value as
    /// field 2 (tag 18, message), with the whole entry under outer tag 10.
    /// </summary>
    private static readonly pbc::MapField<string, global::ZalvoNix.UIDataType>.Codec _map_uIDataTypes_codec
        = new pbc::MapField<string, global::ZalvoNix.UIDataType>.Codec(pb::FieldCodec.ForString(10), pb::FieldCodec.ForMessage(18, global::ZalvoNix.UIDataType.Parser), 10);
    private readonly pbc::MapField<string, global::ZalvoNix.UIDataType> uIDataTypes_ = new pbc::MapField<string, global::ZalvoNix.UIDataType>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<string, global::ZalvoNix.UIDataType> UIDataTypes {
      get { return uIDataTypes_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ConfigUIDataTypes);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ConfigUIDataTypes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // MapField equality compares entries by key and value regardless of insertion order.
      if (!UIDataTypes.Equals(other.UIDataTypes)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= UIDataTypes.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes every entry; an empty map produces no bytes.
      uIDataTypes_.WriteTo(output, _map_uIDataTypes_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += uIDataTypes_.CalculateSize(_map_uIDataTypes_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ConfigUIDataTypes other) {
      if (other == null) {
        return;
      }
      // Entries of other are added into this map one by one.
      uIDataTypes_.Add(other.uIDataTypes_);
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
            // Each occurrence of tag 10 carries one entry, parsed with the codec above; under
            // protobuf map rules a later entry with the same key replaces an earlier one.
            uIDataTypes_.AddEntriesFrom(input, _map_uIDataTypes_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
