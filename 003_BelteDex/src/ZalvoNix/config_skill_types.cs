/*
 * Provides the ConfigSkillTypesReflection descriptor holder and the SkillType message, which
 * carries an attribute type, a maximum grade, a UI resource key and a common-skill flag. The
 * static constructor builds the file descriptor from embedded bytes once, and SkillType finds its
 * own descriptor there at index 0. WriteTo, CalculateSize and the stream MergeFrom agree on the
 * same four tags, and any field at its default value is omitted from output, hash and merge.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalvoNix {

  /// <summary>Holder for reflection information generated from config_skill_types.proto</summary>
  public static class ConfigSkillTypesReflection {

    #region Descriptor
    /// <summary>File descriptor for config_skill_types.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set once by the static constructor below and only read afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static ConfigSkillTypesReflection() {
      // Embedded descriptor bytes decoded from base64; they are handed unmodified to the
      // descriptor builder.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chhjb25maWdfc2tpbGxfdHlwZXMucHJvdG8SC2NvbmZpZ19nYW1lGjZnaXRo",
            "dWIuY29tL213aXRrb3cvZ28tcHJvdG8tdmFsaWRhdG9ycy92YWxpZGF0b3Iu",
            "cHJvdG8iaAoJU2tpbGxUeXBlEhgKCEF0dHJUeXBlGAEgASgNQgbi3x8CEAAS",
            "GAoITWF4R3JhZGUYAiABKA1CBuLfHwIQABIQCghVSURhdGFJRBgDIAEoCRIV",
            "Cg1Jc0NvbW1vblNraWxsGAQgASgIIqABChBDb25maWdTa2lsbFR5cGVzEkEK",
            "CnNraWxsVHlwZXMYASADKAsyLS5jb25maWdfZ2FtZS5Db25maWdTa2lsbFR5",
            "cGVzLlNraWxsVHlwZXNFbnRyeRpJCg9Ta2lsbFR5cGVzRW50cnkSCwoDa2V5",
            "GAEgASgNEiUKBXZhbHVlGAIgASgLMhYuY29uZmlnX2dhbWUuU2tpbGxUeXBl",
            "OgI4AUIPqgIMTVNDb25maWdHYW1lYgZwcm90bzM="));
      // Resolves the dependency on the ValidatorReflection descriptor and pairs each described
      // message, in order, with its CLR type, parser and property names. The order SkillType then
      // ConfigSkillTypes, and the order of the names, must match the descriptor.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Validator.ValidatorReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.SkillType), global::ZalvoNix.SkillType.Parser, new[]{ "AttrType", "MaxGrade", "UIDataID", "IsCommonSkill" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalvoNix.ConfigSkillTypes), global::ZalvoNix.ConfigSkillTypes.Parser, new[]{ "SkillTypes" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
          }));
    }
    #endregion

  }

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class SkillType : pb::IMessage<SkillType> {
    /// <summary>
    /// Parser shared by every caller; each parse starts from a fresh SkillType.
    /// </summary>
    private static readonly pb::MessageParser<SkillType> _parser = new pb::MessageParser<SkillType>(() => new SkillType());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SkillType> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Fetches message type 0 from the file descriptor held by ConfigSkillTypesReflection.
      get { return global::ZalvoNix.ConfigSkillTypesReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SkillType() {
    }

    /// <summary>
    /// Copies four immutable or value fields, which already makes the clone independent.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SkillType(SkillType other) : this() {
      attrType_ = other.attrType_;
      maxGrade_ = other.maxGrade_;
      uIDataID_ = other.uIDataID_;
      isCommonSkill_ = other.isCommonSkill_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SkillType Clone() {
      return new SkillType(this);
    }

    /// <summary>Field number for the "AttrType" field.</summary>
    public const int AttrTypeFieldNumber = 1;
    /// <summary>
    /// Unsigned varint field; 0 counts as unset and is not written.
    /// </summary>
    private uint attrType_;
    /// <summary>
    ///消耗类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AttrType {
      get { return attrType_; }
      set {
        attrType_ = value;
      }
    }

    /// <summary>Field number for the "MaxGrade" field.</summary>
    public const int MaxGradeFieldNumber = 2;
    private uint maxGrade_;
    /// <summary>
    ///最大跳数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxGrade {
      get { return maxGrade_; }
      set {
        maxGrade_ = value;
      }
    }

    /// <summary>Field number for the "UIDataID" field.</summary>
    public const int UIDataIDFieldNumber = 3;
    private string uIDataID_ = "";
    /// <summary>
    /// 与客户端UI界面的图片/描述 资源对应，留空则不使用UI资源
    ///UI资源ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UIDataID {
      get { return uIDataID_; }
      set {
        // CheckNotNull throws for null, so UIDataID always holds a string and Length can be read
        // without a guard.
        uIDataID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "IsCommonSkill" field.</summary>
    public const int IsCommonSkillFieldNumber = 4;
    private bool isCommonSkill_;
    /// <summary>
    ///是否是基础技能
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsCommonSkill {
      get { return isCommonSkill_; }
      set {
        isCommonSkill_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SkillType);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SkillType other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Straight comparison of all fields, including defaults.
      if (AttrType != other.AttrType) return false;
      if (MaxGrade != other.MaxGrade) return false;
      if (UIDataID != other.UIDataID) return false;
      if (IsCommonSkill != other.IsCommonSkill) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Seeds 1 and XORs only non-default fields; unset fields leave the hash unchanged, which
      // agrees with Equals.
      int hash = 1;
      if (AttrType != 0) hash ^= AttrType.GetHashCode();
      if (MaxGrade != 0) hash ^= MaxGrade.GetHashCode();
      if (UIDataID.Length != 0) hash ^= UIDataID.GetHashCode();
      if (IsCommonSkill != false) hash ^= IsCommonSkill.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (AttrType != 0) {
        // Tag 8 is (1 << 3) | 0.
        output.WriteRawTag(8);
        output.WriteUInt32(AttrType);
      }
      if (MaxGrade != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(MaxGrade);
      }
      if (UIDataID.Length != 0) {
        // Tag 26 is (3 << 3) | 2; the string is length-prefixed.
        output.WriteRawTag(26);
        output.WriteString(UIDataID);
      }
      if (IsCommonSkill != false) {
        // Tag 32 is (4 << 3) | 0; false is never written.
        output.WriteRawTag(32);
        output.WriteBool(IsCommonSkill);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each set field costs one tag byte plus its encoded size. MaxGrade 127 takes one varint
      // byte and 128 takes two, giving 2 or 3 bytes in total.
      if (AttrType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AttrType);
      }
      if (MaxGrade != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxGrade);
      }
      if (UIDataID.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UIDataID);
      }
      if (IsCommonSkill != false) {
        // Tag byte plus one byte for true.
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// Takes each non-default field from other and leaves the rest. A null other does nothing, and
    /// no merge can reset a field to 0, empty or false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SkillType other) {
      if (other == null) {
        return;
      }
      if (other.AttrType != 0) {
        AttrType = other.AttrType;
      }
      if (other.MaxGrade != 0) {
        MaxGrade = other.MaxGrade;
      }
      if (other.UIDataID.Length != 0) {
        UIDataID = other.UIDataID;
      }
      if (other.IsCommonSkill != false) {
        IsCommonSkill = other.IsCommonSkill;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag yields 0; the last value of a repeated tag wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unlisted tags are skipped and not retained, so they disappear on the next write.
            input.SkipLastField();
            break;
          case 8: {
            AttrType = input.ReadUInt32();
            break;
          }
          case 16: {
            MaxGrade = input.ReadUInt32();
            break;
          }
          case 26: {
            UIDataID = input.ReadString();
            break;
          }
          case 32: {
            IsCommonSkill = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
