/*
 * Defines a protobuf message that bundles a uint version, seventeen nested message sections and a
 * repeated uint list into one record, and implements the Google.Protobuf message contract for it.
 * Data leaves through CalculateSize and WriteTo, which walk the fields in field-number order and
 * skip a zero version and null sections. Data comes back through Parser or
 * MergeFrom(CodedInputStream), which dispatches on each wire tag and creates sections only when
 * they appear. MergeFrom(PData) combines two in-memory records by the same rules, Clone copies
 * through the copy constructor, and Equals and GetHashCode compare field by field. CalculateSize
 * and WriteTo must agree byte for byte, because the library sizes nested messages before it writes
 * them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace PData {
    #region Messages

    /// <summary>
    /// Sealed message type. Every section field is a reference that stays null until it is
    /// assigned, parsed or merged, and null means absent on the wire, so callers must null-check a
    /// section such as Stats before they use it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class PData : pb::IMessage<PData> {
        /// <summary>
        /// Shared parser whose factory builds a fresh empty PData for each parse, so
        /// Parser.ParseFrom never carries state from one call into the next.
        /// </summary>
        private static readonly pb::MessageParser<PData> _parser = new pb::MessageParser<PData>(() => new PData());
        /// <summary>
        /// Codec for ChangedFields built with tag 146, which is field 18 with wire type 2: (18
        /// &lt;&lt; 3) | 2 = 146. A length-delimited tag on a uint list makes WriteTo emit the
        /// values packed into one block.
        /// </summary>
        private static readonly pb::FieldCodec<uint> _repeated_changedFields_codec = pb::FieldCodec.ForUInt32(146);

        /// <summary>
        /// Leaves ver_ at 0, every section null and changedFields_ as an empty list, which is the
        /// state that CalculateSize reports as 0 bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PData() {
        }

        /// <summary>
        /// Copies ver_ directly and calls Clone on each non-null section, so the new record holds
        /// section instances of its own instead of references shared with other. Null sections stay
        /// null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PData(PData other) : this() {
          ver_ = other.ver_;
          Stats = other.stats_ != null ? other.Stats.Clone() : null;
          Inventory = other.inventory_ != null ? other.Inventory.Clone() : null;
          Invoices = other.invoices_ != null ? other.Invoices.Clone() : null;
          Tokens = other.tokens_ != null ? other.Tokens.Clone() : null;
          Achievements = other.achievements_ != null ? other.Achievements.Clone() : null;
          Mission = other.mission_ != null ? other.Mission.Clone() : null;
          Rating = other.rating_ != null ? other.Rating.Clone() : null;
          Quests = other.quests_ != null ? other.Quests.Clone() : null;
          Ads = other.ads_ != null ? other.Ads.Clone() : null;
          Roulette = other.roulette_ != null ? other.Roulette.Clone() : null;
          BattleResults = other.battleResults_ != null ? other.BattleResults.Clone() : null;
          Energy = other.energy_ != null ? other.Energy.Clone() : null;
          DailyBonus = other.dailyBonus_ != null ? other.DailyBonus.Clone() : null;
          Offers = other.offers_ != null ? other.Offers.Clone() : null;
          Chests = other.chests_ != null ? other.Chests.Clone() : null;
          Tutorial = other.tutorial_ != null ? other.Tutorial.Clone() : null;
          // changedFields_ is readonly and never null, and ChangedFields has no setter, so the
          // list is cloned into the field without a null test.
          changedFields_ = other.changedFields_.Clone();
          Invites = other.invites_ != null ? other.Invites.Clone() : null;
        }

        /// <summary>
        /// Entry point for parsing bytes into a new record; it uses the factory in _parser and then
        /// MergeFrom(CodedInputStream).
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<PData> Parser { get { return _parser; } }

        /// <summary>
        /// Returns entry 0 of PdataReflection.Descriptor.MessageTypes, so this type depends on
        /// being first in that list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pbr::MessageDescriptor Descriptor {
          get { return PdataReflection.Descriptor.MessageTypes[0]; }
        }

        /// <summary>
        /// Routes the interface's descriptor to the static one, so reflection over an IMessage and
        /// over the concrete type sees the same descriptor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        /// <summary>
        /// Delegates to the copy constructor, so changes made to the clone's sections or list do
        /// not show up in this record.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PData Clone() {
          return new PData(this);
        }

        /// <summary>Field number for the "ver" field.</summary>
        public const int VerFieldNumber = 1;
        /// <summary>
        /// Scalar with default 0. WriteTo and CalculateSize treat 0 as unset and emit nothing for
        /// it, so after a round trip a version of 0 cannot be told apart from one that was never
        /// set.
        /// </summary>
        private uint ver_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public uint Ver {
          get { return ver_; }
          set {
            ver_ = value;
          }
        }

        /// <summary>Field number for the "stats" field.</summary>
        public const int StatsFieldNumber = 2;
        /// <summary>
        /// The setters below store the reference as given, with no null test and no copy. Assigning
        /// null clears the section, and assigning one instance to two records leaves both records
        /// changing the same object.
        /// </summary>
        private global::PData.Stats stats_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::PData.Stats Stats {
          get { return stats_; }
          set {
            stats_ = value;
          }
        }

        /// <summary>Field number for the "inventory" field.</summary>
        public const int InventoryFieldNumber = 3;
        private global::PData.Inventory inventory_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::PData.Inventory Inventory {
          get { return inventory_; }
          set {
            inventory_ = value;
          }
        }

        /// <summary>Field number for the "invoices" field.</summary>
        public const int InvoicesFieldNumber = 4;
        private global::PData.Invoices invoices_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::PData.Invoices Invoices {
          get { return invoices_; }
          set {
            invoices_ = value;
          }
        }

        /// <summary>Field number for the "tokens" field.</summary>
        public const int TokensFieldNumber = 5;
        private global::PData.Tokens tokens_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::PData.Tokens Tokens {
          get { return tokens_; }
          set {
            tokens_ = value;
          }
        }

        /// <summary>Field number for the "achievements" field.</summary>
        public const int AchievementsFieldNumber = 6;
        private global::PData.Achievements achievements_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::PData.Achievements Achievements {
          get { return achievements_; }
          set {
            achievements_ = value;
          }
        }

        /// <summary>Field number for the "mission" field.</summary>
        public const int MissionFieldNumber = 7;
        /// <summary>
        /// The property is named Mission, but field 7 holds a MissionProgress, the type that every
        /// other method here constructs for it.
        /// </summary>
        private global::PData.MissionProgress mission_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::PData.MissionProgress Mission {
          get { return mission_; }
          set {
            mission_ = value;
          }
        }

        /// <summary>Field number for the "rating" field.</summary>
        public const int RatingFieldNumber = 8;
        private global::PData.Rating rating_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::PData.Rating Rating {
          get { return rating_; }
          set {
            rating_ = value;
          }
        }

        /// <summary>Field number for the "quests" field.</summary>
        public const int QuestsFieldNumber = 9;
        private global::PData.Quests quests_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::PData.Quests Quests {
          get { return quests_; }
          set {
            quests_ = value;
          }
        }

        /// <summary>Field number for the "ads" field.</summary>
        public const int AdsFieldNumber = 10;
        private global::PData.Ads ads_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::PData.Ads Ads {
          get { return ads_; }
          set {
            ads_ = value;
          }
        }

        /// <summary>Field number for the "roulette" field.</summary>
        public const int RouletteFieldNumber = 11;
        private global::PData.Roulette roulette_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::PData.Roulette Roulette {
          get { return roulette_; }
          set {
            roulette_ = value;
          }
        }

        /// <summary>Field number for the "battle_results" field.</summary>
        public const int BattleResultsFieldNumber = 12;
        private global::PData.BattleResults battleResults_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::PData.BattleResults BattleResults {
          get { return battleResults_; }
          set {
            battleResults_ = value;
          }
        }

        /// <summary>Field number for the "energy" field.</summary>
        public const int EnergyFieldNumber = 13;
        private global::PData.Energy energy_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::PData.Energy Energy {
          get { return energy_; }
          set {
            energy_ = value;
          }
        }

        /// <summary>Field number for the "daily_bonus" field.</summary>
        public const int DailyBonusFieldNumber = 14;
        private global::PData.DailyBonus dailyBonus_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::PData.DailyBonus DailyBonus {
          get { return dailyBonus_; }
          set {
            dailyBonus_ = value;
          }
        }

        /// <summary>Field number for the "offers" field.</summary>
        public const int OffersFieldNumber = 15;
        private global::PData.Offers offers_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::PData.Offers Offers {
          get { return offers_; }
          set {
            offers_ = value;
          }
        }

        /// <summary>Field number for the "chests" field.</summary>
        public const int ChestsFieldNumber = 16;
        /// <summary>
        /// Field 16 is the first field whose tag needs two bytes on the wire, which is why WriteTo
        /// and CalculateSize treat it and every later field differently.
        /// </summary>
        private global::PData.Chests chests_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::PData.Chests Chests {
          get { return chests_; }
          set {
            chests_ = value;
          }
        }

        /// <summary>Field number for the "tutorial" field.</summary>
        public const int TutorialFieldNumber = 17;
        private global::PData.Tutorial tutorial_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::PData.Tutorial Tutorial {
          get { return tutorial_; }
          set {
            tutorial_ = value;
          }
        }

        /// <summary>Field number for the "changed_fields" field.</summary>
        public const int ChangedFieldsFieldNumber = 18;
        /// <summary>
        /// ChangedFields exposes this single instance and has no setter, so callers change the list
        /// in place with calls such as Add or Clear.
        /// </summary>
        private readonly pbc::RepeatedField<uint> changedFields_ = new pbc::RepeatedField<uint>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<uint> ChangedFields {
          get { return changedFields_; }
        }

        /// <summary>Field number for the "invites" field.</summary>
        public const int InvitesFieldNumber = 19;
        /// <summary>
        /// Field 19 is declared after the repeated field 18, and every method keeps that order,
        /// writing and sizing it last.
        /// </summary>
        private global::PData.Invites invites_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::PData.Invites Invites {
          get { return invites_; }
          set {
            invites_ = value;
          }
        }

        /// <summary>
        /// The as cast yields null for a non-PData argument, which the typed overload then reports
        /// as unequal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
          return Equals(other as PData);
        }

        /// <summary>
        /// Compares by value rather than by reference: a null argument is unequal, the same
        /// instance is equal, and otherwise each field is compared in field-number order and the
        /// first mismatch returns false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(PData other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (Ver != other.Ver) return false;
          // object.Equals treats two null sections as equal and exactly one null as unequal.
          // Otherwise it calls the section's own Equals.
          if (!object.Equals(Stats, other.Stats)) return false;
          if (!object.Equals(Inventory, other.Inventory)) return false;
          if (!object.Equals(Invoices, other.Invoices)) return false;
          if (!object.Equals(Tokens, other.Tokens)) return false;
          if (!object.Equals(Achievements, other.Achievements)) return false;
          if (!object.Equals(Mission, other.Mission)) return false;
          if (!object.Equals(Rating, other.Rating)) return false;
          if (!object.Equals(Quests, other.Quests)) return false;
          if (!object.Equals(Ads, other.Ads)) return false;
          if (!object.Equals(Roulette, other.Roulette)) return false;
          if (!object.Equals(BattleResults, other.BattleResults)) return false;
          if (!object.Equals(Energy, other.Energy)) return false;
          if (!object.Equals(DailyBonus, other.DailyBonus)) return false;
          if (!object.Equals(Offers, other.Offers)) return false;
          if (!object.Equals(Chests, other.Chests)) return false;
          if (!object.Equals(Tutorial, other.Tutorial)) return false;
          // RepeatedField equality compares count and elements in order, so [1, 2] and [2, 1] make
          // two records unequal.
          if(!changedFields_.Equals(other.changedFields_)) return false;
          if (!object.Equals(Invites, other.Invites)) return false;
          return true;
        }

        /// <summary>
        /// Starts at 1 and XORs in the hash of each present field. XOR ignores the order of the
        /// fields, and two identical sub-hashes cancel each other. Fields that Equals treats as
        /// equal contribute the same bits, so equal records hash alike.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
          int hash = 1;
          if (Ver != 0) hash ^= Ver.GetHashCode();
          if (stats_ != null) hash ^= Stats.GetHashCode();
          if (inventory_ != null) hash ^= Inventory.GetHashCode();
          if (invoices_ != null) hash ^= Invoices.GetHashCode();
          if (tokens_ != null) hash ^= Tokens.GetHashCode();
          if (achievements_ != null) hash ^= Achievements.GetHashCode();
          if (mission_ != null) hash ^= Mission.GetHashCode();
          if (rating_ != null) hash ^= Rating.GetHashCode();
          if (quests_ != null) hash ^= Quests.GetHashCode();
          if (ads_ != null) hash ^= Ads.GetHashCode();
          if (roulette_ != null) hash ^= Roulette.GetHashCode();
          if (battleResults_ != null) hash ^= BattleResults.GetHashCode();
          if (energy_ != null) hash ^= Energy.GetHashCode();
          if (dailyBonus_ != null) hash ^= DailyBonus.GetHashCode();
          if (offers_ != null) hash ^= Offers.GetHashCode();
          if (chests_ != null) hash ^= Chests.GetHashCode();
          if (tutorial_ != null) hash ^= Tutorial.GetHashCode();
          // The list always contributes, even when empty, unlike the scalar and section fields
          // above it, which are guarded by presence tests.
          hash ^= changedFields_.GetHashCode();
          if (invites_ != null) hash ^= Invites.GetHashCode();
          return hash;
        }

        /// <summary>
        /// Formats the record as JSON for logs and debugging. The output is not meant to be parsed
        /// back.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Writes each present field as a tag followed by its value, in ascending field-number
        /// order. Nested sections go through WriteMessage, which puts the section's byte length
        /// before its body.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
          if (Ver != 0) {
            // Tag 8 is field 1 with wire type 0, a varint: (1 << 3) | 0 = 8.
            output.WriteRawTag(8);
            output.WriteUInt32(Ver);
          }
          if (stats_ != null) {
            // Tags for the sections with field numbers 2 to 15 are (n << 3) | 2. Stats, field 2,
            // gives 18 and Offers, field 15, gives 122, and each fits in one byte because it is
            // below 128.
            output.WriteRawTag(18);
            output.WriteMessage(Stats);
          }
          if (inventory_ != null) {
            output.WriteRawTag(26);
            output.WriteMessage(Inventory);
          }
          if (invoices_ != null) {
            output.WriteRawTag(34);
            output.WriteMessage(Invoices);
          }
          if (tokens_ != null) {
            output.WriteRawTag(42);
            output.WriteMessage(Tokens);
          }
          if (achievements_ != null) {
            output.WriteRawTag(50);
            output.WriteMessage(Achievements);
          }
          if (mission_ != null) {
            output.WriteRawTag(58);
            output.WriteMessage(Mission);
          }
          if (rating_ != null) {
            output.WriteRawTag(66);
            output.WriteMessage(Rating);
          }
          if (quests_ != null) {
            output.WriteRawTag(74);
            output.WriteMessage(Quests);
          }
          if (ads_ != null) {
            output.WriteRawTag(82);
            output.WriteMessage(Ads);
          }
          if (roulette_ != null) {
            output.WriteRawTag(90);
            output.WriteMessage(Roulette);
          }
          if (battleResults_ != null) {
            output.WriteRawTag(98);
            output.WriteMessage(BattleResults);
          }
          if (energy_ != null) {
            output.WriteRawTag(106);
            output.WriteMessage(Energy);
          }
          if (dailyBonus_ != null) {
            output.WriteRawTag(114);
            output.WriteMessage(DailyBonus);
          }
          if (offers_ != null) {
            output.WriteRawTag(122);
            output.WriteMessage(Offers);
          }
          if (chests_ != null) {
            // Field 16 gives (16 << 3) | 2 = 130. That is above 127, so it takes two varint bytes:
            // 130 & 0x7F = 2 with the continuation bit set is 130, and 130 >> 7 = 1.
            output.WriteRawTag(130, 1);
            output.WriteMessage(Chests);
          }
          if (tutorial_ != null) {
            output.WriteRawTag(138, 1);
            output.WriteMessage(Tutorial);
          }
          // Writes nothing for an empty list. Otherwise, because the codec carries packed tag 146,
          // it writes one tag, the byte length of the block and then the varints back to back.
          changedFields_.WriteTo(output, _repeated_changedFields_codec);
          if (invites_ != null) {
            // Field 19 gives (19 << 3) | 2 = 154, written as the two bytes 154 and 1 by the same
            // rule as field 16.
            output.WriteRawTag(154, 1);
            output.WriteMessage(Invites);
          }
        }

        /// <summary>
        /// Follows WriteTo field by field. The leading 1 or 2 in each term is the tag's byte count,
        /// and ComputeMessageSize already includes the section's own length prefix.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
          int size = 0;
          if (Ver != 0) {
            // The version costs its tag byte plus its varint length. For example, Ver = 300 needs
            // two varint bytes, so the field adds 1 + 2 = 3.
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Ver);
          }
          if (stats_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Stats);
          }
          if (inventory_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Inventory);
          }
          if (invoices_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Invoices);
          }
          if (tokens_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Tokens);
          }
          if (achievements_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Achievements);
          }
          if (mission_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Mission);
          }
          if (rating_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Rating);
          }
          if (quests_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Quests);
          }
          if (ads_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Ads);
          }
          if (roulette_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Roulette);
          }
          if (battleResults_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(BattleResults);
          }
          if (energy_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Energy);
          }
          if (dailyBonus_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(DailyBonus);
          }
          if (offers_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Offers);
          }
          if (chests_ != null) {
            // Adds 2 for the tag of each field numbered 16 and above, matching the two-byte tags
            // that WriteTo writes.
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(Chests);
          }
          if (tutorial_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(Tutorial);
          }
          // Includes the tag and length prefix of the packed block, and adds 0 for an empty list,
          // just as WriteTo writes nothing for it.
          size += changedFields_.CalculateSize(_repeated_changedFields_codec);
          if (invites_ != null) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(Invites);
          }
          return size;
        }

        /// <summary>
        /// Merges another record into this one by protobuf merge rules: a nonzero version
        /// overwrites, each present section merges into the matching section here, and list entries
        /// are appended.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(PData other) {
          // Merging null is a no-op rather than an error.
          if (other == null) {
            return;
          }
          // A 0 version in other counts as unset, so merging can never reset Ver to 0. To clear
          // it, assign Ver directly.
          if (other.Ver != 0) {
            Ver = other.Ver;
          }
          if (other.stats_ != null) {
            // Creates an empty section first and merges into it, so this record never takes over
            // other's section object and later changes to other's section do not reach this one.
            if (stats_ == null) {
              stats_ = new global::PData.Stats();
            }
            Stats.MergeFrom(other.Stats);
          }
          if (other.inventory_ != null) {
            if (inventory_ == null) {
              inventory_ = new global::PData.Inventory();
            }
            Inventory.MergeFrom(other.Inventory);
          }
          if (other.invoices_ != null) {
            if (invoices_ == null) {
              invoices_ = new global::PData.Invoices();
            }
            Invoices.MergeFrom(other.Invoices);
          }
          if (other.tokens_ != null) {
            if (tokens_ == null) {
              tokens_ = new global::PData.Tokens();
            }
            Tokens.MergeFrom(other.Tokens);
          }
          if (other.achievements_ != null) {
            if (achievements_ == null) {
              achievements_ = new global::PData.Achievements();
            }
            Achievements.MergeFrom(other.Achievements);
          }
          if (other.mission_ != null) {
            if (mission_ == null) {
              mission_ = new global::PData.MissionProgress();
            }
            Mission.MergeFrom(other.Mission);
          }
          if (other.rating_ != null) {
            if (rating_ == null) {
              rating_ = new global::PData.Rating();
            }
            Rating.MergeFrom(other.Rating);
          }
          if (other.quests_ != null) {
            if (quests_ == null) {
              quests_ = new global::PData.Quests();
            }
            Quests.MergeFrom(other.Quests);
          }
          if (other.ads_ != null) {
            if (ads_ == null) {
              ads_ = new global::PData.Ads();
            }
            Ads.MergeFrom(other.Ads);
          }
          if (other.roulette_ != null) {
            if (roulette_ == null) {
              roulette_ = new global::PData.Roulette();
            }
            Roulette.MergeFrom(other.Roulette);
          }
          if (other.battleResults_ != null) {
            if (battleResults_ == null) {
              battleResults_ = new global::PData.BattleResults();
            }
            BattleResults.MergeFrom(other.BattleResults);
          }
          if (other.energy_ != null) {
            if (energy_ == null) {
              energy_ = new global::PData.Energy();
            }
            Energy.MergeFrom(other.Energy);
          }
          if (other.dailyBonus_ != null) {
            if (dailyBonus_ == null) {
              dailyBonus_ = new global::PData.DailyBonus();
            }
            DailyBonus.MergeFrom(other.DailyBonus);
          }
          if (other.offers_ != null) {
            if (offers_ == null) {
              offers_ = new global::PData.Offers();
            }
            Offers.MergeFrom(other.Offers);
          }
          if (other.chests_ != null) {
            if (chests_ == null) {
              chests_ = new global::PData.Chests();
            }
            Chests.MergeFrom(other.Chests);
          }
          if (other.tutorial_ != null) {
            if (tutorial_ == null) {
              tutorial_ = new global::PData.Tutorial();
            }
            Tutorial.MergeFrom(other.Tutorial);
          }
          // Appends every element and keeps duplicates: merging [1, 2] into [2] gives [2, 1, 2].
          changedFields_.Add(other.changedFields_);
          if (other.invites_ != null) {
            if (invites_ == null) {
              invites_ = new global::PData.Invites();
            }
            Invites.MergeFrom(other.Invites);
          }
        }

        /// <summary>
        /// Reads tags until ReadTag returns 0 at the end of the input. It dispatches on the whole
        /// tag, so both the field number and the wire type must match a case. Anything else is
        /// skipped, including a known field sent with another wire type: field 1 as
        /// length-delimited has tag 10 and falls to default.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                // Skipped fields are not stored anywhere in this record, so they are lost when the
                // record is written again.
                input.SkipLastField();
                break;
              case 8: {
                // Each occurrence of field 1 overwrites the one before, so the last value in the
                // stream wins.
                Ver = input.ReadUInt32();
                break;
              }
              case 18: {
                // A section that appears more than once, or that was already set before this call,
                // is merged into rather than replaced. Two Stats blocks in one stream therefore
                // combine into one section.
                if (stats_ == null) {
                  stats_ = new global::PData.Stats();
                }
                input.ReadMessage(stats_);
                break;
              }
              case 26: {
                if (inventory_ == null) {
                  inventory_ = new global::PData.Inventory();
                }
                input.ReadMessage(inventory_);
                break;
              }
              case 34: {
                if (invoices_ == null) {
                  invoices_ = new global::PData.Invoices();
                }
                input.ReadMessage(invoices_);
                break;
              }
              case 42: {
                if (tokens_ == null) {
                  tokens_ = new global::PData.Tokens();
                }
                input.ReadMessage(tokens_);
                break;
              }
              case 50: {
                if (achievements_ == null) {
                  achievements_ = new global::PData.Achievements();
                }
                input.ReadMessage(achievements_);
                break;
              }
              case 58: {
                if (mission_ == null) {
                  mission_ = new global::PData.MissionProgress();
                }
                input.ReadMessage(mission_);
                break;
              }
              case 66: {
                if (rating_ == null) {
                  rating_ = new global::PData.Rating();
                }
                input.ReadMessage(rating_);
                break;
              }
              case 74: {
                if (quests_ == null) {
                  quests_ = new global::PData.Quests();
                }
                input.ReadMessage(quests_);
                break;
              }
              case 82: {
                if (ads_ == null) {
                  ads_ = new global::PData.Ads();
                }
                input.ReadMessage(ads_);
                break;
              }
              case 90: {
                if (roulette_ == null) {
                  roulette_ = new global::PData.Roulette();
                }
                input.ReadMessage(roulette_);
                break;
              }
              case 98: {
                if (battleResults_ == null) {
                  battleResults_ = new global::PData.BattleResults();
                }
                input.ReadMessage(battleResults_);
                break;
              }
              case 106: {
                if (energy_ == null) {
                  energy_ = new global::PData.Energy();
                }
                input.ReadMessage(energy_);
                break;
              }
              case 114: {
                if (dailyBonus_ == null) {
                  dailyBonus_ = new global::PData.DailyBonus();
                }
                input.ReadMessage(dailyBonus_);
                break;
              }
              case 122: {
                if (offers_ == null) {
                  offers_ = new global::PData.Offers();
                }
                input.ReadMessage(offers_);
                break;
              }
              // ReadTag decodes the two bytes 130 and 1 back into the single value 130, so the
              // case label is the tag number and not its first byte.
              case 130: {
                if (chests_ == null) {
                  chests_ = new global::PData.Chests();
                }
                input.ReadMessage(chests_);
                break;
              }
              case 138: {
                if (tutorial_ == null) {
                  tutorial_ = new global::PData.Tutorial();
                }
                input.ReadMessage(tutorial_);
                break;
              }
              // Accepts both encodings of field 18: 146 for a packed block and 144, which is (18
              // << 3) | 0, for one unpacked varint per tag. AddEntriesFrom reads either form and
              // appends to the existing list.
              case 146:
              case 144: {
                changedFields_.AddEntriesFrom(input, _repeated_changedFields_codec);
                break;
              }
              case 154: {
                if (invites_ == null) {
                  invites_ = new global::PData.Invites();
                }
                input.ReadMessage(invites_);
                break;
              }
            }
          }
        }

      }

    #endregion
}
#endregion Designer generated code
