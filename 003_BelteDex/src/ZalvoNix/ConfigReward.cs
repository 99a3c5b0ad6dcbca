/*
 * Three protobuf message classes for reward configuration. Reward bundles a RewardGroupTypeID,
 * optional Gold, Silver and Ads sub-messages, and six repeated lists: Tokens, Eqs, Consumables,
 * Units, Chests and Skills. RewardList wraps a list of Reward, and Price holds two uint amounts
 * and a Token list. Each class works the same way: its static Parser creates an empty instance and
 * fills it through MergeFrom(CodedInputStream). WriteTo emits the fields in field-number order,
 * and CalculateSize predicts the exact byte count WriteTo will produce, so an enclosing message
 * can write a length prefix first. Descriptors are looked up by position in
 * ConfigRewardReflection's descriptor rather than built here.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace ZalvoNix {

    /// <summary>
    /// Holds one reward entry. Null sub-messages mean absent, and zero RewardGroupTypeID means
    /// unset. Repeated lists are never null and are edited in place. Field numbers 1 to 10 all give
    /// wire tags below 128, so each tag fits in one byte, which is why every size computation below
    /// adds exactly 1 per tag.
    /// </summary>
    public sealed class Reward : pb::IMessage<Reward> {
        /// <summary>
        /// The factory returns a fresh empty Reward, and parsing then fills it through
        /// MergeFrom(CodedInputStream), so every parsed instance starts from default values.
        /// </summary>
        private static readonly pb::MessageParser<Reward> _parser = new pb::MessageParser<Reward>(() => new Reward());
        /// <summary>
        /// DebuggerNonUserCode makes debuggers step over this member, like every other member
        /// marked with it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<Reward> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pbr::MessageDescriptor Descriptor {
            // Index 9 is this message's position in ConfigRewardReflection's message list. If that
            // list were reordered without updating the index, Reward would report another
            // message's schema.
            get { return global::ZalvoNix.ConfigRewardReflection.Descriptor.MessageTypes[9]; }
        }

        /// <summary>
        /// The explicit interface member forwards to the static descriptor, so code holding only an
        /// IMessage sees the same schema.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Reward() {
        }

        /// <summary>
        /// Builds an independent copy. The scalar is copied by value, each non-null sub-message is
        /// cloned, and each repeated list is replaced by its Clone, so adding to the copy's lists
        /// or editing its sub-messages leaves other untouched.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Reward(Reward other) : this() {
            rewardGroupTypeID_ = other.rewardGroupTypeID_;
            // Checking the backing field keeps an absent Gold absent in the copy. Creating an
            // empty Gold instead would make the copy write an extra 2 bytes (tag plus zero length)
            // and compare unequal to other.
            Gold = other.gold_ != null ? other.Gold.Clone() : null;
            Silver = other.silver_ != null ? other.Silver.Clone() : null;
            // The readonly list can be reassigned here only because this is a constructor; the
            // empty list from the field initializer is discarded.
            tokens_ = other.tokens_.Clone();
            eqs_ = other.eqs_.Clone();
            consumables_ = other.consumables_.Clone();
            units_ = other.units_.Clone();
            chests_ = other.chests_.Clone();
            skills_ = other.skills_.Clone();
            Ads = other.ads_ != null ? other.Ads.Clone() : null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Reward Clone() {
            // Goes through the copy constructor, so Clone has the same depth: the sub-messages and
            // the lists are copied, not shared.
            return new Reward(this);
        }

        /// <summary>Field number for the "RewardGroupTypeID" field.</summary>
        public const int RewardGroupTypeIDFieldNumber = 1;
        /// <summary>
        /// Zero doubles as unset. WriteTo and CalculateSize skip it, and MergeFrom never copies a
        /// zero over an existing value, so 0 and a missing value can't be told apart after a round
        /// trip.
        /// </summary>
        private uint rewardGroupTypeID_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public uint RewardGroupTypeID {
            get { return rewardGroupTypeID_; }
            set {
                rewardGroupTypeID_ = value;
            }
        }

        /// <summary>Field number for the "Gold" field.</summary>
        public const int GoldFieldNumber = 2;
        /// <summary>
        /// The setter stores the reference it is given, so the assigned Gold is shared with the
        /// caller, and assigning null removes the field from the output.
        /// </summary>
        private global::ZalvoNix.Gold gold_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::ZalvoNix.Gold Gold {
            get { return gold_; }
            set {
                gold_ = value;
            }
        }

        /// <summary>Field number for the "Silver" field.</summary>
        public const int SilverFieldNumber = 3;
        private global::ZalvoNix.Silver silver_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::ZalvoNix.Silver Silver {
            get { return silver_; }
            set {
                silver_ = value;
            }
        }

        /// <summary>Field number for the "Tokens" field.</summary>
        public const int TokensFieldNumber = 4;
        /// <summary>
        /// Tag 34 is (4 &lt;&lt; 3) | 2, meaning field 4 as length-delimited. The static codec is
        /// shared by all instances for writing, sizing and reading Tokens, so its tag must agree
        /// with case 34 in MergeFrom(CodedInputStream).
        /// </summary>
        private static readonly pb::FieldCodec<global::ZalvoNix.Token> _repeated_tokens_codec
            = pb::FieldCodec.ForMessage(34, global::ZalvoNix.Token.Parser);
        /// <summary>
        /// Read-only with only a getter, so callers change Tokens through the returned list. The
        /// list is never null, which is why no null checks appear for repeated fields below.
        /// </summary>
        private readonly pbc::RepeatedField<global::ZalvoNix.Token> tokens_ = new pbc::RepeatedField<global::ZalvoNix.Token>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<global::ZalvoNix.Token> Tokens {
            get { return tokens_; }
        }

        /// <summary>Field number for the "Eqs" field.</summary>
        public const int EqsFieldNumber = 5;
        /// <summary>
        /// Tag 42 is (5 &lt;&lt; 3) | 2, meaning field 5 as length-delimited, matching case 42 when
        /// parsing.
        /// </summary>
        private static readonly pb::FieldCodec<global::ZalvoNix.Eqs> _repeated_eqs_codec
            = pb::FieldCodec.ForMessage(42, global::ZalvoNix.Eqs.Parser);
        private readonly pbc::RepeatedField<global::ZalvoNix.Eqs> eqs_ = new pbc::RepeatedField<global::ZalvoNix.Eqs>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<global::ZalvoNix.Eqs> Eqs {
            get { return eqs_; }
        }

        /// <summary>Field number for the "Consumables" field.</summary>
        public const int ConsumablesFieldNumber = 6;
        /// <summary>
        /// Tag 50 is (6 &lt;&lt; 3) | 2, meaning field 6, matching case 50 when parsing.
        /// </summary>
        private static readonly pb::FieldCodec<global::ZalvoNix.Consumable> _repeated_consumables_codec
            = pb::FieldCodec.ForMessage(50, global::ZalvoNix.Consumable.Parser);
        private readonly pbc::RepeatedField<global::ZalvoNix.Consumable> consumables_ = new pbc::RepeatedField<global::ZalvoNix.Consumable>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<global::ZalvoNix.Consumable> Consumables {
            get { return consumables_; }
        }

        /// <summary>Field number for the "Units" field.</summary>
        public const int UnitsFieldNumber = 7;
        /// <summary>
        /// Tag 58 is (7 &lt;&lt; 3) | 2, meaning field 7, matching case 58 when parsing.
        /// </summary>
        private static readonly pb::FieldCodec<global::ZalvoNix.Unit> _repeated_units_codec
            = pb::FieldCodec.ForMessage(58, global::ZalvoNix.Unit.Parser);
        private readonly pbc::RepeatedField<global::ZalvoNix.Unit> units_ = new pbc::RepeatedField<global::ZalvoNix.Unit>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<global::ZalvoNix.Unit> Units {
            get { return units_; }
        }

        /// <summary>Field number for the "Chests" field.</summary>
        public const int ChestsFieldNumber = 8;
        /// <summary>
        /// Tag 66 is (8 &lt;&lt; 3) | 2, meaning field 8, matching case 66 when parsing.
        /// </summary>
        private static readonly pb::FieldCodec<global::ZalvoNix.Chest> _repeated_chests_codec
            = pb::FieldCodec.ForMessage(66, global::ZalvoNix.Chest.Parser);
        private readonly pbc::RepeatedField<global::ZalvoNix.Chest> chests_ = new pbc::RepeatedField<global::ZalvoNix.Chest>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<global::ZalvoNix.Chest> Chests {
            get { return chests_; }
        }

        /// <summary>Field number for the "Skills" field.</summary>
        public const int SkillsFieldNumber = 9;
        /// <summary>
        /// Tag 74 is (9 &lt;&lt; 3) | 2, meaning field 9, matching case 74 when parsing.
        /// </summary>
        private static readonly pb::FieldCodec<global::ZalvoNix.Skill> _repeated_skills_codec
            = pb::FieldCodec.ForMessage(74, global::ZalvoNix.Skill.Parser);
        private readonly pbc::RepeatedField<global::ZalvoNix.Skill> skills_ = new pbc::RepeatedField<global::ZalvoNix.Skill>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<global::ZalvoNix.Skill> Skills {
            get { return skills_; }
        }

        /// <summary>Field number for the "Ads" field.</summary>
        public const int AdsFieldNumber = 10;
        /// <summary>
        /// Ads is field 10 and is written with tag 82, which is (10 &lt;&lt; 3) | 2. Like Gold and
        /// Silver, null means absent and the setter shares the assigned instance.
        /// </summary>
        private global::ZalvoNix.Ads ads_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::ZalvoNix.Ads Ads {
            get { return ads_; }
            set {
                ads_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
            // The as cast yields null for any object that isn't a Reward, and the typed overload
            // returns false for null.
            return Equals(other as Reward);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(Reward other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Compares fields in field order and stops at the first difference. object.Equals
            // treats two null sub-messages as equal and one null as unequal. RepeatedField.Equals
            // compares element by element in order, so lists [A, B] and [B, A] differ.
            if (RewardGroupTypeID != other.RewardGroupTypeID) return false;
            if (!object.Equals(Gold, other.Gold)) return false;
            if (!object.Equals(Silver, other.Silver)) return false;
            if(!tokens_.Equals(other.tokens_)) return false;
            if(!eqs_.Equals(other.eqs_)) return false;
            if(!consumables_.Equals(other.consumables_)) return false;
            if(!units_.Equals(other.units_)) return false;
            if(!chests_.Equals(other.chests_)) return false;
            if(!skills_.Equals(other.skills_)) return false;
            if (!object.Equals(Ads, other.Ads)) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
            // Starts at 1 and XORs in each field's hash. Unset scalars and null sub-messages are
            // skipped, while repeated lists always contribute, even when empty. Every field
            // compared in Equals is mixed in, so two equal Rewards hash alike.
            int hash = 1;
            if (RewardGroupTypeID != 0) hash ^= RewardGroupTypeID.GetHashCode();
            if (gold_ != null) hash ^= Gold.GetHashCode();
            if (silver_ != null) hash ^= Silver.GetHashCode();
            hash ^= tokens_.GetHashCode();
            hash ^= eqs_.GetHashCode();
            hash ^= consumables_.GetHashCode();
            hash ^= units_.GetHashCode();
            hash ^= chests_.GetHashCode();
            hash ^= skills_.GetHashCode();
            if (ads_ != null) hash ^= Ads.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
            // Renders the message as JSON text through the library's diagnostic formatter, for
            // logs and debugging rather than as a wire format.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
            // Each present field is written as a raw tag byte followed by its value. Tag 8 is (1
            // << 3) | 0, meaning field 1 as a varint. Tags 18, 26 and 82 are fields 2, 3 and 10
            // with wire type 2, and WriteMessage prefixes each sub-message with its length.
            if (RewardGroupTypeID != 0) {
                output.WriteRawTag(8);
                output.WriteUInt32(RewardGroupTypeID);
            }
            if (gold_ != null) {
                output.WriteRawTag(18);
                output.WriteMessage(Gold);
            }
            if (silver_ != null) {
                output.WriteRawTag(26);
                output.WriteMessage(Silver);
            }
            // Each list writes one tag and one length-prefixed element per entry through its
            // codec, and an empty list writes nothing.
            tokens_.WriteTo(output, _repeated_tokens_codec);
            eqs_.WriteTo(output, _repeated_eqs_codec);
            consumables_.WriteTo(output, _repeated_consumables_codec);
            units_.WriteTo(output, _repeated_units_codec);
            chests_.WriteTo(output, _repeated_chests_codec);
            skills_.WriteTo(output, _repeated_skills_codec);
            if (ads_ != null) {
                output.WriteRawTag(82);
                output.WriteMessage(Ads);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
            // Must match WriteTo byte for byte, because an enclosing message writes the length
            // prefix from this value before calling WriteTo. For example, RewardGroupTypeID 300
            // needs a 2-byte varint, so it adds 1 + 2 = 3; a value below 128 would add 2.
            int size = 0;
            if (RewardGroupTypeID != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RewardGroupTypeID);
            }
            if (gold_ != null) {
                // ComputeMessageSize counts the sub-message's length prefix too, so a non-null but
                // empty Gold still costs 1 + 1 = 2 bytes.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Gold);
            }
            if (silver_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Silver);
            }
            size += tokens_.CalculateSize(_repeated_tokens_codec);
            size += eqs_.CalculateSize(_repeated_eqs_codec);
            size += consumables_.CalculateSize(_repeated_consumables_codec);
            size += units_.CalculateSize(_repeated_units_codec);
            size += chests_.CalculateSize(_repeated_chests_codec);
            size += skills_.CalculateSize(_repeated_skills_codec);
            if (ads_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Ads);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(Reward other) {
            if (other == null) {
                return;
            }
            // A zero in other can't clear a value here, so merging RewardGroupTypeID 0 into 7
            // leaves 7.
            if (other.RewardGroupTypeID != 0) {
                RewardGroupTypeID = other.RewardGroupTypeID;
            }
            if (other.gold_ != null) {
                // An absent Gold is first replaced by an empty one so the recursive merge has a
                // target. A present Gold keeps its own fields except those that other's Gold sets.
                if (gold_ == null) {
                    gold_ = new global::ZalvoNix.Gold();
                }
                Gold.MergeFrom(other.Gold);
            }
            if (other.silver_ != null) {
                if (silver_ == null) {
                    silver_ = new global::ZalvoNix.Silver();
                }
                Silver.MergeFrom(other.Silver);
            }
            // Appends other's entries after the existing ones and keeps duplicates, so Tokens [A]
            // merged with [B] becomes [A, B].
            tokens_.Add(other.tokens_);
            eqs_.Add(other.eqs_);
            consumables_.Add(other.consumables_);
            units_.Add(other.units_);
            chests_.Add(other.chests_);
            skills_.Add(other.skills_);
            if (other.ads_ != null) {
                if (ads_ == null) {
                    ads_ = new global::ZalvoNix.Ads();
                }
                Ads.MergeFrom(other.Ads);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    // Any tag not listed is skipped and dropped, including a known field number
                    // with another wire type, such as field 1 arriving as tag 10, so such data is
                    // not kept for a later WriteTo.
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        RewardGroupTypeID = input.ReadUInt32();
                        break;
                    }
                    case 18: {
                        // ReadMessage fills the existing instance rather than replacing it, so two
                        // Gold occurrences in the stream merge into one.
                        if (gold_ == null) {
                            gold_ = new global::ZalvoNix.Gold();
                        }
                        input.ReadMessage(gold_);
                        break;
                    }
                    case 26: {
                        if (silver_ == null) {
                            silver_ = new global::ZalvoNix.Silver();
                        }
                        input.ReadMessage(silver_);
                        break;
                    }
                    // AddEntriesFrom reads one length-delimited Token for this tag and appends it,
                    // so entries accumulate across repeated occurrences.
                    case 34: {
                        tokens_.AddEntriesFrom(input, _repeated_tokens_codec);
                        break;
                    }
                    case 42: {
                        eqs_.AddEntriesFrom(input, _repeated_eqs_codec);
                        break;
                    }
                    case 50: {
                        consumables_.AddEntriesFrom(input, _repeated_consumables_codec);
                        break;
                    }
                    case 58: {
                        units_.AddEntriesFrom(input, _repeated_units_codec);
                        break;
                    }
                    case 66: {
                        chests_.AddEntriesFrom(input, _repeated_chests_codec);
                        break;
                    }
                    case 74: {
                        skills_.AddEntriesFrom(input, _repeated_skills_codec);
                        break;
                    }
                    case 82: {
                        if (ads_ == null) {
                            ads_ = new global::ZalvoNix.Ads();
                        }
                        input.ReadMessage(ads_);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Wraps a set of Reward entries under field 1, which is its only field, so a whole set can be
    /// parsed or written as one message.
    /// </summary>
    public sealed class RewardList : pb::IMessage<RewardList> {
        private static readonly pb::MessageParser<RewardList> _parser = new pb::MessageParser<RewardList>(() => new RewardList());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<RewardList> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pbr::MessageDescriptor Descriptor {
            // Index 10 is this message's position in ConfigRewardReflection's message list.
            get { return global::ZalvoNix.ConfigRewardReflection.Descriptor.MessageTypes[10]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public RewardList() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public RewardList(RewardList other) : this() {
            // Replaces the initializer's empty list with a Clone of other's, so the two
            // RewardLists don't share a list.
            rewards_ = other.rewards_.Clone();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public RewardList Clone() {
            return new RewardList(this);
        }

        /// <summary>Field number for the "Rewards" field.</summary>
        public const int RewardsFieldNumber = 1;
        /// <summary>
        /// Tag 10 is (1 &lt;&lt; 3) | 2, meaning field 1 as length-delimited. Each Reward element
        /// is written and sized through Reward's own WriteTo and CalculateSize.
        /// </summary>
        private static readonly pb::FieldCodec<global::ZalvoNix.Reward> _repeated_rewards_codec
            = pb::FieldCodec.ForMessage(10, global::ZalvoNix.Reward.Parser);
        /// <summary>
        /// Never null and edited in place through Rewards. The order is kept through parsing,
        /// writing, cloning and merging.
        /// </summary>
        private readonly pbc::RepeatedField<global::ZalvoNix.Reward> rewards_ = new pbc::RepeatedField<global::ZalvoNix.Reward>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<global::ZalvoNix.Reward> Rewards {
            get { return rewards_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
            return Equals(other as RewardList);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(RewardList other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if(!rewards_.Equals(other.rewards_)) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
            // An empty list still contributes its hash, so the result doesn't depend on whether
            // any field was set.
            int hash = 1;
            hash ^= rewards_.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
            // An empty list writes nothing, so an empty RewardList serializes to zero bytes and
            // CalculateSize returns 0 for it.
            rewards_.WriteTo(output, _repeated_rewards_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
            int size = 0;
            size += rewards_.CalculateSize(_repeated_rewards_codec);
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(RewardList other) {
            if (other == null) {
                return;
            }
            // Appends rather than replaces: merging a list of 2 Rewards into a list of 3 gives 5,
            // with duplicates kept.
            rewards_.Add(other.rewards_);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        rewards_.AddEntriesFrom(input, _repeated_rewards_codec);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Holds a cost. Unlike Reward, where Gold and Silver are sub-messages, here they are plain
    /// uint fields on varint tags, so zero means unset and no null handling applies.
    /// </summary>
    public sealed class Price : pb::IMessage<Price> {
        private static readonly pb::MessageParser<Price> _parser = new pb::MessageParser<Price>(() => new Price());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<Price> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pbr::MessageDescriptor Descriptor {
            // Index 11 is this message's position in ConfigRewardReflection's message list.
            get { return global::ZalvoNix.ConfigRewardReflection.Descriptor.MessageTypes[11]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Price() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Price(Price other) : this() {
            // The uint fields copy by value, so only the Token list needs cloning for the copy to
            // be independent.
            gold_ = other.gold_;
            silver_ = other.silver_;
            tokens_ = other.tokens_.Clone();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Price Clone() {
            return new Price(this);
        }

        /// <summary>Field number for the "Gold" field.</summary>
        public const int GoldFieldNumber = 1;
        /// <summary>
        /// Zero is the unset state, so WriteTo omits it and MergeFrom won't copy it over a nonzero
        /// amount.
        /// </summary>
        private uint gold_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public uint Gold {
            get { return gold_; }
            set {
                gold_ = value;
            }
        }

        /// <summary>Field number for the "Silver" field.</summary>
        public const int SilverFieldNumber = 2;
        /// <summary>
        /// Same zero-as-unset rule as Gold, but on field 2.
        /// </summary>
        private uint silver_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public uint Silver {
            get { return silver_; }
            set {
                silver_ = value;
            }
        }

        /// <summary>Field number for the "Tokens" field.</summary>
        public const int TokensFieldNumber = 3;
        /// <summary>
        /// Tag 26 is (3 &lt;&lt; 3) | 2, meaning field 3. Reward's Silver also uses tag 26, but
        /// tags only have meaning inside their own message, so the two don't collide.
        /// </summary>
        private static readonly pb::FieldCodec<global::ZalvoNix.Token> _repeated_tokens_codec
            = pb::FieldCodec.ForMessage(26, global::ZalvoNix.Token.Parser);
        private readonly pbc::RepeatedField<global::ZalvoNix.Token> tokens_ = new pbc::RepeatedField<global::ZalvoNix.Token>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<global::ZalvoNix.Token> Tokens {
            get { return tokens_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
            return Equals(other as Price);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(Price other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Amounts compare by value, and the Token lists compare element by element in order.
            if (Gold != other.Gold) return false;
            if (Silver != other.Silver) return false;
            if(!tokens_.Equals(other.tokens_)) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
            int hash = 1;
            // Zero amounts are skipped, and the Token list always contributes, matching the fields
            // Equals compares.
            if (Gold != 0) hash ^= Gold.GetHashCode();
            if (Silver != 0) hash ^= Silver.GetHashCode();
            hash ^= tokens_.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
            // Tag 8 is field 1 as a varint, and tag 16 is (2 << 3) | 0, meaning field 2 as a
            // varint. A Price with both amounts at zero and no tokens writes nothing.
            if (Gold != 0) {
                output.WriteRawTag(8);
                output.WriteUInt32(Gold);
            }
            if (Silver != 0) {
                output.WriteRawTag(16);
                output.WriteUInt32(Silver);
            }
            tokens_.WriteTo(output, _repeated_tokens_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
            // For example, Gold 50, Silver 0 and no tokens gives 1 + 1 = 2 bytes: Silver is
            // skipped and the empty list adds 0.
            int size = 0;
            if (Gold != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Gold);
            }
            if (Silver != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Silver);
            }
            size += tokens_.CalculateSize(_repeated_tokens_codec);
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(Price other) {
            if (other == null) {
                return;
            }
            // Nonzero amounts in other overwrite, so merging Gold 0 into Gold 40 keeps 40.
            if (other.Gold != 0) {
                Gold = other.Gold;
            }
            if (other.Silver != 0) {
                Silver = other.Silver;
            }
            // Appends other's tokens after the existing ones, keeping duplicates.
            tokens_.Add(other.tokens_);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        Gold = input.ReadUInt32();
                        break;
                    }
                    case 16: {
                        Silver = input.ReadUInt32();
                        break;
                    }
                    case 26: {
                        tokens_.AddEntriesFrom(input, _repeated_tokens_codec);
                        break;
                    }
                }
            }
        }
    }

}
