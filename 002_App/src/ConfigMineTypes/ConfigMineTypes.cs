/*
 * Defines two protobuf messages for mine configuration: MineType carries per-type scalar tuning
 * values plus three repeated lists, and ConfigMineTypes holds a map from uint keys to MineType
 * values. Each class parses through MergeFrom(CodedInputStream) by switching on wire tags,
 * serializes through WriteTo in ascending field-number order, and sizes its output through
 * CalculateSize, which must agree with WriteTo byte for byte. Scalars equal to zero are skipped by
 * WriteTo, CalculateSize, GetHashCode and MergeFrom(message), so a zero value and a missing field
 * look the same. Both classes read their descriptors from ConfigMineTypesReflection by position, 2
 * and 3.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigMineTypes {

  #region Messages
  /// <summary>
  /// Message with fifteen fields: twelve scalars (ten floats, two uints) and three repeated fields
  /// (SeedTypeLikelihood messages, strings, BodyCircle messages); the repeated fields are get-only
  /// lists that callers change in place.
  /// </summary>
  public sealed class MineType : pb::IMessage<MineType> {
    /// <summary>
    /// Shared parser; its factory builds an empty MineType, and parsing then fills it through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<MineType> _parser = new pb::MessageParser<MineType>(() => new MineType());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MineType> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up the descriptor by position 2 in the reflection descriptor's message list, so that
      // list's order must keep MineType at index 2 or reflection and JSON formatting will describe
      // the wrong message.
      get { return global::ConfigMineTypes.ConfigMineTypesReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MineType() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MineType(MineType other) : this() {
      size_ = other.size_;
      activationDelay_ = other.activationDelay_;
      density_ = other.density_;
      friction_ = other.friction_;
      linearDamping_ = other.linearDamping_;
      generatePlanktonPeriod_ = other.generatePlanktonPeriod_;
      generatePlanktonCount_ = other.generatePlanktonCount_;
      generatePlanktonRadius_ = other.generatePlanktonRadius_;
      seedTypesLikelihood_ = other.seedTypesLikelihood_.Clone();
      jumpPeriod_ = other.jumpPeriod_;
      jumpPower_ = other.jumpPower_;
      jumpRadius_ = other.jumpRadius_;
      jumpPatrolPointsCount_ = other.jumpPatrolPointsCount_;
      passiveAbility_ = other.passiveAbility_.Clone();
      bodyCircles_ = other.bodyCircles_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MineType Clone() {
      return new MineType(this);
    }

    /// <summary>Field number for the "Size" field.</summary>
    public const int SizeFieldNumber = 1;
    /// <summary>
    /// Backing field for Size; C# default 0F doubles as the protobuf default, which is why a Size
    /// of 0 is never written to the wire.
    /// </summary>
    private float size_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Size {
      get { return size_; }
      set {
        size_ = value;
      }
    }

    /// <summary>Field number for the "ActivationDelay" field.</summary>
    public const int ActivationDelayFieldNumber = 2;
    private float activationDelay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ActivationDelay {
      get { return activationDelay_; }
      set {
        activationDelay_ = value;
      }
    }

    /// <summary>Field number for the "Density" field.</summary>
    public const int DensityFieldNumber = 3;
    private float density_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Density {
      get { return density_; }
      set {
        density_ = value;
      }
    }

    /// <summary>Field number for the "Friction" field.</summary>
    public const int FrictionFieldNumber = 4;
    private float friction_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Friction {
      get { return friction_; }
      set {
        friction_ = value;
      }
    }

    /// <summary>Field number for the "LinearDamping" field.</summary>
    public const int LinearDampingFieldNumber = 5;
    private float linearDamping_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float LinearDamping {
      get { return linearDamping_; }
      set {
        linearDamping_ = value;
      }
    }

    /// <summary>Field number for the "GeneratePlanktonPeriod" field.</summary>
    public const int GeneratePlanktonPeriodFieldNumber = 6;
    private float generatePlanktonPeriod_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float GeneratePlanktonPeriod {
      get { return generatePlanktonPeriod_; }
      set {
        generatePlanktonPeriod_ = value;
      }
    }

    /// <summary>Field number for the "GeneratePlanktonCount" field.</summary>
    public const int GeneratePlanktonCountFieldNumber = 7;
    /// <summary>
    /// Unsigned count; on the wire it is a varint, so its encoded length grows with the value
    /// rather than being fixed like the float fields.
    /// </summary>
    private uint generatePlanktonCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint GeneratePlanktonCount {
      get { return generatePlanktonCount_; }
      set {
        generatePlanktonCount_ = value;
      }
    }

    /// <summary>Field number for the "GeneratePlanktonRadius" field.</summary>
    public const int GeneratePlanktonRadiusFieldNumber = 8;
    private float generatePlanktonRadius_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float GeneratePlanktonRadius {
      get { return generatePlanktonRadius_; }
      set {
        generatePlanktonRadius_ = value;
      }
    }

    /// <summary>Field number for the "SeedTypesLikelihood" field.</summary>
    public const int SeedTypesLikelihoodFieldNumber = 9;
    /// <summary>
    /// Tag 74 encodes field 9 with wire type 2 (length-delimited): 9 * 8 + 2 = 74; each
    /// SeedTypeLikelihood is written as its own tagged, length-prefixed record.
    /// </summary>
    private static readonly pb::FieldCodec<global::ConfigMineTypes.SeedTypeLikelihood> _repeated_seedTypesLikelihood_codec
        = pb::FieldCodec.ForMessage(74, global::ConfigMineTypes.SeedTypeLikelihood.Parser);
    /// <summary>
    /// Readonly and exposed without a setter, so the list object lives as long as the message;
    /// callers fill it with Add and empty it with Clear rather than assigning a new list.
    /// </summary>
    private readonly pbc::RepeatedField<global::ConfigMineTypes.SeedTypeLikelihood> seedTypesLikelihood_ = new pbc::RepeatedField<global::ConfigMineTypes.SeedTypeLikelihood>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::ConfigMineTypes.SeedTypeLikelihood> SeedTypesLikelihood {
      get { return seedTypesLikelihood_; }
    }

    /// <summary>Field number for the "JumpPeriod" field.</summary>
    public const int JumpPeriodFieldNumber = 10;
    private float jumpPeriod_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float JumpPeriod {
      get { return jumpPeriod_; }
      set {
        jumpPeriod_ = value;
      }
    }

    /// <summary>Field number for the "JumpPower" field.</summary>
    public const int JumpPowerFieldNumber = 11;
    private float jumpPower_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float JumpPower {
      get { return jumpPower_; }
      set {
        jumpPower_ = value;
      }
    }

    /// <summary>Field number for the "JumpRadius" field.</summary>
    public const int JumpRadiusFieldNumber = 12;
    private float jumpRadius_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float JumpRadius {
      get { return jumpRadius_; }
      set {
        jumpRadius_ = value;
      }
    }

    /// <summary>Field number for the "JumpPatrolPointsCount" field.</summary>
    public const int JumpPatrolPointsCountFieldNumber = 13;
    private uint jumpPatrolPointsCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint JumpPatrolPointsCount {
      get { return jumpPatrolPointsCount_; }
      set {
        jumpPatrolPointsCount_ = value;
      }
    }

    /// <summary>Field number for the "PassiveAbility" field.</summary>
    public const int PassiveAbilityFieldNumber = 14;
    /// <summary>
    /// Tag 114 is field 14 with wire type 2: 14 * 8 + 2 = 114; every string is written as a
    /// separate tagged record.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_passiveAbility_codec
        = pb::FieldCodec.ForString(114);
    private readonly pbc::RepeatedField<string> passiveAbility_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> PassiveAbility {
      get { return passiveAbility_; }
    }

    /// <summary>Field number for the "BodyCircles" field.</summary>
    public const int BodyCirclesFieldNumber = 15;
    /// <summary>
    /// Tag 122 is field 15 with wire type 2: 15 * 8 + 2 = 122.
    /// </summary>
    private static readonly pb::FieldCodec<global::ConfigMineTypes.BodyCircle> _repeated_bodyCircles_codec
        = pb::FieldCodec.ForMessage(122, global::ConfigMineTypes.BodyCircle.Parser);
    private readonly pbc::RepeatedField<global::ConfigMineTypes.BodyCircle> bodyCircles_ = new pbc::RepeatedField<global::ConfigMineTypes.BodyCircle>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::ConfigMineTypes.BodyCircle> BodyCircles {
      get { return bodyCircles_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MineType);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MineType other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Size != other.Size) return false;
      if (ActivationDelay != other.ActivationDelay) return false;
      if (Density != other.Density) return false;
      if (Friction != other.Friction) return false;
      if (LinearDamping != other.LinearDamping) return false;
      if (GeneratePlanktonPeriod != other.GeneratePlanktonPeriod) return false;
      if (GeneratePlanktonCount != other.GeneratePlanktonCount) return false;
      if (GeneratePlanktonRadius != other.GeneratePlanktonRadius) return false;
      if(!seedTypesLikelihood_.Equals(other.seedTypesLikelihood_)) return false;
      if (JumpPeriod != other.JumpPeriod) return false;
      if (JumpPower != other.JumpPower) return false;
      if (JumpRadius != other.JumpRadius) return false;
      if (JumpPatrolPointsCount != other.JumpPatrolPointsCount) return false;
      if(!passiveAbility_.Equals(other.passiveAbility_)) return false;
      if(!bodyCircles_.Equals(other.bodyCircles_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each non-zero scalar's hash plus every list's hash, so a message
      // with all defaults and empty lists hashes from the seed and the list hashes alone; for
      // example, only Size = 1F set gives 1 ^ 1F.GetHashCode() ^ the three list hashes.
      int hash = 1;
      if (Size != 0F) hash ^= Size.GetHashCode();
      if (ActivationDelay != 0F) hash ^= ActivationDelay.GetHashCode();
      if (Density != 0F) hash ^= Density.GetHashCode();
      if (Friction != 0F) hash ^= Friction.GetHashCode();
      if (LinearDamping != 0F) hash ^= LinearDamping.GetHashCode();
      if (GeneratePlanktonPeriod != 0F) hash ^= GeneratePlanktonPeriod.GetHashCode();
      if (GeneratePlanktonCount != 0) hash ^= GeneratePlanktonCount.GetHashCode();
      if (GeneratePlanktonRadius != 0F) hash ^= GeneratePlanktonRadius.GetHashCode();
      // Repeated fields are mixed in unconditionally because an empty list still has a stable
      // hash, unlike the scalars, whose zero value is skipped.
      hash ^= seedTypesLikelihood_.GetHashCode();
      if (JumpPeriod != 0F) hash ^= JumpPeriod.GetHashCode();
      if (JumpPower != 0F) hash ^= JumpPower.GetHashCode();
      if (JumpRadius != 0F) hash ^= JumpRadius.GetHashCode();
      if (JumpPatrolPointsCount != 0) hash ^= JumpPatrolPointsCount.GetHashCode();
      hash ^= passiveAbility_.GetHashCode();
      hash ^= bodyCircles_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Size != 0F) {
        output.WriteRawTag(13);
        output.WriteFloat(Size);
      }
      if (ActivationDelay != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(ActivationDelay);
      }
      if (Density != 0F) {
        output.WriteRawTag(29);
        output.WriteFloat(Density);
      }
      if (Friction != 0F) {
        output.WriteRawTag(37);
        output.WriteFloat(Friction);
      }
      if (LinearDamping != 0F) {
        output.WriteRawTag(45);
        output.WriteFloat(LinearDamping);
      }
      if (GeneratePlanktonPeriod != 0F) {
        output.WriteRawTag(53);
        output.WriteFloat(GeneratePlanktonPeriod);
      }
      if (GeneratePlanktonCount != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(GeneratePlanktonCount);
      }
      if (GeneratePlanktonRadius != 0F) {
        output.WriteRawTag(69);
        output.WriteFloat(GeneratePlanktonRadius);
      }
      // Written between field 8 and field 10 to keep ascending field order; an empty list writes
      // nothing.
      seedTypesLikelihood_.WriteTo(output, _repeated_seedTypesLikelihood_codec);
      if (JumpPeriod != 0F) {
        output.WriteRawTag(85);
        output.WriteFloat(JumpPeriod);
      }
      if (JumpPower != 0F) {
        output.WriteRawTag(93);
        output.WriteFloat(JumpPower);
      }
      if (JumpRadius != 0F) {
        output.WriteRawTag(101);
        output.WriteFloat(JumpRadius);
      }
      if (JumpPatrolPointsCount != 0) {
        output.WriteRawTag(104);
        output.WriteUInt32(JumpPatrolPointsCount);
      }
      // Each string in PassiveAbility goes out under tag 114, then each BodyCircle under tag 122,
      // finishing the message in field order.
      passiveAbility_.WriteTo(output, _repeated_passiveAbility_codec);
      bodyCircles_.WriteTo(output, _repeated_bodyCircles_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Size != 0F) {
        size += 1 + 4;
      }
      if (ActivationDelay != 0F) {
        size += 1 + 4;
      }
      if (Density != 0F) {
        size += 1 + 4;
      }
      if (Friction != 0F) {
        size += 1 + 4;
      }
      if (LinearDamping != 0F) {
        size += 1 + 4;
      }
      if (GeneratePlanktonPeriod != 0F) {
        size += 1 + 4;
      }
      if (GeneratePlanktonCount != 0) {
        // ComputeUInt32Size gives the varint length; for example GeneratePlanktonCount = 300 needs
        // 2 bytes, so this field adds 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(GeneratePlanktonCount);
      }
      if (GeneratePlanktonRadius != 0F) {
        size += 1 + 4;
      }
      // The codec-based size covers each element's tag, length prefix and body, matching what
      // WriteTo emits for the same list.
      size += seedTypesLikelihood_.CalculateSize(_repeated_seedTypesLikelihood_codec);
      if (JumpPeriod != 0F) {
        size += 1 + 4;
      }
      if (JumpPower != 0F) {
        size += 1 + 4;
      }
      if (JumpRadius != 0F) {
        size += 1 + 4;
      }
      if (JumpPatrolPointsCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(JumpPatrolPointsCount);
      }
      size += passiveAbility_.CalculateSize(_repeated_passiveAbility_codec);
      size += bodyCircles_.CalculateSize(_repeated_bodyCircles_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MineType other) {
      if (other == null) {
        return;
      }
      if (other.Size != 0F) {
        Size = other.Size;
      }
      if (other.ActivationDelay != 0F) {
        ActivationDelay = other.ActivationDelay;
      }
      if (other.Density != 0F) {
        Density = other.Density;
      }
      if (other.Friction != 0F) {
        Friction = other.Friction;
      }
      if (other.LinearDamping != 0F) {
        LinearDamping = other.LinearDamping;
      }
      if (other.GeneratePlanktonPeriod != 0F) {
        GeneratePlanktonPeriod = other.GeneratePlanktonPeriod;
      }
      if (other.GeneratePlanktonCount != 0) {
        GeneratePlanktonCount = other.GeneratePlanktonCount;
      }
      if (other.GeneratePlanktonRadius != 0F) {
        GeneratePlanktonRadius = other.GeneratePlanktonRadius;
      }
      // Repeated fields are appended, not replaced: if this PassiveAbility is ["a"] and other's is
      // ["b"], the result is ["a", "b"], and merging the same message twice duplicates its
      // entries.
      seedTypesLikelihood_.Add(other.seedTypesLikelihood_);
      if (other.JumpPeriod != 0F) {
        JumpPeriod = other.JumpPeriod;
      }
      if (other.JumpPower != 0F) {
        JumpPower = other.JumpPower;
      }
      if (other.JumpRadius != 0F) {
        JumpRadius = other.JumpRadius;
      }
      if (other.JumpPatrolPointsCount != 0) {
        JumpPatrolPointsCount = other.JumpPatrolPointsCount;
      }
      passiveAbility_.Add(other.passiveAbility_);
      bodyCircles_.Add(other.bodyCircles_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, including a known field sent with a different wire type, are skipped
            // rather than stored, so WriteTo never emits them again.
            input.SkipLastField();
            break;
          // For a scalar seen more than once in the input, the last value read wins because each
          // case simply assigns.
          case 13: {
            Size = input.ReadFloat();
            break;
          }
          case 21: {
            ActivationDelay = input.ReadFloat();
            break;
          }
          case 29: {
            Density = input.ReadFloat();
            break;
          }
          case 37: {
            Friction = input.ReadFloat();
            break;
          }
          case 45: {
            LinearDamping = input.ReadFloat();
            break;
          }
          case 53: {
            GeneratePlanktonPeriod = input.ReadFloat();
            break;
          }
          case 56: {
            GeneratePlanktonCount = input.ReadUInt32();
            break;
          }
          case 69: {
            GeneratePlanktonRadius = input.ReadFloat();
            break;
          }
          case 74: {
            // Reads one length-delimited SeedTypeLikelihood through the codec's parser and appends
            // it; each occurrence of tag 74 adds one element.
            seedTypesLikelihood_.AddEntriesFrom(input, _repeated_seedTypesLikelihood_codec);
            break;
          }
          case 85: {
            JumpPeriod = input.ReadFloat();
            break;
          }
          case 93: {
            JumpPower = input.ReadFloat();
            break;
          }
          case 101: {
            JumpRadius = input.ReadFloat();
            break;
          }
          case 104: {
            JumpPatrolPointsCount = input.ReadUInt32();
            break;
          }
          case 114: {
            // Each tag 114 appends a single string.
            passiveAbility_.AddEntriesFrom(input, _repeated_passiveAbility_codec);
            break;
          }
          case 122: {
            // Each tag 122 parses and appends one BodyCircle.
            bodyCircles_.AddEntriesFrom(input, _repeated_bodyCircles_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Top-level configuration message with one map field, MineTypes, from uint keys to MineType
  /// values.
  /// </summary>
  public sealed class ConfigMineTypes : pb::IMessage<ConfigMineTypes> {
    private static readonly pb::MessageParser<ConfigMineTypes> _parser = new pb::MessageParser<ConfigMineTypes>(() => new ConfigMineTypes());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ConfigMineTypes> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 3 in the reflection message list; as with MineType, reordering that list would
      // pair this class with the wrong descriptor.
      get { return global::ConfigMineTypes.ConfigMineTypesReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigMineTypes() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigMineTypes(ConfigMineTypes other) : this() {
      // The copy gets a Clone of the map instead of sharing the source's map object, so entries
      // added to or removed from the copy leave the source unchanged.
      mineTypes_ = other.mineTypes_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigMineTypes Clone() {
      return new ConfigMineTypes(this);
    }

    /// <summary>Field number for the "MineTypes" field.</summary>
    public const int MineTypesFieldNumber = 1;
    /// <summary>
    /// Map entries travel as nested messages: the key uses tag 8 (field 1, varint), the value tag
    /// 18 (field 2, length-delimited: 2 * 8 + 2), and each whole entry tag 10 (field 1 of this
    /// message, length-delimited: 1 * 8 + 2).
    /// </summary>
    private static readonly pbc::MapField<uint, global::ConfigMineTypes.MineType>.Codec _map_mineTypes_codec
        = new pbc::MapField<uint, global::ConfigMineTypes.MineType>.Codec(pb::FieldCodec.ForUInt32(8), pb::FieldCodec.ForMessage(18, global::ConfigMineTypes.MineType.Parser), 10);
    /// <summary>
    /// Readonly map exposed without a setter; callers add, replace or remove entries on it
    /// directly.
    /// </summary>
    private readonly pbc::MapField<uint, global::ConfigMineTypes.MineType> mineTypes_ = new pbc::MapField<uint, global::ConfigMineTypes.MineType>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<uint, global::ConfigMineTypes.MineType> MineTypes {
      get { return mineTypes_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ConfigMineTypes);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ConfigMineTypes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Map equality compares entries by key and value, so two maps holding the same pairs are
      // equal whatever their insertion order.
      if(!MineTypes.Equals(other.MineTypes)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The hash depends only on the map's hash; an empty map gives 1 XOR the empty map's hash.
      hash ^= MineTypes.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each key/value pair is written as a separate tag-10 record holding the key and the
      // serialized MineType; an empty map writes nothing.
      mineTypes_.WriteTo(output, _map_mineTypes_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Uses the same map codec as WriteTo so both count each entry's tag, length prefix, key and
      // value the same way.
      size += mineTypes_.CalculateSize(_map_mineTypes_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ConfigMineTypes other) {
      // Null is ignored; otherwise other's entries are added into this map through MapField.Add.
      if (other == null) {
        return;
      }
      mineTypes_.Add(other.mineTypes_);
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
            // Each tag-10 record is one entry: the key and value are read from the nested record
            // and stored in the map, so a key that appears again replaces the value read earlier.
            mineTypes_.AddEntriesFrom(input, _map_mineTypes_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
