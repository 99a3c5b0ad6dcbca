/*
 * Describes arena configurations as two protobuf messages: ArenaType holds one arena's bounds,
 * border shape, player, bot and team limits, timing values and weighted lists of mine and
 * moving-body types, and ConfigArenaTypes maps uint keys to ArenaType values. Both messages go
 * through the same cycle with Google.Protobuf: CalculateSize and WriteTo produce matching bytes,
 * MergeFrom(CodedInputStream) reads them back tag by tag, and Parser builds fresh instances for
 * that reading. Scalars equal to zero are never written, so a round trip cannot tell an unset
 * field from one set to zero. WriteTo, CalculateSize and both MergeFrom overloads have to be
 * edited together whenever a field changes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
namespace ConfigArenaTypes {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class ArenaType : pb::IMessage<ArenaType> {
    /// <summary>
    /// Shared parser whose factory makes an empty ArenaType, which the library then fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<ArenaType> _parser = new pb::MessageParser<ArenaType>(() => new ArenaType());
    public static pb::MessageParser<ArenaType> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Takes the message descriptor by position, so index 3 must stay in step with where
      // ArenaType is declared among the messages of the schema's file descriptor.
      get { return global::ConfigArenaTypes.ConfigArenaTypesReflection.Descriptor.MessageTypes[3]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ArenaType() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ArenaType(ArenaType other) : this() {
      // The copy constructor reads the fields straight from the source, so a copy carries the same
      // values without going through the setters.
      id_ = other.id_;
      // Borders is cloned only when present, so a null border on the source stays null on the copy
      // rather than becoming an empty Vertices.
      Borders = other.borders_ != null ? other.Borders.Clone() : null;
      maxPlayersCount_ = other.maxPlayersCount_;
      maxBotsCount_ = other.maxBotsCount_;
      borderRestitution_ = other.borderRestitution_;
      roundLength_ = other.roundLength_;
      maxX_ = other.maxX_;
      maxY_ = other.maxY_;
      minX_ = other.minX_;
      minY_ = other.minY_;
      // Repeated fields are copied with RepeatedField.Clone, so adding to or removing from the
      // copy's lists leaves the source's lists unchanged.
      seedControllerPositions_ = other.seedControllerPositions_.Clone();
      portalPositions_ = other.portalPositions_.Clone();
      maxMinesCount_ = other.maxMinesCount_;
      movingBodyAppealPeriod_ = other.movingBodyAppealPeriod_;
      minesTypesLikelihood_ = other.minesTypesLikelihood_.Clone();
      movingBodyTypesLikelihood_ = other.movingBodyTypesLikelihood_.Clone();
      teamsCount_ = other.teamsCount_;
      jointPeriod_ = other.jointPeriod_;
      jointTick_ = other.jointTick_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ArenaType Clone() {
      // Clone goes through the copy constructor, so it copies exactly the fields that constructor
      // lists.
      return new ArenaType(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private uint id_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "borders" field.</summary>
    public const int BordersFieldNumber = 3;
    /// <summary>
    /// Null means no border was set; WriteTo, CalculateSize, GetHashCode and MergeFrom all check
    /// for null before they use it.
    /// </summary>
    private global::ConfigArenaTypes.Vertices borders_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::ConfigArenaTypes.Vertices Borders {
      get { return borders_; }
      set {
        borders_ = value;
      }
    }

    /// <summary>Field number for the "maxPlayersCount" field.</summary>
    public const int MaxPlayersCountFieldNumber = 4;
    private uint maxPlayersCount_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxPlayersCount {
      get { return maxPlayersCount_; }
      set {
        maxPlayersCount_ = value;
      }
    }

    /// <summary>Field number for the "maxBotsCount" field.</summary>
    public const int MaxBotsCountFieldNumber = 5;
    private uint maxBotsCount_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxBotsCount {
      get { return maxBotsCount_; }
      set {
        maxBotsCount_ = value;
      }
    }

    /// <summary>Field number for the "borderRestitution" field.</summary>
    public const int BorderRestitutionFieldNumber = 6;
    private float borderRestitution_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float BorderRestitution {
      get { return borderRestitution_; }
      set {
        borderRestitution_ = value;
      }
    }

    /// <summary>Field number for the "roundLength" field.</summary>
    public const int RoundLengthFieldNumber = 7;
    private uint roundLength_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RoundLength {
      get { return roundLength_; }
      set {
        roundLength_ = value;
      }
    }

    /// <summary>Field number for the "maxX" field.</summary>
    public const int MaxXFieldNumber = 8;
    private float maxX_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MaxX {
      get { return maxX_; }
      set {
        maxX_ = value;
      }
    }

    /// <summary>Field number for the "maxY" field.</summary>
    public const int MaxYFieldNumber = 9;
    private float maxY_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MaxY {
      get { return maxY_; }
      set {
        maxY_ = value;
      }
    }

    /// <summary>Field number for the "minX" field.</summary>
    public const int MinXFieldNumber = 10;
    private float minX_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MinX {
      get { return minX_; }
      set {
        minX_ = value;
      }
    }

    /// <summary>Field number for the "minY" field.</summary>
    public const int MinYFieldNumber = 11;
    private float minY_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MinY {
      get { return minY_; }
      set {
        minY_ = value;
      }
    }

    /// <summary>Field number for the "seedControllerPositions" field.</summary>
    public const int SeedControllerPositionsFieldNumber = 12;
    /// <summary>
    /// The codec tag 98 is field 12 with wire type 2 (12×8+2), so each Point is written as its own
    /// length-prefixed entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::ConfigArenaTypes.Point> _repeated_seedControllerPositions_codec
        = pb::FieldCodec.ForMessage(98, global::ConfigArenaTypes.Point.Parser);
    /// <summary>
    /// Readonly and exposed without a setter, so callers change the contents of the list but can
    /// never replace it, and it is never null.
    /// </summary>
    private readonly pbc::RepeatedField<global::ConfigArenaTypes.Point> seedControllerPositions_ = new pbc::RepeatedField<global::ConfigArenaTypes.Point>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::ConfigArenaTypes.Point> SeedControllerPositions {
      get { return seedControllerPositions_; }
    }

    /// <summary>Field number for the "portalPositions" field.</summary>
    public const int PortalPositionsFieldNumber = 13;
    private static readonly pb::FieldCodec<global::ConfigArenaTypes.Point> _repeated_portalPositions_codec
        = pb::FieldCodec.ForMessage(106, global::ConfigArenaTypes.Point.Parser);
    private readonly pbc::RepeatedField<global::ConfigArenaTypes.Point> portalPositions_ = new pbc::RepeatedField<global::ConfigArenaTypes.Point>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::ConfigArenaTypes.Point> PortalPositions {
      get { return portalPositions_; }
    }

    /// <summary>Field number for the "maxMinesCount" field.</summary>
    public const int MaxMinesCountFieldNumber = 14;
    private uint maxMinesCount_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxMinesCount {
      get { return maxMinesCount_; }
      set {
        maxMinesCount_ = value;
      }
    }

    /// <summary>Field number for the "movingBodyAppealPeriod" field.</summary>
    public const int MovingBodyAppealPeriodFieldNumber = 15;
    private uint movingBodyAppealPeriod_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MovingBodyAppealPeriod {
      get { return movingBodyAppealPeriod_; }
      set {
        movingBodyAppealPeriod_ = value;
      }
    }

    /// <summary>Field number for the "minesTypesLikelihood" field.</summary>
    public const int MinesTypesLikelihoodFieldNumber = 16;
    /// <summary>
    /// Tag 130 is field 16 with wire type 2 (16×8+2); because it is above 127 the tag takes two
    /// bytes on the wire, and the codec accounts for that.
    /// </summary>
    private static readonly pb::FieldCodec<global::ConfigArenaTypes.ObjectLikelihood> _repeated_minesTypesLikelihood_codec
        = pb::FieldCodec.ForMessage(130, global::ConfigArenaTypes.ObjectLikelihood.Parser);
    private readonly pbc::RepeatedField<global::ConfigArenaTypes.ObjectLikelihood> minesTypesLikelihood_ = new pbc::RepeatedField<global::ConfigArenaTypes.ObjectLikelihood>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::ConfigArenaTypes.ObjectLikelihood> MinesTypesLikelihood {
      get { return minesTypesLikelihood_; }
    }

    /// <summary>Field number for the "movingBodyTypesLikelihood" field.</summary>
    public const int MovingBodyTypesLikelihoodFieldNumber = 17;
    private static readonly pb::FieldCodec<global::ConfigArenaTypes.ObjectLikelihood> _repeated_movingBodyTypesLikelihood_codec
        = pb::FieldCodec.ForMessage(138, global::ConfigArenaTypes.ObjectLikelihood.Parser);
    private readonly pbc::RepeatedField<global::ConfigArenaTypes.ObjectLikelihood> movingBodyTypesLikelihood_ = new pbc::RepeatedField<global::ConfigArenaTypes.ObjectLikelihood>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::ConfigArenaTypes.ObjectLikelihood> MovingBodyTypesLikelihood {
      get { return movingBodyTypesLikelihood_; }
    }

    /// <summary>Field number for the "teamsCount" field.</summary>
    public const int TeamsCountFieldNumber = 18;
    private uint teamsCount_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TeamsCount {
      get { return teamsCount_; }
      set {
        teamsCount_ = value;
      }
    }

    /// <summary>Field number for the "jointPeriod" field.</summary>
    public const int JointPeriodFieldNumber = 19;
    private uint jointPeriod_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint JointPeriod {
      get { return jointPeriod_; }
      set {
        jointPeriod_ = value;
      }
    }

    /// <summary>Field number for the "jointTick" field.</summary>
    public const int JointTickFieldNumber = 20;
    private uint jointTick_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint JointTick {
      get { return jointTick_; }
      set {
        jointTick_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any object that is not an ArenaType, null included, becomes null through the cast and so
      // compares unequal.
      return Equals(other as ArenaType);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ArenaType other) {
      // A null argument is never equal; the reference check that follows skips the field
      // comparison when both sides are the same instance.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in declaration order and the first mismatch returns false; Borders
      // uses object.Equals, so two null borders count as equal.
      if (Id != other.Id) return false;
      if (!object.Equals(Borders, other.Borders)) return false;
      if (MaxPlayersCount != other.MaxPlayersCount) return false;
      if (MaxBotsCount != other.MaxBotsCount) return false;
      if (BorderRestitution != other.BorderRestitution) return false;
      if (RoundLength != other.RoundLength) return false;
      if (MaxX != other.MaxX) return false;
      if (MaxY != other.MaxY) return false;
      if (MinX != other.MinX) return false;
      if (MinY != other.MinY) return false;
      if(!seedControllerPositions_.Equals(other.seedControllerPositions_)) return false;
      if(!portalPositions_.Equals(other.portalPositions_)) return false;
      if (MaxMinesCount != other.MaxMinesCount) return false;
      if (MovingBodyAppealPeriod != other.MovingBodyAppealPeriod) return false;
      if(!minesTypesLikelihood_.Equals(other.minesTypesLikelihood_)) return false;
      if(!movingBodyTypesLikelihood_.Equals(other.movingBodyTypesLikelihood_)) return false;
      if (TeamsCount != other.TeamsCount) return false;
      if (JointPeriod != other.JointPeriod) return false;
      if (JointTick != other.JointTick) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Fields at zero or null are left out of the XOR, so a message holding only default values
      // hashes to 1, the same as a new ArenaType.
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (borders_ != null) hash ^= Borders.GetHashCode();
      if (MaxPlayersCount != 0) hash ^= MaxPlayersCount.GetHashCode();
      if (MaxBotsCount != 0) hash ^= MaxBotsCount.GetHashCode();
      if (BorderRestitution != 0F) hash ^= BorderRestitution.GetHashCode();
      if (RoundLength != 0) hash ^= RoundLength.GetHashCode();
      if (MaxX != 0F) hash ^= MaxX.GetHashCode();
      if (MaxY != 0F) hash ^= MaxY.GetHashCode();
      if (MinX != 0F) hash ^= MinX.GetHashCode();
      if (MinY != 0F) hash ^= MinY.GetHashCode();
      // Repeated fields are always mixed in, since an empty list contributes its own fixed hash
      // whether or not it is present.
      hash ^= seedControllerPositions_.GetHashCode();
      hash ^= portalPositions_.GetHashCode();
      if (MaxMinesCount != 0) hash ^= MaxMinesCount.GetHashCode();
      if (MovingBodyAppealPeriod != 0) hash ^= MovingBodyAppealPeriod.GetHashCode();
      hash ^= minesTypesLikelihood_.GetHashCode();
      hash ^= movingBodyTypesLikelihood_.GetHashCode();
      if (TeamsCount != 0) hash ^= TeamsCount.GetHashCode();
      if (JointPeriod != 0) hash ^= JointPeriod.GetHashCode();
      if (JointTick != 0) hash ^= JointTick.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Gives a JSON rendering meant for logs and debugging rather than the binary wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each scalar is written as a raw tag followed by its value, and only when non-zero; tag 8
      // is field 1 with varint wire type (1×8+0).
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (borders_ != null) {
        // Tag 26 is field 3, length-delimited (3×8+2); WriteMessage writes the Vertices size
        // before its bytes.
        output.WriteRawTag(26);
        output.WriteMessage(Borders);
      }
      if (MaxPlayersCount != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(MaxPlayersCount);
      }
      if (MaxBotsCount != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(MaxBotsCount);
      }
      if (BorderRestitution != 0F) {
        // Tag 53 is field 6 with wire type 5 (6×8+5), a fixed four-byte float.
        output.WriteRawTag(53);
        output.WriteFloat(BorderRestitution);
      }
      if (RoundLength != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(RoundLength);
      }
      if (MaxX != 0F) {
        output.WriteRawTag(69);
        output.WriteFloat(MaxX);
      }
      if (MaxY != 0F) {
        output.WriteRawTag(77);
        output.WriteFloat(MaxY);
      }
      if (MinX != 0F) {
        output.WriteRawTag(85);
        output.WriteFloat(MinX);
      }
      if (MinY != 0F) {
        output.WriteRawTag(93);
        output.WriteFloat(MinY);
      }
      // The repeated fields are written in field-number order among the scalars, so the output
      // bytes come out sorted by field number.
      seedControllerPositions_.WriteTo(output, _repeated_seedControllerPositions_codec);
      portalPositions_.WriteTo(output, _repeated_portalPositions_codec);
      if (MaxMinesCount != 0) {
        output.WriteRawTag(112);
        output.WriteUInt32(MaxMinesCount);
      }
      if (MovingBodyAppealPeriod != 0) {
        output.WriteRawTag(120);
        output.WriteUInt32(MovingBodyAppealPeriod);
      }
      minesTypesLikelihood_.WriteTo(output, _repeated_minesTypesLikelihood_codec);
      movingBodyTypesLikelihood_.WriteTo(output, _repeated_movingBodyTypesLikelihood_codec);
      if (TeamsCount != 0) {
        // Field 18 varint gives tag 144, which is above 127 and therefore takes two varint bytes,
        // 144 then 1; the later fields 19 and 20 give 152,1 and 160,1 the same way.
        output.WriteRawTag(144, 1);
        output.WriteUInt32(TeamsCount);
      }
      if (JointPeriod != 0) {
        output.WriteRawTag(152, 1);
        output.WriteUInt32(JointPeriod);
      }
      if (JointTick != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(JointTick);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        // Each term is tag bytes plus value bytes; for example Id = 300 adds 1 for tag 8 plus 2
        // for the varint 300, giving 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (borders_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Borders);
      }
      if (MaxPlayersCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxPlayersCount);
      }
      if (MaxBotsCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxBotsCount);
      }
      if (BorderRestitution != 0F) {
        // A float always takes a one-byte tag plus four fixed bytes, whatever its value, so no
        // size call is needed.
        size += 1 + 4;
      }
      if (RoundLength != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RoundLength);
      }
      if (MaxX != 0F) {
        size += 1 + 4;
      }
      if (MaxY != 0F) {
        size += 1 + 4;
      }
      if (MinX != 0F) {
        size += 1 + 4;
      }
      if (MinY != 0F) {
        size += 1 + 4;
      }
      // The repeated sizes come from the same codecs WriteTo uses, which keeps the two methods in
      // agreement.
      size += seedControllerPositions_.CalculateSize(_repeated_seedControllerPositions_codec);
      size += portalPositions_.CalculateSize(_repeated_portalPositions_codec);
      if (MaxMinesCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxMinesCount);
      }
      if (MovingBodyAppealPeriod != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MovingBodyAppealPeriod);
      }
      size += minesTypesLikelihood_.CalculateSize(_repeated_minesTypesLikelihood_codec);
      size += movingBodyTypesLikelihood_.CalculateSize(_repeated_movingBodyTypesLikelihood_codec);
      if (TeamsCount != 0) {
        // Fields 18 to 20 count two tag bytes, to match the two-byte raw tags WriteTo emits; for
        // example TeamsCount = 5 adds 2 + 1 = 3.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TeamsCount);
      }
      if (JointPeriod != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(JointPeriod);
      }
      if (JointTick != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(JointTick);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ArenaType other) {
      // Merging from null does nothing and leaves this message unchanged.
      if (other == null) {
        return;
      }
      // A scalar is copied only when the source holds a non-zero value, so a merge can never set a
      // field back to zero.
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.borders_ != null) {
        // Borders merges field by field into the existing object; one is created only when this
        // message has none yet.
        if (borders_ == null) {
          Borders = new global::ConfigArenaTypes.Vertices();
        }
        Borders.MergeFrom(other.Borders);
      }
      if (other.MaxPlayersCount != 0) {
        MaxPlayersCount = other.MaxPlayersCount;
      }
      if (other.MaxBotsCount != 0) {
        MaxBotsCount = other.MaxBotsCount;
      }
      if (other.BorderRestitution != 0F) {
        BorderRestitution = other.BorderRestitution;
      }
      if (other.RoundLength != 0) {
        RoundLength = other.RoundLength;
      }
      if (other.MaxX != 0F) {
        MaxX = other.MaxX;
      }
      if (other.MaxY != 0F) {
        MaxY = other.MaxY;
      }
      if (other.MinX != 0F) {
        MinX = other.MinX;
      }
      if (other.MinY != 0F) {
        MinY = other.MinY;
      }
      // Repeated fields are appended rather than replaced, so merging the same source twice leaves
      // every entry in the list twice.
      seedControllerPositions_.Add(other.seedControllerPositions_);
      portalPositions_.Add(other.portalPositions_);
      if (other.MaxMinesCount != 0) {
        MaxMinesCount = other.MaxMinesCount;
      }
      if (other.MovingBodyAppealPeriod != 0) {
        MovingBodyAppealPeriod = other.MovingBodyAppealPeriod;
      }
      minesTypesLikelihood_.Add(other.minesTypesLikelihood_);
      movingBodyTypesLikelihood_.Add(other.movingBodyTypesLikelihood_);
      if (other.TeamsCount != 0) {
        TeamsCount = other.TeamsCount;
      }
      if (other.JointPeriod != 0) {
        JointPeriod = other.JointPeriod;
      }
      if (other.JointTick != 0) {
        JointTick = other.JointTick;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0, meaning the input is used up; if a scalar appears more
      // than once, the last value read is kept.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags with no matching case are skipped and not stored, so fields this class does not
            // know are lost when the message is written again.
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadUInt32();
            break;
          }
          case 26: {
            // An existing borders_ is reused, so several occurrences of field 3 merge into one
            // Vertices instead of the last one replacing the rest.
            if (borders_ == null) {
              borders_ = new global::ConfigArenaTypes.Vertices();
            }
            input.ReadMessage(borders_);
            break;
          }
          case 32: {
            MaxPlayersCount = input.ReadUInt32();
            break;
          }
          case 40: {
            MaxBotsCount = input.ReadUInt32();
            break;
          }
          case 53: {
            BorderRestitution = input.ReadFloat();
            break;
          }
          case 56: {
            RoundLength = input.ReadUInt32();
            break;
          }
          case 69: {
            MaxX = input.ReadFloat();
            break;
          }
          case 77: {
            MaxY = input.ReadFloat();
            break;
          }
          case 85: {
            MinX = input.ReadFloat();
            break;
          }
          case 93: {
            MinY = input.ReadFloat();
            break;
          }
          case 98: {
            // Each occurrence of tag 98 adds one Point to the end of the list, so the order on the
            // wire becomes the list order.
            seedControllerPositions_.AddEntriesFrom(input, _repeated_seedControllerPositions_codec);
            break;
          }
          case 106: {
            portalPositions_.AddEntriesFrom(input, _repeated_portalPositions_codec);
            break;
          }
          case 112: {
            MaxMinesCount = input.ReadUInt32();
            break;
          }
          case 120: {
            MovingBodyAppealPeriod = input.ReadUInt32();
            break;
          }
          case 130: {
            minesTypesLikelihood_.AddEntriesFrom(input, _repeated_minesTypesLikelihood_codec);
            break;
          }
          case 138: {
            movingBodyTypesLikelihood_.AddEntriesFrom(input, _repeated_movingBodyTypesLikelihood_codec);
            break;
          }
          // ReadTag returns the decoded tag, so the two-byte field 18 tag is matched here as the
          // plain value 144.
          case 144: {
            TeamsCount = input.ReadUInt32();
            break;
          }
          case 152: {
            JointPeriod = input.ReadUInt32();
            break;
          }
          case 160: {
            JointTick = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class ConfigArenaTypes : pb::IMessage<ConfigArenaTypes> {
    /// <summary>
    /// Shared parser whose factory makes an empty ConfigArenaTypes, which is then filled from the
    /// input.
    /// </summary>
    private static readonly pb::MessageParser<ConfigArenaTypes> _parser = new pb::MessageParser<ConfigArenaTypes>(() => new ConfigArenaTypes());
    public static pb::MessageParser<ConfigArenaTypes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 4 places this message right after ArenaType in the schema's file descriptor, so the
      // two indexes have to change together.
      get { return global::ConfigArenaTypes.ConfigArenaTypesReflection.Descriptor.MessageTypes[4]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigArenaTypes() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigArenaTypes(ConfigArenaTypes other) : this() {
      // Cloning the map with MapField.Clone gives the copy its own map, so adding or removing keys
      // on one side leaves the other unchanged.
      arenaTypes_ = other.arenaTypes_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigArenaTypes Clone() {
      return new ConfigArenaTypes(this);
    }

    /// <summary>Field number for the "arenaTypes" field.</summary>
    public const int ArenaTypesFieldNumber = 1;
    /// <summary>
    /// Each map entry is written as a nested message under tag 10 (field 1, length-delimited),
    /// holding the key under tag 8 as a varint and the ArenaType under tag 18 as a length-prefixed
    /// message.
    /// </summary>
    private static readonly pbc::MapField<uint, global::ConfigArenaTypes.ArenaType>.Codec _map_arenaTypes_codec
        = new pbc::MapField<uint, global::ConfigArenaTypes.ArenaType>.Codec(pb::FieldCodec.ForUInt32(8), pb::FieldCodec.ForMessage(18, global::ConfigArenaTypes.ArenaType.Parser), 10);
    private readonly pbc::MapField<uint, global::ConfigArenaTypes.ArenaType> arenaTypes_ = new pbc::MapField<uint, global::ConfigArenaTypes.ArenaType>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<uint, global::ConfigArenaTypes.ArenaType> ArenaTypes {
      get { return arenaTypes_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ConfigArenaTypes);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ConfigArenaTypes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Two maps are equal when they hold the same keys and each key's ArenaType compares equal
      // through ArenaType.Equals.
      if (!ArenaTypes.Equals(other.ArenaTypes)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Starts from 1 and XORs in the map's hash, so two empty containers hash the same.
      hash ^= ArenaTypes.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes one length-delimited entry per key through the map codec; an empty map writes no
      // bytes.
      arenaTypes_.WriteTo(output, _map_arenaTypes_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // The size comes from the same map codec WriteTo uses, so the length prefix written for an
      // enclosing message matches the bytes that follow it.
      size += arenaTypes_.CalculateSize(_map_arenaTypes_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ConfigArenaTypes other) {
      // A null source leaves the map untouched.
      if (other == null) {
        return;
      }
      // MapField.Add inserts each entry of the source; a key that this map already holds raises an
      // ArgumentException rather than being overwritten.
      arenaTypes_.Add(other.arenaTypes_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of input, skipping any tag other than 10.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Each entry is read as a key and value pair and stored under its key, so a later
            // entry with the same key replaces an earlier one.
            arenaTypes_.AddEntriesFrom(input, _map_arenaTypes_codec);
            break;
          }
        }
      }
    }

  }

}
#endregion

#endregion Designer generated code
