/*
 * Defines two protobuf messages: Version, with one uint field, and ChangedFields, with a list of
 * uint values written packed. Both follow one cycle. CalculateSize and WriteTo skip default values
 * in matching order. MergeFrom(CodedInputStream) loops over tags until the input ends, and the
 * static Parser supplies empty instances to fill. Their Descriptor properties take positions 0 and
 * 1 in PdataReflection's descriptor, which registers Version and ChangedFields in that order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TelteVio {

  #region Messages
  public sealed partial class Version : pb::IMessage<Version> {
    public static pb::MessageParser<Version> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::TelteVio.PdataReflection.Descriptor.MessageTypes[0]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public Version() {
    }

    public Version(Version other) : this() {
      // Copying the single uint is a complete copy of this message.
      ver_ = other.ver_;
    }

    public Version Clone() {
      return new Version(this);
    }

    /// <summary>Field number for the "Ver" field.</summary>
    public const int VerFieldNumber = 1;
    private uint ver_;
    public uint Ver {
      get { return ver_; }
      set {
        ver_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as Version);
    }

    public bool Equals(Version other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Ver != other.Ver) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // A zero Ver adds nothing, so hash stays 1, the same value a new instance gives.
      if (Ver != 0) hash ^= Ver.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Ver != 0) {
        // Tag 8 is field 1 with wire type 0 (varint); a Ver of 0 writes no bytes, so a default
        // Version serializes to zero length.
        output.WriteRawTag(8);
        output.WriteUInt32(Ver);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Ver != 0) {
        // The size is the tag byte plus the varint: Ver 5 gives 1 + 1 = 2 bytes, and Ver 200 gives
        // 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Ver);
      }
      return size;
    }

    public void MergeFrom(Version other) {
      if (other == null) {
        return;
      }
      // A zero in other counts as unset and leaves Ver unchanged.
      if (other.Ver != 0) {
        Ver = other.Ver;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Ver = input.ReadUInt32();
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<Version> _parser = new pb::MessageParser<Version>(() => new Version());
  }

  public sealed partial class ChangedFields : pb::IMessage<ChangedFields> {
    public static pb::MessageParser<ChangedFields> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::TelteVio.PdataReflection.Descriptor.MessageTypes[1]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public ChangedFields() {
    }

    public ChangedFields(ChangedFields other) : this() {
      // The list is cloned so later edits to either instance's list do not show up in the other.
      changedFields_ = other.changedFields_.Clone();
    }

    public ChangedFields Clone() {
      return new ChangedFields(this);
    }

    /// <summary>Field number for the "ChangedFields" field.</summary>
    public const int ChangedFields_FieldNumber = 1;
    private readonly pbc::RepeatedField<uint> changedFields_ = new pbc::RepeatedField<uint>();
    /// <summary>
    /// The trailing underscore is required because C# forbids a member with the same name as its
    /// enclosing type.
    /// </summary>
    public pbc::RepeatedField<uint> ChangedFields_ {
      get { return changedFields_; }
    }

    public override bool Equals(object other) {
      return Equals(other as ChangedFields);
    }

    public bool Equals(ChangedFields other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!changedFields_.Equals(other.changedFields_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      hash ^= changedFields_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      changedFields_.WriteTo(output, _repeated_changedFields_codec);
    }

    public int CalculateSize() {
      int size = 0;
      size += changedFields_.CalculateSize(_repeated_changedFields_codec);
      return size;
    }

    public void MergeFrom(ChangedFields other) {
      if (other == null) {
        return;
      }
      // Values from other are appended after the existing ones, and duplicates are kept.
      changedFields_.Add(other.changedFields_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Both encodings are accepted: tag 10 is a packed block (wire type 2) and tag 8 a single
          // unpacked varint, and AddEntriesFrom handles either form from the tag just read.
          case 10:
          case 8: {
            changedFields_.AddEntriesFrom(input, _repeated_changedFields_codec);
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<ChangedFields> _parser = new pb::MessageParser<ChangedFields>(() => new ChangedFields());
    private static readonly pb::FieldCodec<uint> _repeated_changedFields_codec
        = pb::FieldCodec.ForUInt32(10);
  }

  #endregion

}

#endregion Designer generated code
