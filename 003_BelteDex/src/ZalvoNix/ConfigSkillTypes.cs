/*
 * Defines a protocol buffer message whose only field is a map from unsigned integer keys to
 * SkillType messages. Parsing reads tags until the stream ends, sends tag 10 to the map and skips
 * all others. Writing and size calculation share one static map codec, so the byte count matches
 * what WriteTo emits. Merging from another instance adds that instance's entries to this map.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalvoNix {

  /// <summary>技能类型</summary>
  public sealed class ConfigSkillTypes : pb::IMessage<ConfigSkillTypes>
      {
    /// <summary>
    /// The parser builds an empty instance for each parse, then fills it from the input.
    /// </summary>
    private static readonly pb::MessageParser<ConfigSkillTypes> _parser = new pb::MessageParser<ConfigSkillTypes>(() => new ConfigSkillTypes());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ConfigSkillTypes> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Uses the second message type listed in the reflection descriptor.
      get { return global::ZalvoNix.ConfigSkillTypesReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigSkillTypes() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigSkillTypes(ConfigSkillTypes other) : this() {
      // Clones the map, so the new message does not share its map object with the source.
      skillTypes_ = other.skillTypes_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigSkillTypes Clone() {
      return new ConfigSkillTypes(this);
    }

    /// <summary>Field number for the "SkillTypes" field.</summary>
    public const int SkillTypesFieldNumber = 1;
    /// <summary>
    /// Map entries are encoded with tags computed as field number times 8 plus wire type. The key
    /// tag is 1*8+0=8 (varint), the value tag is 2*8+2=18 (length-delimited), and the entry tag is
    /// 1*8+2=10.
    /// </summary>
    private static readonly pbc::MapField<uint, global::ZalvoNix.SkillType>.Codec _map_skillTypes_codec
        = new pbc::MapField<uint, global::ZalvoNix.SkillType>.Codec(global::Google.Protobuf.FieldCodec.ForUInt32(8), global::Google.Protobuf.FieldCodec.ForMessage(18, global::ZalvoNix.SkillType.Parser), 10);
    /// <summary>
    /// Readonly and never null; callers change the map through the getter instead of replacing it.
    /// </summary>
    private readonly pbc::MapField<uint, global::ZalvoNix.SkillType> skillTypes_ = new pbc::MapField<uint, global::ZalvoNix.SkillType>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<uint, global::ZalvoNix.SkillType> SkillTypes {
      get { return skillTypes_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ConfigSkillTypes);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ConfigSkillTypes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Map equality compares the entries, not the references.
      if (!SkillTypes.Equals(other.SkillTypes)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // An empty map still yields a hash, because the starting value is 1.
      hash ^= SkillTypes.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      skillTypes_.WriteTo(output, _map_skillTypes_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += skillTypes_.CalculateSize(_map_skillTypes_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ConfigSkillTypes other) {
      // A null source is ignored.
      if (other == null) {
        return;
      }
      skillTypes_.Add(other.skillTypes_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which stops the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised fields are skipped and not kept.
            input.SkipLastField();
            break;
          case 10: {
            // Each tag-10 record holds one key/value entry.
            skillTypes_.AddEntriesFrom(input, _map_skillTypes_codec);
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
