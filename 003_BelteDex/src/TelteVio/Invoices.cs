/*
 * Holds a protobuf message with three fields, a uint numbered 1, a list of strings numbered 2 and
 * a uint numbered 3, and moves it to and from the wire format. CalculateSize and WriteTo walk the
 * fields in the same order and skip the same zero values, so the size reported matches the bytes
 * written. MergeFrom(CodedInputStream) reads those bytes back, and Parser creates the empty
 * instances it fills. Equals, GetHashCode, Clone and both MergeFrom overloads all cover the three
 * fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TelteVio {
  #region Messages
  public sealed partial class Invoices : pb::IMessage<Invoices> {
    public static pb::MessageParser<Invoices> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties this class to the first message type in InvoicesReflection's file descriptor,
      // so this position must match the order there.
      get { return global::TelteVio.InvoicesReflection.Descriptor.MessageTypes[0]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public Invoices() {
    }

    public Invoices(Invoices other) : this() {
      lastInternalInvoiceID_ = other.lastInternalInvoiceID_;
      // The list is cloned so the copy and the original never share one RepeatedField; the strings
      // inside are immutable, so sharing them is harmless.
      externalInvoiceIDs_ = other.externalInvoiceIDs_.Clone();
      boughtRegularLots_ = other.boughtRegularLots_;
    }

    public Invoices Clone() {
      return new Invoices(this);
    }

    /// <summary>Field number for the "LastInternalInvoiceID" field.</summary>
    public const int LastInternalInvoiceIDFieldNumber = 1;
    private uint lastInternalInvoiceID_;
    public uint LastInternalInvoiceID {
      get { return lastInternalInvoiceID_; }
      set {
        lastInternalInvoiceID_ = value;
      }
    }

    /// <summary>Field number for the "ExternalInvoiceIDs" field.</summary>
    public const int ExternalInvoiceIDsFieldNumber = 2;
    private readonly pbc::RepeatedField<string> externalInvoiceIDs_ = new pbc::RepeatedField<string>();
    public pbc::RepeatedField<string> ExternalInvoiceIDs {
      get { return externalInvoiceIDs_; }
    }

    /// <summary>Field number for the "BoughtRegularLots" field.</summary>
    public const int BoughtRegularLotsFieldNumber = 3;
    private uint boughtRegularLots_;
    public uint BoughtRegularLots {
      get { return boughtRegularLots_; }
      set {
        boughtRegularLots_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as Invoices);
    }

    public bool Equals(Invoices other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (LastInternalInvoiceID != other.LastInternalInvoiceID) return false;
      if(!externalInvoiceIDs_.Equals(other.externalInvoiceIDs_)) return false;
      if (BoughtRegularLots != other.BoughtRegularLots) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // Zero values are left out of the hash just as they are left out of the wire output; two
      // equal messages skip the same fields, so their hashes still match.
      if (LastInternalInvoiceID != 0) hash ^= LastInternalInvoiceID.GetHashCode();
      hash ^= externalInvoiceIDs_.GetHashCode();
      if (BoughtRegularLots != 0) hash ^= BoughtRegularLots.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (LastInternalInvoiceID != 0) {
        // Tag 8 is field 1 shifted left three bits with wire type 0 (varint); a value of 0, the
        // proto3 default, writes no bytes at all.
        output.WriteRawTag(8);
        output.WriteUInt32(LastInternalInvoiceID);
      }
      // The codec writes each string under tag 18 (field 2, wire type 2, length-delimited), and an
      // empty list writes nothing.
      externalInvoiceIDs_.WriteTo(output, _repeated_externalInvoiceIDs_codec);
      if (BoughtRegularLots != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(BoughtRegularLots);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (LastInternalInvoiceID != 0) {
        // One byte for the tag plus the varint length: 300 needs two varint bytes, so this field
        // adds 3 to the size.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LastInternalInvoiceID);
      }
      size += externalInvoiceIDs_.CalculateSize(_repeated_externalInvoiceIDs_codec);
      if (BoughtRegularLots != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BoughtRegularLots);
      }
      return size;
    }

    public void MergeFrom(Invoices other) {
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite, so a merge can never reset a field back to 0, while the
      // string list is appended to rather than replaced.
      if (other.LastInternalInvoiceID != 0) {
        LastInternalInvoiceID = other.LastInternalInvoiceID;
      }
      externalInvoiceIDs_.Add(other.externalInvoiceIDs_);
      if (other.BoughtRegularLots != 0) {
        BoughtRegularLots = other.BoughtRegularLots;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; a scalar field seen twice
      // keeps the last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and discarded, so they do not survive a parse followed by a
            // write.
            input.SkipLastField();
            break;
          case 8: {
            LastInternalInvoiceID = input.ReadUInt32();
            break;
          }
          case 18: {
            externalInvoiceIDs_.AddEntriesFrom(input, _repeated_externalInvoiceIDs_codec);
            break;
          }
          case 24: {
            BoughtRegularLots = input.ReadUInt32();
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<Invoices> _parser = new pb::MessageParser<Invoices>(() => new Invoices());
    /// <summary>
    /// The tag 18 built into this codec must equal case 18 in MergeFrom, because WriteTo emits the
    /// tag the codec holds.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_externalInvoiceIDs_codec
        = pb::FieldCodec.ForString(18);
  }

  #endregion

}

#endregion Designer generated code
