/*
 * Holds two protobuf message classes that each bundle several embedded sub-messages: PData with
 * ten and PData2 with three. Each class serializes through WriteTo and CalculateSize, parses
 * through MergeFrom(CodedInputStream) driven by its static Parser, and deep-copies through Clone.
 * An unset sub-message is null, and null fields are skipped when writing, sizing, hashing and
 * merging. Both classes look up their descriptors in PdataReflection by a fixed index, so the
 * message order in that descriptor and these indices must agree.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TelteVio {

  #region Messages
  /// <summary>
  /// Top-level message whose ten fields are all embedded messages numbered 1 through 10; each holds
  /// null when absent, and that null decides whether the field is written, sized, hashed or merged.
  /// </summary>
  public sealed class PData : pb::IMessage<PData> {
    /// <summary>
    /// One parser is shared per type, and its factory supplies the empty instance that parsing
    /// merges into.
    /// </summary>
    private static readonly pb::MessageParser<PData> _parser = new pb::MessageParser<PData>(() => new PData());
    public static pb::MessageParser<PData> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 2 into the message types of the PdataReflection file descriptor; if messages are
      // reordered in that descriptor, this index has to change with them.
      get { return PdataReflection.Descriptor.MessageTypes[2]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public PData() {
    }

    /// <summary>
    /// Used by Clone: each non-null sub-message is cloned, so the copy shares no mutable
    /// sub-message with the source, and null fields stay null.
    /// </summary>
    public PData(PData other) : this() {
      ChangedFields = other.changedFields_ != null ? other.ChangedFields.Clone() : null;
      Version = other.version_ != null ? other.Version.Clone() : null;
      Invites = other.invites_ != null ? other.Invites.Clone() : null;
      Settings = other.settings_ != null ? other.Settings.Clone() : null;
      Ads = other.ads_ != null ? other.Ads.Clone() : null;
      Stats = other.stats_ != null ? other.Stats.Clone() : null;
      Inventory = other.inventory_ != null ? other.Inventory.Clone() : null;
      Chests = other.chests_ != null ? other.Chests.Clone() : null;
      BattleResults = other.battleResults_ != null ? other.BattleResults.Clone() : null;
      Tokens = other.tokens_ != null ? other.Tokens.Clone() : null;
    }

    /// <summary>
    /// Returns a deep copy built by the copy constructor, so later edits to either message leave
    /// the other unchanged.
    /// </summary>
    public PData Clone() {
      return new PData(this);
    }

    /// <summary>Field number for the "ChangedFields" field.</summary>
    public const int ChangedFieldsFieldNumber = 1;
    /// <summary>
    /// Null means the field is not present on the wire; the setter below stores whatever it is
    /// given, including null, with no check.
    /// </summary>
    private ChangedFields changedFields_;
    public ChangedFields ChangedFields {
      get { return changedFields_; }
      set {
        changedFields_ = value;
      }
    }

    /// <summary>Field number for the "Version" field.</summary>
    public const int VersionFieldNumber = 2;
    private Version version_;
    public Version Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    /// <summary>Field number for the "Invites" field.</summary>
    public const int InvitesFieldNumber = 3;
    private Invites invites_;
    public Invites Invites {
      get { return invites_; }
      set {
        invites_ = value;
      }
    }

    /// <summary>Field number for the "Settings" field.</summary>
    public const int SettingsFieldNumber = 4;
    private Settings settings_;
    public Settings Settings {
      get { return settings_; }
      set {
        settings_ = value;
      }
    }

    /// <summary>Field number for the "Ads" field.</summary>
    public const int AdsFieldNumber = 5;
    private Ads ads_;
    public Ads Ads {
      get { return ads_; }
      set {
        ads_ = value;
      }
    }

    /// <summary>Field number for the "Stats" field.</summary>
    public const int StatsFieldNumber = 6;
    private Stats stats_;
    public Stats Stats {
      get { return stats_; }
      set {
        stats_ = value;
      }
    }

    /// <summary>Field number for the "Inventory" field.</summary>
    public const int InventoryFieldNumber = 7;
    private Inventory inventory_;
    public Inventory Inventory {
      get { return inventory_; }
      set {
        inventory_ = value;
      }
    }

    /// <summary>Field number for the "Chests" field.</summary>
    public const int ChestsFieldNumber = 8;
    private Chests chests_;
    public Chests Chests {
      get { return chests_; }
      set {
        chests_ = value;
      }
    }

    /// <summary>Field number for the "BattleResults" field.</summary>
    public const int BattleResultsFieldNumber = 9;
    private BattleResults battleResults_;
    public BattleResults BattleResults {
      get { return battleResults_; }
      set {
        battleResults_ = value;
      }
    }

    /// <summary>Field number for the "Tokens" field.</summary>
    public const int TokensFieldNumber = 10;
    private Tokens tokens_;
    public Tokens Tokens {
      get { return tokens_; }
      set {
        tokens_ = value;
      }
    }

    /// <summary>
    /// Casting with as turns any argument that is not a PData into null, which the typed overload
    /// then rejects.
    /// </summary>
    public override bool Equals(object other) {
      return Equals(other as PData);
    }

    /// <summary>
    /// Value equality: the same reference is equal and null is unequal; otherwise every sub-message
    /// is compared in field order, and the first mismatch returns false.
    /// </summary>
    public bool Equals(PData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a single null as unequal before it calls the
      // sub-message's own Equals.
      if (!object.Equals(ChangedFields, other.ChangedFields)) return false;
      if (!object.Equals(Version, other.Version)) return false;
      if (!object.Equals(Invites, other.Invites)) return false;
      if (!object.Equals(Settings, other.Settings)) return false;
      if (!object.Equals(Ads, other.Ads)) return false;
      if (!object.Equals(Stats, other.Stats)) return false;
      if (!object.Equals(Inventory, other.Inventory)) return false;
      if (!object.Equals(Chests, other.Chests)) return false;
      if (!object.Equals(BattleResults, other.BattleResults)) return false;
      if (!object.Equals(Tokens, other.Tokens)) return false;
      return true;
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each present sub-message; absent fields add nothing, so
    /// two messages that are Equals get the same hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (changedFields_ != null) hash ^= ChangedFields.GetHashCode();
      if (version_ != null) hash ^= Version.GetHashCode();
      if (invites_ != null) hash ^= Invites.GetHashCode();
      if (settings_ != null) hash ^= Settings.GetHashCode();
      if (ads_ != null) hash ^= Ads.GetHashCode();
      if (stats_ != null) hash ^= Stats.GetHashCode();
      if (inventory_ != null) hash ^= Inventory.GetHashCode();
      if (chests_ != null) hash ^= Chests.GetHashCode();
      if (battleResults_ != null) hash ^= BattleResults.GetHashCode();
      if (tokens_ != null) hash ^= Tokens.GetHashCode();
      return hash;
    }

    public override string ToString() {
      // Produces JSON-style text meant for diagnostics, not a format to be parsed back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes present fields in ascending field-number order, each as a one-byte tag followed by a
    /// length-prefixed sub-message.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (changedFields_ != null) {
        // Tag 10 is field 1 shifted left three bits (8) plus wire type 2 for length-delimited
        // data; in the same way 18 is field 2, and so on up to 82 for field 10.
        output.WriteRawTag(10);
        output.WriteMessage(ChangedFields);
      }
      if (version_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Version);
      }
      if (invites_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Invites);
      }
      if (settings_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Settings);
      }
      if (ads_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(Ads);
      }
      if (stats_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(Stats);
      }
      if (inventory_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(Inventory);
      }
      if (chests_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(Chests);
      }
      if (battleResults_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(BattleResults);
      }
      if (tokens_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(Tokens);
      }
    }

    /// <summary>
    /// Must agree byte for byte with WriteTo, because the result is used to size the output before
    /// writing.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (changedFields_ != null) {
        // The 1 is the tag byte, since field numbers up to 15 with wire type 2 fit in one byte;
        // ComputeMessageSize adds the length prefix plus the sub-message's own size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ChangedFields);
      }
      if (version_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Version);
      }
      if (invites_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Invites);
      }
      if (settings_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Settings);
      }
      if (ads_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Ads);
      }
      if (stats_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Stats);
      }
      if (inventory_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Inventory);
      }
      if (chests_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Chests);
      }
      if (battleResults_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BattleResults);
      }
      if (tokens_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Tokens);
      }
      return size;
    }

    /// <summary>
    /// Merging a null source does nothing; for each sub-message present in other, this one is
    /// created empty if missing and then merged field by field, not replaced.
    /// </summary>
    public void MergeFrom(PData other) {
      if (other == null) {
        return;
      }
      if (other.changedFields_ != null) {
        if (changedFields_ == null) {
          // A fresh instance is allocated instead of assigning other's object, so the two messages
          // do not share state.
          changedFields_ = new ChangedFields();
        }
        ChangedFields.MergeFrom(other.ChangedFields);
      }
      if (other.version_ != null) {
        if (version_ == null) {
          version_ = new Version();
        }
        Version.MergeFrom(other.Version);
      }
      if (other.invites_ != null) {
        if (invites_ == null) {
          invites_ = new Invites();
        }
        Invites.MergeFrom(other.Invites);
      }
      if (other.settings_ != null) {
        if (settings_ == null) {
          settings_ = new Settings();
        }
        Settings.MergeFrom(other.Settings);
      }
      if (other.ads_ != null) {
        if (ads_ == null) {
          ads_ = new Ads();
        }
        Ads.MergeFrom(other.Ads);
      }
      if (other.stats_ != null) {
        if (stats_ == null) {
          stats_ = new Stats();
        }
        Stats.MergeFrom(other.Stats);
      }
      if (other.inventory_ != null) {
        if (inventory_ == null) {
          inventory_ = new Inventory();
        }
        Inventory.MergeFrom(other.Inventory);
      }
      if (other.chests_ != null) {
        if (chests_ == null) {
          chests_ = new Chests();
        }
        Chests.MergeFrom(other.Chests);
      }
      if (other.battleResults_ != null) {
        if (battleResults_ == null) {
          battleResults_ = new BattleResults();
        }
        BattleResults.MergeFrom(other.BattleResults);
      }
      if (other.tokens_ != null) {
        if (tokens_ == null) {
          tokens_ = new Tokens();
        }
        Tokens.MergeFrom(other.Tokens);
      }
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0, which marks the end of the input or of the enclosing
    /// length limit.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any tag not listed, including a known field number sent with another wire type, is
          // skipped and not kept, so serializing again drops it.
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (changedFields_ == null) {
              changedFields_ = new ChangedFields();
            }
            // ReadMessage merges into the existing instance, so a field that appears twice on the
            // wire combines both occurrences instead of keeping only the last.
            input.ReadMessage(changedFields_);
            break;
          }
          case 18: {
            if (version_ == null) {
              version_ = new Version();
            }
            input.ReadMessage(version_);
            break;
          }
          case 26: {
            if (invites_ == null) {
              invites_ = new Invites();
            }
            input.ReadMessage(invites_);
            break;
          }
          case 34: {
            if (settings_ == null) {
              settings_ = new Settings();
            }
            input.ReadMessage(settings_);
            break;
          }
          case 42: {
            if (ads_ == null) {
              ads_ = new Ads();
            }
            input.ReadMessage(ads_);
            break;
          }
          case 50: {
            if (stats_ == null) {
              stats_ = new Stats();
            }
            input.ReadMessage(stats_);
            break;
          }
          case 58: {
            if (inventory_ == null) {
              inventory_ = new Inventory();
            }
            input.ReadMessage(inventory_);
            break;
          }
          case 66: {
            if (chests_ == null) {
              chests_ = new Chests();
            }
            input.ReadMessage(chests_);
            break;
          }
          case 74: {
            if (battleResults_ == null) {
              battleResults_ = new BattleResults();
            }
            input.ReadMessage(battleResults_);
            break;
          }
          case 82: {
            if (tokens_ == null) {
              tokens_ = new Tokens();
            }
            input.ReadMessage(tokens_);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Second top-level message with three embedded message fields; it follows the same
  /// null-means-absent rules and the same code paths as PData.
  /// </summary>
  public sealed class PData2 : pb::IMessage<PData2> {
    private static readonly pb::MessageParser<PData2> _parser = new pb::MessageParser<PData2>(() => new PData2());
    public static pb::MessageParser<PData2> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 3 into the same PdataReflection descriptor list that PData reads at index 2.
      get { return PdataReflection.Descriptor.MessageTypes[3]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public PData2() {
    }

    /// <summary>
    /// Deep-copies the three sub-messages; a null field stays null in the copy.
    /// </summary>
    public PData2(PData2 other) : this() {
      Version = other.version_ != null ? other.Version.Clone() : null;
      VitalLogs = other.vitalLogs_ != null ? other.VitalLogs.Clone() : null;
      Invoices = other.invoices_ != null ? other.Invoices.Clone() : null;
    }

    public PData2 Clone() {
      return new PData2(this);
    }

    /// <summary>Field number for the "Version" field.</summary>
    public const int VersionFieldNumber = 1;
    /// <summary>
    /// This is field 1 here, while PData stores its Version as field 2, so the two messages cannot
    /// be parsed as each other.
    /// </summary>
    private Version version_;
    public Version Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    /// <summary>Field number for the "VitalLogs" field.</summary>
    public const int VitalLogsFieldNumber = 2;
    private VitalLogs vitalLogs_;
    public VitalLogs VitalLogs {
      get { return vitalLogs_; }
      set {
        vitalLogs_ = value;
      }
    }

    /// <summary>Field number for the "Invoices" field.</summary>
    public const int InvoicesFieldNumber = 3;
    private Invoices invoices_;
    public Invoices Invoices {
      get { return invoices_; }
      set {
        invoices_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as PData2);
    }

    /// <summary>
    /// Same comparison as PData: reference check, null check, then each of the three fields in
    /// order.
    /// </summary>
    public bool Equals(PData2 other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Version, other.Version)) return false;
      if (!object.Equals(VitalLogs, other.VitalLogs)) return false;
      if (!object.Equals(Invoices, other.Invoices)) return false;
      return true;
    }

    /// <summary>
    /// Same XOR scheme as PData: seed 1, with only present fields mixed in.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (version_ != null) hash ^= Version.GetHashCode();
      if (vitalLogs_ != null) hash ^= VitalLogs.GetHashCode();
      if (invoices_ != null) hash ^= Invoices.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags 10, 18 and 26 are fields 1, 2 and 3 with wire type 2, written in that order.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (version_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Version);
      }
      if (vitalLogs_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(VitalLogs);
      }
      if (invoices_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Invoices);
      }
    }

    /// <summary>
    /// Each present field costs one tag byte plus its length-prefixed size; with all three fields
    /// null the size is 0 and WriteTo writes nothing.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (version_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Version);
      }
      if (vitalLogs_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(VitalLogs);
      }
      if (invoices_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Invoices);
      }
      return size;
    }

    /// <summary>
    /// Sub-messages present in other are merged into existing or newly created ones, and a null
    /// source is ignored.
    /// </summary>
    public void MergeFrom(PData2 other) {
      if (other == null) {
        return;
      }
      if (other.version_ != null) {
        if (version_ == null) {
          version_ = new Version();
        }
        Version.MergeFrom(other.Version);
      }
      if (other.vitalLogs_ != null) {
        if (vitalLogs_ == null) {
          vitalLogs_ = new VitalLogs();
        }
        VitalLogs.MergeFrom(other.VitalLogs);
      }
      if (other.invoices_ != null) {
        if (invoices_ == null) {
          invoices_ = new Invoices();
        }
        Invoices.MergeFrom(other.Invoices);
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags this message does not know are consumed and discarded.
            input.SkipLastField();
            break;
          case 10: {
            if (version_ == null) {
              version_ = new Version();
            }
            input.ReadMessage(version_);
            break;
          }
          case 18: {
            if (vitalLogs_ == null) {
              vitalLogs_ = new VitalLogs();
            }
            input.ReadMessage(vitalLogs_);
            break;
          }
          // Tag 26 is field 3, the length-delimited Invoices sub-message, merged into any existing
          // instance.
          case 26: {
            if (invoices_ == null) {
              invoices_ = new Invoices();
            }
            input.ReadMessage(invoices_);
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
