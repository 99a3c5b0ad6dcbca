/*
 * Defines a protobuf message with a single bytes field, Diff, along with parsing, serialization,
 * merging, cloning and value equality. The shared parser creates empty instances, and
 * MergeFrom(CodedInputStream) fills them. WriteTo and CalculateSize both skip an empty Diff, so a
 * default message encodes to zero bytes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace AlleZo {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class PDataDiff : pb::IMessage<PDataDiff> {
    private static readonly pb::MessageParser<PDataDiff> _parser = new pb::MessageParser<PDataDiff>(() => new PDataDiff());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PDataDiff> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Finds this message by position: it is the third message type in the BaseEventsReflection
      // file descriptor.
      get { return global::AlleZo.BaseEventsReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PDataDiff() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PDataDiff(PDataDiff other) : this() {
      // ByteString is immutable, so the copy shares the same instance instead of duplicating the
      // bytes.
      diff_ = other.diff_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PDataDiff Clone() {
      return new PDataDiff(this);
    }

    /// <summary>Field number for the "Diff" field.</summary>
    public const int DiffFieldNumber = 1;
    private pb::ByteString diff_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString Diff {
      get { return diff_; }
      set {
        // A null value throws an exception. An empty ByteString is how the field is cleared.
        diff_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PDataDiff);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PDataDiff other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // ByteString's != compares contents, so two messages holding equal bytes in different
      // instances are still equal.
      if (Diff != other.Diff) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The hash starts at 1 and mixes in Diff only when it is non-empty. A default message
      // therefore always hashes to 1, which matches Equals.
      if (Diff.Length != 0) hash ^= Diff.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Diff.Length != 0) {
        // Tag 10 is the field number shifted left three bits, combined with wire type 2
        // (length-delimited): 1 << 3 | 2 = 10.
        output.WriteRawTag(10);
        output.WriteBytes(Diff);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Diff.Length != 0) {
        // The 1 is the single tag byte, and ComputeBytesSize adds the length prefix. A 3-byte Diff
        // therefore needs 1 + 1 + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Diff);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PDataDiff other) {
      if (other == null) {
        return;
      }
      // An empty Diff in other counts as unset and leaves the current value in place.
      if (other.Diff.Length != 0) {
        Diff = other.Diff;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. If Diff appears twice, the
      // later value overwrites the earlier one, and any other tag is skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            Diff = input.ReadBytes();
            break;
          }
        }
      }
    }

  }
  #endregion
}

#endregion Designer generated code
