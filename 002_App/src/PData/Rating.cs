/*
 * Holds a player's ladder rating as a protocol buffer message and converts it to and from the
 * protobuf binary wire format. It has plain uint scalars, one bool, several
 * ConfigLadderDivisions.Divisions enum values and one repeated enum list. Each scalar is written,
 * hashed and merged only when it differs from its default, so 0, false and the enum's zero value
 * never reach the wire. WriteTo and CalculateSize must agree branch by branch on which fields
 * appear and how many bytes each takes. MergeFrom(CodedInputStream) is the reader for WriteTo's
 * output and is driven by the static Parser, which creates an empty instance and merges the stream
 * into it. Clone, Equals and GetHashCode treat the repeated list by its contents, not by its
 * reference.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using System.Diagnostics;
using Google.Protobuf.Collections;

namespace PData
{
    /// <summary>
    /// Rating is user's accumulated rating
    /// </summary>
    public sealed class Rating : pb::IMessage<Rating> {
        /// <summary>Field number for the "maxScore" field.</summary>
        public const int MaxScoreFieldNumber = 1;
        /// <summary>
        /// Scalar fields start at the C# defaults, which are also the protobuf defaults, so a
        /// freshly built instance with an empty list encodes to zero bytes.
        /// </summary>
        private uint maxScore_;

        /// <summary>Field number for the "maxMass" field.</summary>
        public const int MaxMassFieldNumber = 2;
        private uint maxMass_;

        /// <summary>Field number for the "division" field.</summary>
        public const int DivisionFieldNumber = 3;
        /// <summary>
        /// Enum fields start at the enum's zero value; every method below treats that value as
        /// unset, so it is never serialized, hashed or merged.
        /// </summary>
        private global::ConfigLadderDivisions.Divisions division_ = 0;

        /// <summary>Field number for the "maxWeeklyScore" field.</summary>
        public const int MaxWeeklyScoreFieldNumber = 4;
        private uint maxWeeklyScore_;

        /// <summary>Field number for the "weeklyDivision" field.</summary>
        public const int WeeklyDivisionFieldNumber = 5;
        private global::ConfigLadderDivisions.Divisions weeklyDivision_ = 0;

        /// <summary>Field number for the "weekNumber" field.</summary>
        public const int WeekNumberFieldNumber = 6;
        private uint weekNumber_;

        /// <summary>Field number for the "maxEverWeeklyScore" field.</summary>
        public const int MaxEverWeeklyScoreFieldNumber = 7;
        private uint maxEverWeeklyScore_;

        /// <summary>Field number for the "bestEverWeeklyDivision" field.</summary>
        public const int BestEverWeeklyDivisionFieldNumber = 8;
        private global::ConfigLadderDivisions.Divisions bestEverWeeklyDivision_ = 0;

        /// <summary>Field number for the "prevWeeklyDivisions" field.</summary>
        public const int PrevWeeklyDivisionsFieldNumber = 9;
        /// <summary>
        /// The list is created once per instance and exposed only through its getter. Outside code
        /// changes its contents in place. The copy constructor can still replace it because
        /// constructors may assign readonly fields.
        /// </summary>
        private readonly pbc::RepeatedField<global::ConfigLadderDivisions.Divisions> prevWeeklyDivisions_ = new pbc::RepeatedField<global::ConfigLadderDivisions.Divisions>();

        /// <summary>Field number for the "isLastWeekRewardReady" field.</summary>
        public const int IsLastWeekRewardReadyFieldNumber = 10;
        private bool isLastWeekRewardReady_;

        /// <summary>Field number for the "prevWeeklyDivision" field.</summary>
        public const int PrevWeeklyDivisionFieldNumber = 11;
        private global::ConfigLadderDivisions.Divisions prevWeeklyDivision_ = 0;

        /// <summary>Field number for the "prevWeeklyScore" field.</summary>
        public const int PrevWeeklyScoreFieldNumber = 12;
        private uint prevWeeklyScore_;

        /// <summary>Field number for the "positionInWeeklyDivision" field.</summary>
        public const int PositionInWeeklyDivisionFieldNumber = 13;
        private uint positionInWeeklyDivision_;

        /// <summary>Field number for the "positionInPrevWeeklyDivision" field.</summary>
        public const int PositionInPrevWeeklyDivisionFieldNumber = 14;
        private uint positionInPrevWeeklyDivision_;
        
        /// <summary>Field number for the "positionInPrevWeeklyDivisionForAccept" field.</summary>
        public const int PositionInPrevWeeklyDivisionForAcceptFieldNumber = 15;
        private uint positionInPrevWeeklyDivisionForAccept_;

        /// <summary>Field number for the "prevWeeklyScoreForAccept" field.</summary>
        public const int PrevWeeklyScoreForAcceptFieldNumber = 16;
        private uint prevWeeklyScoreForAccept_;

        /// <summary>
        /// последнее кол-во игроков дивизиона
        /// </summary>
        public const int PrevPlayersInWeeklyDivisionForAcceptFieldNumber = 17;
        private uint prevPlayersInWeeklyDivisionForAccept_;

        /// <summary>
        /// предельное кол-во игроков дивизиона
        /// </summary>
        public const int PrevPlayersInWeeklyDivisionFieldNumber = 18;
        private uint prevPlayersInWeeklyDivision_;

        /// <summary>
        /// Leaves every field at its default; the static parser uses this constructor to build the
        /// instance it then fills from the stream.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Rating() {
        }

        /// <summary>
        /// Scalar and enum fields are copied by value. The repeated list gets separate treatment so
        /// the two instances do not end up sharing one mutable list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Rating(Rating other) : this() {
            maxScore_ = other.maxScore_;
            maxMass_ = other.maxMass_;
            division_ = other.division_;
            maxWeeklyScore_ = other.maxWeeklyScore_;
            weeklyDivision_ = other.weeklyDivision_;
            weekNumber_ = other.weekNumber_;
            maxEverWeeklyScore_ = other.maxEverWeeklyScore_;
            bestEverWeeklyDivision_ = other.bestEverWeeklyDivision_;
            // The clone holds the same entries in the same order, so edits to either message's
            // list do not show in the other. Assigning other's list directly would make both
            // messages mutate one shared list.
            prevWeeklyDivisions_ = other.prevWeeklyDivisions_.Clone();
            isLastWeekRewardReady_ = other.isLastWeekRewardReady_;
            prevWeeklyDivision_ = other.prevWeeklyDivision_;
            prevWeeklyScore_ = other.prevWeeklyScore_;
            positionInWeeklyDivision_ = other.positionInWeeklyDivision_;
            positionInPrevWeeklyDivision_ = other.positionInPrevWeeklyDivision_;
            positionInPrevWeeklyDivisionForAccept_ = other.positionInPrevWeeklyDivisionForAccept_;
            prevWeeklyScoreForAccept_ = other.prevWeeklyScoreForAccept_;
            prevPlayersInWeeklyDivisionForAccept_ = other.prevPlayersInWeeklyDivisionForAccept_;
            prevPlayersInWeeklyDivision_ = other.prevPlayersInWeeklyDivision_;
        }

        /// <summary>
        /// One parser is shared by all callers; it builds each message with the parameterless
        /// constructor and then merges the input into it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<Rating> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // Takes the first message type listed in the reflection descriptor, so this class is
            // tied to position 0 in that list.
            get { return global::PData.RatingReflection.Descriptor.MessageTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            // Forwards to the static Descriptor, so code holding an IMessage reference gets the
            // same descriptor object as code using the class directly.
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Rating Clone() {
            // Produces a deep copy through the copy constructor; the result is Equals to the
            // source but shares no mutable state with it.
            return new Rating(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint MaxScore {
            get { return maxScore_; }
            // Setters store any value without checks. Assigning 0 makes the field absent from
            // WriteTo's output, and MergeFrom(Rating) then skips it when this message is the
            // source.
            set {
                maxScore_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint MaxMass {
            get { return maxMass_; }
            set {
                maxMass_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::ConfigLadderDivisions.Divisions Division {
            get { return division_; }
            // Any int value of the enum type is accepted, including ones the enum does not name.
            // Only the zero value is treated as unset.
            set {
                division_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint MaxWeeklyScore {
            get { return maxWeeklyScore_; }
            set {
                maxWeeklyScore_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::ConfigLadderDivisions.Divisions WeeklyDivision {
            get { return weeklyDivision_; }
            set {
                weeklyDivision_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint WeekNumber {
            get { return weekNumber_; }
            set {
                weekNumber_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint MaxEverWeeklyScore {
            get { return maxEverWeeklyScore_; }
            set {
                maxEverWeeklyScore_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::ConfigLadderDivisions.Divisions BestEverWeeklyDivision {
            get { return bestEverWeeklyDivision_; }
            set {
                bestEverWeeklyDivision_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::ConfigLadderDivisions.Divisions> PrevWeeklyDivisions {
            // There is no setter. Callers add, remove or clear entries on the returned list
            // itself, which may be empty but is never null.
            get { return prevWeeklyDivisions_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsLastWeekRewardReady {
            get { return isLastWeekRewardReady_; }
            // Setting false leaves the field off the wire, out of the hash, and ignored when this
            // message is the source of a merge.
            set {
                isLastWeekRewardReady_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::ConfigLadderDivisions.Divisions PrevWeeklyDivision {
            get { return prevWeeklyDivision_; }
            set {
                prevWeeklyDivision_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint PrevWeeklyScore {
            get { return prevWeeklyScore_; }
            set {
                prevWeeklyScore_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint PositionInWeeklyDivision {
            get { return positionInWeeklyDivision_; }
            set {
                positionInWeeklyDivision_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint PositionInPrevWeeklyDivision {
            get { return positionInPrevWeeklyDivision_; }
            set {
                positionInPrevWeeklyDivision_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint PositionInPrevWeeklyDivisionForAccept {
            get { return positionInPrevWeeklyDivisionForAccept_; }
            set {
                positionInPrevWeeklyDivisionForAccept_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint PrevWeeklyScoreForAccept {
            get { return prevWeeklyScoreForAccept_; }
            set {
                prevWeeklyScoreForAccept_ = value;
            }
        }

        /// <summary>
        /// последнее кол-во игроков дивизиона
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint PrevPlayersInWeeklyDivisionForAccept {
            get { return prevPlayersInWeeklyDivisionForAccept_; }
            set {
                prevPlayersInWeeklyDivisionForAccept_ = value;
            }
        }

        /// <summary>
        /// предельное кол-во игроков дивизиона
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint PrevPlayersInWeeklyDivision {
            get { return prevPlayersInWeeklyDivision_; }
            set {
                prevPlayersInWeeklyDivision_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            // Any argument that is not a Rating, null included, becomes null through the as cast
            // and so compares unequal.
            return Equals(other as Rating);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(Rating other) {
            // A null argument is unequal even when this instance holds only default values.
            if (ReferenceEquals(other, null)) {
                return false;
            }
            // Returns early for the same reference; for other instances, every field below must
            // match.
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (MaxScore != other.MaxScore) return false;
            if (MaxMass != other.MaxMass) return false;
            if (Division != other.Division) return false;
            if (MaxWeeklyScore != other.MaxWeeklyScore) return false;
            if (WeeklyDivision != other.WeeklyDivision) return false;
            if (WeekNumber != other.WeekNumber) return false;
            if (MaxEverWeeklyScore != other.MaxEverWeeklyScore) return false;
            if (BestEverWeeklyDivision != other.BestEverWeeklyDivision) return false;
            // RepeatedField.Equals compares the lists by length and by element in order, so [A, B]
            // and [B, A] are unequal.
            if(!prevWeeklyDivisions_.Equals(other.prevWeeklyDivisions_)) return false;
            if (IsLastWeekRewardReady != other.IsLastWeekRewardReady) return false;
            if (PrevWeeklyDivision != other.PrevWeeklyDivision) return false;
            if (PrevWeeklyScore != other.PrevWeeklyScore) return false;
            if (PositionInWeeklyDivision != other.PositionInWeeklyDivision) return false;
            if (PositionInPrevWeeklyDivision != other.PositionInPrevWeeklyDivision) return false;
            if (PositionInPrevWeeklyDivisionForAccept != other.PositionInPrevWeeklyDivisionForAccept) return false;
            if (PrevWeeklyScoreForAccept != other.PrevWeeklyScoreForAccept) return false;
            if (PrevPlayersInWeeklyDivisionForAccept != other.PrevPlayersInWeeklyDivisionForAccept) return false;
            if (PrevPlayersInWeeklyDivision != other.PrevPlayersInWeeklyDivision) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            // Starts from 1 and XORs in the hash of each non-default field. Skipping defaults
            // keeps the hash consistent with Equals, because two equal messages have the same set
            // of non-default fields.
            int hash = 1;
            // Worked example: if only MaxScore is set, to 5, then 1 XOR 5 gives 4 before the
            // list's hash is mixed in, since uint.GetHashCode returns the value itself as an int.
            if (MaxScore != 0) hash ^= MaxScore.GetHashCode();
            if (MaxMass != 0) hash ^= MaxMass.GetHashCode();
            if (Division != 0) hash ^= Division.GetHashCode();
            if (MaxWeeklyScore != 0) hash ^= MaxWeeklyScore.GetHashCode();
            if (WeeklyDivision != 0) hash ^= WeeklyDivision.GetHashCode();
            if (WeekNumber != 0) hash ^= WeekNumber.GetHashCode();
            if (MaxEverWeeklyScore != 0) hash ^= MaxEverWeeklyScore.GetHashCode();
            if (BestEverWeeklyDivision != 0) hash ^= BestEverWeeklyDivision.GetHashCode();
            // The list's hash is mixed in with no default check, because it is computed from the
            // list's contents.
            hash ^= prevWeeklyDivisions_.GetHashCode();
            if (IsLastWeekRewardReady != false) hash ^= IsLastWeekRewardReady.GetHashCode();
            if (PrevWeeklyDivision != 0) hash ^= PrevWeeklyDivision.GetHashCode();
            if (PrevWeeklyScore != 0) hash ^= PrevWeeklyScore.GetHashCode();
            if (PositionInWeeklyDivision != 0) hash ^= PositionInWeeklyDivision.GetHashCode();
            if (PositionInPrevWeeklyDivision != 0) hash ^= PositionInPrevWeeklyDivision.GetHashCode();
            if (PositionInPrevWeeklyDivisionForAccept != 0) hash ^= PositionInPrevWeeklyDivisionForAccept.GetHashCode();
            if (PrevWeeklyScoreForAccept != 0) hash ^= PrevWeeklyScoreForAccept.GetHashCode();
            if (PrevPlayersInWeeklyDivisionForAccept != 0) hash ^= PrevPlayersInWeeklyDivisionForAccept.GetHashCode();
            if (PrevPlayersInWeeklyDivision != 0) hash ^= PrevPlayersInWeeklyDivision.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            // Renders the message as JSON through the library's diagnostic formatter.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Writes fields in ascending field-number order. Each field is a precomputed tag followed
        /// by its value, where the tag is (field number &lt;&lt; 3) | wire type. All scalars here
        /// use wire type 0, varint.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (MaxScore != 0) {
                // 8 = field 1 << 3 with wire type 0; the reader matches it in case 8.
                output.WriteRawTag(8);
                output.WriteUInt32(MaxScore);
            }
            if (MaxMass != 0) {
                // The constant passed holds 16, which equals field 2 << 3 with wire type 0. That
                // is the tag the reader expects in case 16.
                output.WriteRawTag(PrevWeeklyScoreForAcceptFieldNumber);
                output.WriteUInt32(MaxMass);
            }
            if (Division != 0) {
                output.WriteRawTag(24);
                // Enums go on the wire as the varint of their int value, the same form the
                // reader's ReadEnum expects.
                output.WriteEnum((int) Division);
            }
            if (MaxWeeklyScore != 0) {
                output.WriteRawTag(32);
                output.WriteUInt32(MaxWeeklyScore);
            }
            if (WeeklyDivision != 0) {
                output.WriteRawTag(40);
                output.WriteEnum((int) WeeklyDivision);
            }
            if (WeekNumber != 0) {
                output.WriteRawTag(48);
                output.WriteUInt32(WeekNumber);
            }
            if (MaxEverWeeklyScore != 0) {
                output.WriteRawTag(56);
                output.WriteUInt32(MaxEverWeeklyScore);
            }
            if (BestEverWeeklyDivision != 0) {
                output.WriteRawTag(64);
                output.WriteEnum((int) BestEverWeeklyDivision);
            }
            // The list writes itself through the codec, which was built with tag 74 (field 9, wire
            // type 2). Entries are written as one length-delimited packed block, and an empty list
            // writes nothing.
            prevWeeklyDivisions_.WriteTo(output, _repeated_prevWeeklyDivisions_codec);
            if (IsLastWeekRewardReady != false) {
                // 80 = field 10 << 3. The bool follows as a single varint byte.
                output.WriteRawTag(80);
                output.WriteBool(IsLastWeekRewardReady);
            }
            if (PrevWeeklyDivision != 0) {
                output.WriteRawTag(88);
                output.WriteEnum((int) PrevWeeklyDivision);
            }
            if (PrevWeeklyScore != 0) {
                output.WriteRawTag(96);
                output.WriteUInt32(PrevWeeklyScore);
            }
            if (PositionInWeeklyDivision != 0) {
                output.WriteRawTag(104);
                output.WriteUInt32(PositionInWeeklyDivision);
            }
            if (PositionInPrevWeeklyDivision != 0) {
                output.WriteRawTag(112);
                output.WriteUInt32(PositionInPrevWeeklyDivision);
            }
            if (PositionInPrevWeeklyDivisionForAccept != 0) {
                output.WriteRawTag(120);
                output.WriteUInt32(PositionInPrevWeeklyDivisionForAccept);
            }
            if (PrevWeeklyScoreForAccept != 0) {
                // Field 16 gives tag 16 << 3 = 128, which needs two varint bytes. The first is
                // 128, carrying the low seven bits (all zero) plus the continuation bit. The
                // second is 1. This is why CalculateSize counts a 2-byte tag for this field.
                output.WriteRawTag(128, 1);
                output.WriteUInt32(PrevWeeklyScoreForAccept);
            }
            if (PrevPlayersInWeeklyDivisionForAccept != 0) {
                // 136 = 17 << 3. As a varint this is the low seven bits (8) plus the continuation
                // bit, giving 136, followed by 1.
                output.WriteRawTag(136, 1);
                output.WriteUInt32(PrevPlayersInWeeklyDivisionForAccept);
            }
            if (PrevPlayersInWeeklyDivision != 0) {
                // 144 = 18 << 3. As a varint this is the low seven bits (16) plus the continuation
                // bit, giving 144, followed by 1.
                output.WriteRawTag(144, 1);
                output.WriteUInt32(PrevPlayersInWeeklyDivision);
            }
        }

        /// <summary>
        /// Returns the exact byte count WriteTo will produce. Each branch mirrors a WriteTo branch
        /// with the same default check, so a change to one must be repeated in the other.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (MaxScore != 0) {
                // One byte for the tag plus the varint length of the value. For example, MaxScore
                // 300 needs 9 bits and varints carry 7 bits per byte, so the value takes 2 bytes
                // and the field takes 3.
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxScore);
            }
            if (MaxMass != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxMass);
            }
            if (Division != 0) {
                // The enum is sized as the varint of its int value, matching WriteEnum in WriteTo.
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Division);
            }
            if (MaxWeeklyScore != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxWeeklyScore);
            }
            if (WeeklyDivision != 0) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) WeeklyDivision);
            }
            if (WeekNumber != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(WeekNumber);
            }
            if (MaxEverWeeklyScore != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxEverWeeklyScore);
            }
            if (BestEverWeeklyDivision != 0) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) BestEverWeeklyDivision);
            }
            // The codec's size covers the tag, the length prefix and the packed entries, and is 0
            // for an empty list.
            size += prevWeeklyDivisions_.CalculateSize(_repeated_prevWeeklyDivisions_codec);
            if (IsLastWeekRewardReady != false) {
                // One byte for tag 80 plus one byte for the encoded bool.
                size += 1 + 1;
            }
            if (PrevWeeklyDivision != 0) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PrevWeeklyDivision);
            }
            if (PrevWeeklyScore != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PrevWeeklyScore);
            }
            if (PositionInWeeklyDivision != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PositionInWeeklyDivision);
            }
            if (PositionInPrevWeeklyDivision != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PositionInPrevWeeklyDivision);
            }
            if (PositionInPrevWeeklyDivisionForAccept != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PositionInPrevWeeklyDivisionForAccept);
            }
            if (PrevWeeklyScoreForAccept != 0) {
                // Fields 16 to 18 have two-byte tags (see WriteTo), so 2 is added instead of 1.
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PrevWeeklyScoreForAccept);
            }
            if (PrevPlayersInWeeklyDivisionForAccept != 0) {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PrevPlayersInWeeklyDivisionForAccept);
            }
            if (PrevPlayersInWeeklyDivision != 0) {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PrevPlayersInWeeklyDivision);
            }
            return size;
        }

        /// <summary>
        /// Merges another message into this one. Non-default scalars in other overwrite the ones
        /// here, while defaults in other leave this message untouched, so a merge can never reset a
        /// field to 0 or false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Rating other) {
            // A null source merges nothing and leaves this message unchanged.
            if (other == null) {
                return;
            }
            if (other.MaxScore != 0) {
                // Goes through the property setter, which stores the value as is, so the result
                // equals other's value.
                MaxScore = other.MaxScore;
            }
            if (other.MaxMass != 0) {
                MaxMass = other.MaxMass;
            }
            if (other.Division != 0) {
                Division = other.Division;
            }
            if (other.MaxWeeklyScore != 0) {
                MaxWeeklyScore = other.MaxWeeklyScore;
            }
            if (other.WeeklyDivision != 0) {
                WeeklyDivision = other.WeeklyDivision;
            }
            if (other.WeekNumber != 0) {
                WeekNumber = other.WeekNumber;
            }
            if (other.MaxEverWeeklyScore != 0) {
                MaxEverWeeklyScore = other.MaxEverWeeklyScore;
            }
            if (other.BestEverWeeklyDivision != 0) {
                BestEverWeeklyDivision = other.BestEverWeeklyDivision;
            }
            // List entries are appended, not replaced. [A, B] merged with [C] gives [A, B, C], and
            // duplicates are kept.
            prevWeeklyDivisions_.Add(other.prevWeeklyDivisions_);
            if (other.IsLastWeekRewardReady != false) {
                IsLastWeekRewardReady = other.IsLastWeekRewardReady;
            }
            if (other.PrevWeeklyDivision != 0) {
                PrevWeeklyDivision = other.PrevWeeklyDivision;
            }
            if (other.PrevWeeklyScore != 0) {
                PrevWeeklyScore = other.PrevWeeklyScore;
            }
            if (other.PositionInWeeklyDivision != 0) {
                PositionInWeeklyDivision = other.PositionInWeeklyDivision;
            }
            if (other.PositionInPrevWeeklyDivision != 0) {
                PositionInPrevWeeklyDivision = other.PositionInPrevWeeklyDivision;
            }
            if (other.PositionInPrevWeeklyDivisionForAccept != 0) {
                PositionInPrevWeeklyDivisionForAccept = other.PositionInPrevWeeklyDivisionForAccept;
            }
            if (other.PrevWeeklyScoreForAccept != 0) {
                PrevWeeklyScoreForAccept = other.PrevWeeklyScoreForAccept;
            }
            if (other.PrevPlayersInWeeklyDivisionForAccept != 0) {
                PrevPlayersInWeeklyDivisionForAccept = other.PrevPlayersInWeeklyDivisionForAccept;
            }
            if (other.PrevPlayersInWeeklyDivision != 0) {
                PrevPlayersInWeeklyDivision = other.PrevPlayersInWeeklyDivision;
            }
        }

        /// <summary>
        /// Reads tag and value pairs until ReadTag returns 0 at the end of the input. Each known
        /// tag assigns its field, so a scalar that appears twice keeps the later value. Because the
        /// loop merges rather than clears, reading into a non-empty message combines both.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Skips unrecognized tags, including a known field number with an
                        // unexpected wire type, and does not keep their data. Re-encoding this
                        // message therefore drops them.
                        input.SkipLastField();
                        break;
                    case 8: {
                        // Case values are the decoded tags that WriteTo emits, for example 8 for
                        // field 1 as a varint.
                        MaxScore = input.ReadUInt32();
                        break;
                    }
                    case 16: {
                        MaxMass = input.ReadUInt32();
                        break;
                    }
                    case 24: {
                        // The int read from the stream is cast without a range check, so values
                        // the enum does not name are kept as they are. The value is stored in the
                        // backing field, which the setter would store anyway.
                        division_ = (global::ConfigLadderDivisions.Divisions) input.ReadEnum();
                        break;
                    }
                    case 32: {
                        MaxWeeklyScore = input.ReadUInt32();
                        break;
                    }
                    case 40: {
                        weeklyDivision_ = (global::ConfigLadderDivisions.Divisions) input.ReadEnum();
                        break;
                    }
                    case 48: {
                        WeekNumber = input.ReadUInt32();
                        break;
                    }
                    case 56: {
                        MaxEverWeeklyScore = input.ReadUInt32();
                        break;
                    }
                    case 64: {
                        bestEverWeeklyDivision_ = (global::ConfigLadderDivisions.Divisions) input.ReadEnum();
                        break;
                    }
                    // Field 9 is accepted in both encodings: 74 is a packed length-delimited block
                    // and 72 is a single unpacked varint. AddEntriesFrom appends entries in either
                    // case.
                    case 74:
                    case 72: {
                        prevWeeklyDivisions_.AddEntriesFrom(input, _repeated_prevWeeklyDivisions_codec);
                        break;
                    }
                    case 80: {
                        // ReadBool treats any non-zero varint as true.
                        IsLastWeekRewardReady = input.ReadBool();
                        break;
                    }
                    case 88: {
                        prevWeeklyDivision_ = (global::ConfigLadderDivisions.Divisions) input.ReadEnum();
                        break;
                    }
                    case 96: {
                        PrevWeeklyScore = input.ReadUInt32();
                        break;
                    }
                    case 104: {
                        PositionInWeeklyDivision = input.ReadUInt32();
                        break;
                    }
                    case 112: {
                        PositionInPrevWeeklyDivision = input.ReadUInt32();
                        break;
                    }
                    case 120: {
                        PositionInPrevWeeklyDivisionForAccept = input.ReadUInt32();
                        break;
                    }
                    // ReadTag returns the decoded tag value, so the two bytes 128, 1 written for
                    // field 16 arrive here as 128.
                    case 128: {
                        PrevWeeklyScoreForAccept = input.ReadUInt32();
                        break;
                    }
                    case 136: {
                        PrevPlayersInWeeklyDivisionForAccept = input.ReadUInt32();
                        break;
                    }
                    case 144: {
                        // 144 is field 18 << 3, read back from the two tag bytes 144 and 1.
                        PrevPlayersInWeeklyDivision = input.ReadUInt32();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The factory creates a fresh empty Rating for each parse, so parses never share state.
        /// </summary>
        private static readonly pb::MessageParser<Rating> _parser = new pb::MessageParser<Rating>(() => new Rating());
        /// <summary>
        /// The codec for field 9 uses tag 74 (9 &lt;&lt; 3 | 2) for packed writing. Its two
        /// delegates convert each enum entry to its int and back, with no range check on the way
        /// back.
        /// </summary>
        private static readonly pb::FieldCodec<global::ConfigLadderDivisions.Divisions> _repeated_prevWeeklyDivisions_codec
            = pb::FieldCodec.ForEnum(74, x => (int) x, x => (global::ConfigLadderDivisions.Divisions) x);
    }
}
