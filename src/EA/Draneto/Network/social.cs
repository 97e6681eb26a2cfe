/*
 * Defines protobuf-net wire contracts that also act as bindable view models, so one object can be
 * edited and then serialized. Every property setter follows one pattern: compare with the current
 * value, return early if equal, otherwise store, set IsChanged and raise OnPropertyChanged.
 * Optional scalar fields keep a nullable backing field paired with ShouldSerializeX and ResetX, so
 * protobuf-net writes them only when set. SocialControlMessage is the largest contract, with
 * header scalars plus many nested message fields; SocialControlQueueBroadcastMessage embeds one,
 * and each type keeps unknown wire fields through IExtensible.
 */
using ProtoBuf;
using System;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    /// <summary>
    /// Envelope contract with a required opcode, an optional subop, transactionId and result, and
    /// one property per nested message type, each under its own tag. Nothing here enforces which
    /// nested fields are filled together. Each nested field is independent and null until assigned,
    /// and null ones are not written.
    /// </summary>
    [ProtoContract()]
    public class SocialControlMessage : ViewModelBase, IExtensible
    {
        private SocialOpTypes _opcode;
        /// <summary>
        /// IsRequired makes protobuf-net write opcode on every serialization, even when it holds
        /// the enum's zero value. The backing field is not nullable, so opcode has no
        /// ShouldSerialize or Reset pair.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public SocialOpTypes opcode
        {
            get { return this._opcode; }
            set
            {
                // Without this check, assigning the current value would still mark the object
                // changed and notify listeners.
                if (_opcode == value) return;
                this._opcode = value;
                // These setters only ever set IsChanged to true; nothing in this file clears it.
                IsChanged = true;
                OnPropertyChanged(nameof(opcode));
            }
        }

        /// <summary>
        /// Null means the field was never set or was reset. That state, not the value, decides
        /// whether tag 2 is written.
        /// </summary>
        private SocialOpTypes? __pbn__subop;
        [ProtoMember(2), global::System.ComponentModel.DefaultValue(SocialOpTypes.SOP_PUBLIC_MIN)]
        public SocialOpTypes subop
        {
            // An unset subop reads as default(SocialOpTypes), so the getter cannot tell unset from
            // an explicit zero; ShouldSerializesubop is the way to check presence.
            get { return __pbn__subop ?? default(SocialOpTypes); }
            set
            {
                // The comparison goes through the getter, not the backing field. Trace: while
                // subop is unset, assigning default(SocialOpTypes) matches the getter's default
                // and returns early, so the field stays null, ShouldSerializesubop stays false and
                // nothing is raised. Assigning any other value stores it and marks the change.
                if (subop == value) return;

                __pbn__subop = value;
                IsChanged = true;
                OnPropertyChanged(nameof(subop));
            }
        }
        /// <summary>
        /// protobuf-net looks for a public bool ShouldSerialize&lt;Member&gt; method by naming
        /// convention before writing a member; returning false here leaves tag 2 out of the output
        /// entirely.
        /// </summary>
        public bool ShouldSerializesubop() => __pbn__subop != null;
        /// <summary>
        /// Reset returns the value to unset by writing the field directly, bypassing the setter, so
        /// it neither sets IsChanged nor raises OnPropertyChanged.
        /// </summary>
        public void Resetsubop() => __pbn__subop = null;

        private ulong? __pbn__transactionId;
        [ProtoMember(3)]
        public ulong transactionId
        {
            get { return __pbn__transactionId ?? default(ulong); }
            set
            {
                // This uses the same getter-based check as subop. On a fresh message,
                // transactionId = 0 leaves the field null and unwritten. transactionId = 7 stores
                // 7, writes tag 3 and raises a change, and a later transactionId = 7 is then a
                // no-op.
                if (transactionId == value) return;

                __pbn__transactionId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(transactionId));
            }
        }
        public bool ShouldSerializetransactionId() => __pbn__transactionId != null;
        public void ResettransactionId() => __pbn__transactionId = null;

        private uint? __pbn__result;
        /// <summary>
        /// Tag 100 is this field's wire identity. Peers decode by tag, not by declaration order, so
        /// changing this or any other ProtoMember number breaks compatibility with data already
        /// encoded.
        /// </summary>
        [ProtoMember(100)]
        public uint result
        {
            get { return __pbn__result ?? default(uint); }
            set
            {
                if (result == value) return;

                __pbn__result = value;
                IsChanged = true;
                OnPropertyChanged(nameof(result));
            }
        }
        public bool ShouldSerializeresult() => __pbn__result != null;
        public void Resetresult() => __pbn__result = null;

        private SocialGetWallCommentsMessage _getwallcommentsmsg;
        /// <summary>
        /// Nested messages are encoded as length-delimited sub-messages under their tag. A null
        /// reference is simply not written, so no ShouldSerialize pair is needed.
        /// </summary>
        [ProtoMember(4)]
        public SocialGetWallCommentsMessage getwallcommentsmsg
        {
            get { return this._getwallcommentsmsg; }
            set
            {
                // object.Equals treats two nulls or the same instance as equal. For different
                // instances it defers to the nested type's Equals, so reassigning an equivalent
                // but distinct object may still count as a change.
                if (object.Equals(_getwallcommentsmsg, value)) return;
                this._getwallcommentsmsg = value;
                IsChanged = true;
                OnPropertyChanged(nameof(getwallcommentsmsg));
            }
        }

        private SocialPostWallCommentMessage _postwallcommentmsg;
        [ProtoMember(5)]
        public SocialPostWallCommentMessage postwallcommentmsg
        {
            get { return this._postwallcommentmsg; }
            set
            {
                if (object.Equals(_postwallcommentmsg, value)) return;
                this._postwallcommentmsg = value;
                IsChanged = true;
                OnPropertyChanged(nameof(postwallcommentmsg));
            }
        }

        private SocialDeleteWallCommentMessage _deletewallcommentmsg;
        [ProtoMember(6)]
        public SocialDeleteWallCommentMessage deletewallcommentmsg
        {
            get { return this._deletewallcommentmsg; }
            set
            {
                if (object.Equals(_deletewallcommentmsg, value)) return;
                this._deletewallcommentmsg = value;
                IsChanged = true;
                OnPropertyChanged(nameof(deletewallcommentmsg));
            }
        }

        private SocialFriendMsg _friendmsg;
        [ProtoMember(7)]
        public SocialFriendMsg friendmsg
        {
            get { return this._friendmsg; }
            set
            {
                if (object.Equals(_friendmsg, value)) return;
                this._friendmsg = value;
                IsChanged = true;
                OnPropertyChanged(nameof(friendmsg));
            }
        }

        private SocialGenericResponse _genericresponse;
        [ProtoMember(8)]
        public SocialGenericResponse genericresponse
        {
            get { return this._genericresponse; }
            set
            {
                if (object.Equals(_genericresponse, value)) return;
                this._genericresponse = value;
                IsChanged = true;
                OnPropertyChanged(nameof(genericresponse));
            }
        }

        private SocialPlayerInfoList _playerinfo;
        [ProtoMember(9)]
        public SocialPlayerInfoList playerinfo
        {
            get { return this._playerinfo; }
            set
            {
                if (object.Equals(_playerinfo, value)) return;
                this._playerinfo = value;
                IsChanged = true;
                OnPropertyChanged(nameof(playerinfo));
            }
        }

        private SocialFeedSubMessage _feedsubmsg;
        [ProtoMember(10)]
        public SocialFeedSubMessage feedsubmsg
        {
            get { return this._feedsubmsg; }
            set
            {
                if (object.Equals(_feedsubmsg, value)) return;
                this._feedsubmsg = value;
                IsChanged = true;
                OnPropertyChanged(nameof(feedsubmsg));
            }
        }

        private SocialSearchMsg _searchresultmsg;
        [ProtoMember(11)]
        public SocialSearchMsg searchresultmsg
        {
            get { return this._searchresultmsg; }
            set
            {
                if (object.Equals(_searchresultmsg, value)) return;
                this._searchresultmsg = value;
                IsChanged = true;
                OnPropertyChanged(nameof(searchresultmsg));
            }
        }

        private SocialInviteResponseMessage _inviteresponsemsg;
        [ProtoMember(12)]
        public SocialInviteResponseMessage inviteresponsemsg
        {
            get { return this._inviteresponsemsg; }
            set
            {
                if (object.Equals(_inviteresponsemsg, value)) return;
                this._inviteresponsemsg = value;
                IsChanged = true;
                OnPropertyChanged(nameof(inviteresponsemsg));
            }
        }

        /// <summary>
        /// As with the other nested members, setting this does not clear sibling nested members, so
        /// one message can carry several populated at once.
        /// </summary>
        private OriginErrorMessage _originerror;
        [ProtoMember(13)]
        public OriginErrorMessage originerror
        {
            get { return this._originerror; }
            set
            {
                if (object.Equals(_originerror, value)) return;
                this._originerror = value;
                IsChanged = true;
                OnPropertyChanged(nameof(originerror));
            }
        }

        private SocialCassandraTest _socialcassandratest;
        [ProtoMember(14)]
        public SocialCassandraTest socialcassandratest
        {
            get { return this._socialcassandratest; }
            set
            {
                if (object.Equals(_socialcassandratest, value)) return;
                this._socialcassandratest = value;
                IsChanged = true;
                OnPropertyChanged(nameof(socialcassandratest));
            }
        }

        private SocialFriendListRequestMessage _socialfriendlistrequestmsg;
        [ProtoMember(15)]
        public SocialFriendListRequestMessage socialfriendlistrequestmsg
        {
            get { return this._socialfriendlistrequestmsg; }
            set
            {
                if (object.Equals(_socialfriendlistrequestmsg, value)) return;
                this._socialfriendlistrequestmsg = value;
                IsChanged = true;
                OnPropertyChanged(nameof(socialfriendlistrequestmsg));
            }
        }

        private SocialRequestNucleusIdFromPersona _socialrequestnucleusidfrompersona;
        [ProtoMember(16)]
        public SocialRequestNucleusIdFromPersona socialrequestnucleusidfrompersona
        {
            get { return this._socialrequestnucleusidfrompersona; }
            set
            {
                if (object.Equals(_socialrequestnucleusidfrompersona, value)) return;
                this._socialrequestnucleusidfrompersona = value;
                IsChanged = true;
                OnPropertyChanged(nameof(socialrequestnucleusidfrompersona));
            }
        }

        private SocialNucleusIdFromPersonaResponse _socialnucleusidfrompersonaresponse;
        [ProtoMember(17)]
        public SocialNucleusIdFromPersonaResponse socialnucleusidfrompersonaresponse
        {
            get { return this._socialnucleusidfrompersonaresponse; }
            set
            {
                if (object.Equals(_socialnucleusidfrompersonaresponse, value)) return;
                this._socialnucleusidfrompersonaresponse = value;
                IsChanged = true;
                OnPropertyChanged(nameof(socialnucleusidfrompersonaresponse));
            }
        }

        private SocialExchangeMessage _socialexchangemessage;
        [ProtoMember(18)]
        public SocialExchangeMessage socialexchangemessage
        {
            get { return this._socialexchangemessage; }
            set
            {
                if (object.Equals(_socialexchangemessage, value)) return;
                this._socialexchangemessage = value;
                IsChanged = true;
                OnPropertyChanged(nameof(socialexchangemessage));
            }
        }

        private SocialRequestFeedWallMessage _socialrequestfeedwallmessage;
        [ProtoMember(19)]
        public SocialRequestFeedWallMessage socialrequestfeedwallmessage
        {
            get { return this._socialrequestfeedwallmessage; }
            set
            {
                if (object.Equals(_socialrequestfeedwallmessage, value)) return;
                this._socialrequestfeedwallmessage = value;
                IsChanged = true;
                OnPropertyChanged(nameof(socialrequestfeedwallmessage));
            }
        }

        /// <summary>
        /// Tags need not be contiguous. A new nested member must take a number that no existing
        /// member of this contract uses, including 100.
        /// </summary>
        private ExchangeStatTickerMessage _stat_tickers;
        [ProtoMember(21)]
        public ExchangeStatTickerMessage stat_tickers
        {
            get { return this._stat_tickers; }
            set
            {
                if (object.Equals(_stat_tickers, value)) return;
                this._stat_tickers = value;
                IsChanged = true;
                OnPropertyChanged(nameof(stat_tickers));
            }
        }

        private SocialCommentPetitionMessage _comment_petition_msg;
        [ProtoMember(22)]
        public SocialCommentPetitionMessage comment_petition_msg
        {
            get { return this._comment_petition_msg; }
            set
            {
                if (object.Equals(_comment_petition_msg, value)) return;
                this._comment_petition_msg = value;
                IsChanged = true;
                OnPropertyChanged(nameof(comment_petition_msg));
            }
        }

        private SocialFeedRemovalMessage _feedremovalmsg;
        [ProtoMember(23)]
        public SocialFeedRemovalMessage feedremovalmsg
        {
            get { return this._feedremovalmsg; }
            set
            {
                if (object.Equals(_feedremovalmsg, value)) return;
                this._feedremovalmsg = value;
                IsChanged = true;
                OnPropertyChanged(nameof(feedremovalmsg));
            }
        }

        private SocialBioPetitionMessage _bio_petition_msg;
        [ProtoMember(24)]
        public SocialBioPetitionMessage bio_petition_msg
        {
            get { return this._bio_petition_msg; }
            set
            {
                if (object.Equals(_bio_petition_msg, value)) return;
                this._bio_petition_msg = value;
                IsChanged = true;
                OnPropertyChanged(nameof(bio_petition_msg));
            }
        }

        private SocialFacebookEventMessage _fb_event_msg;
        [ProtoMember(25)]
        public SocialFacebookEventMessage fb_event_msg
        {
            get { return this._fb_event_msg; }
            set
            {
                if (object.Equals(_fb_event_msg, value)) return;
                this._fb_event_msg = value;
                IsChanged = true;
                OnPropertyChanged(nameof(fb_event_msg));
            }
        }

        private SocialRequestFollowersMessage _requestfollowers_msg;
        [ProtoMember(26)]
        public SocialRequestFollowersMessage requestfollowers_msg
        {
            get { return this._requestfollowers_msg; }
            set
            {
                if (object.Equals(_requestfollowers_msg, value)) return;
                this._requestfollowers_msg = value;
                IsChanged = true;
                OnPropertyChanged(nameof(requestfollowers_msg));
            }
        }

        private SocialResponseFollowersMessage _responsefollowers_msg;
        [ProtoMember(27)]
        public SocialResponseFollowersMessage responsefollowers_msg
        {
            get { return this._responsefollowers_msg; }
            set
            {
                if (object.Equals(_responsefollowers_msg, value)) return;
                this._responsefollowers_msg = value;
                IsChanged = true;
                OnPropertyChanged(nameof(responsefollowers_msg));
            }
        }

        private SocialRequestIgnoreListMessage _requestignorelist_msg;
        [ProtoMember(28)]
        public SocialRequestIgnoreListMessage requestignorelist_msg
        {
            get { return this._requestignorelist_msg; }
            set
            {
                if (object.Equals(_requestignorelist_msg, value)) return;
                this._requestignorelist_msg = value;
                IsChanged = true;
                OnPropertyChanged(nameof(requestignorelist_msg));
            }
        }

        private SocialGetPlayerInfoListMessage _response_player_info_list_msg;
        [ProtoMember(29)]
        public SocialGetPlayerInfoListMessage response_player_info_list_msg
        {
            get { return this._response_player_info_list_msg; }
            set
            {
                if (object.Equals(_response_player_info_list_msg, value)) return;
                this._response_player_info_list_msg = value;
                IsChanged = true;
                OnPropertyChanged(nameof(response_player_info_list_msg));
            }
        }

        private ServerPlayerIdentificationListMessage _player_identification_list_msg;
        [ProtoMember(30)]
        public ServerPlayerIdentificationListMessage player_identification_list_msg
        {
            get { return this._player_identification_list_msg; }
            set
            {
                if (object.Equals(_player_identification_list_msg, value)) return;
                this._player_identification_list_msg = value;
                IsChanged = true;
                OnPropertyChanged(nameof(player_identification_list_msg));
            }
        }

        private SocialCandidatesMessage _candidate_msg;
        [ProtoMember(31)]
        public SocialCandidatesMessage candidate_msg
        {
            get { return this._candidate_msg; }
            set
            {
                if (object.Equals(_candidate_msg, value)) return;
                this._candidate_msg = value;
                IsChanged = true;
                OnPropertyChanged(nameof(candidate_msg));
            }
        }

        private SocialEvaluationResultsMessage _evaluation_results_msg;
        [ProtoMember(32)]
        public SocialEvaluationResultsMessage evaluation_results_msg
        {
            get { return this._evaluation_results_msg; }
            set
            {
                if (object.Equals(_evaluation_results_msg, value)) return;
                this._evaluation_results_msg = value;
                IsChanged = true;
                OnPropertyChanged(nameof(evaluation_results_msg));
            }
        }

        private SocialCGUpdateMessage _cg_update_msg;
        [ProtoMember(33)]
        public SocialCGUpdateMessage cg_update_msg
        {
            get { return this._cg_update_msg; }
            set
            {
                if (object.Equals(_cg_update_msg, value)) return;
                this._cg_update_msg = value;
                IsChanged = true;
                OnPropertyChanged(nameof(cg_update_msg));
            }
        }

        private UGCShare _ugc_share_msg;
        [ProtoMember(34)]
        public UGCShare ugc_share_msg
        {
            get { return this._ugc_share_msg; }
            set
            {
                if (object.Equals(_ugc_share_msg, value)) return;
                this._ugc_share_msg = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ugc_share_msg));
            }
        }

        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare, so they survive
        /// a deserialize-then-serialize round trip. It stays null until protobuf-net first needs
        /// it.
        /// </summary>
        IExtension extensionObject;
        /// <summary>
        /// protobuf-net uses this explicit interface implementation. Extensible.GetExtensionObject
        /// creates the store only when createIfMissing is true; otherwise it returns whatever is
        /// already there, possibly null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs an optional numeric cache index with an optional raw byte key. Both follow the
    /// presence pattern, so a freshly created instance writes no fields.
    /// </summary>
    [ProtoContract()]
    public class SocialInvalidateMsg : ViewModelBase, IExtensible
    {
        private uint? __pbn__cache_index;
        [ProtoMember(1)]
        public uint cache_index
        {
            get { return __pbn__cache_index ?? default(uint); }
            set
            {
                // As elsewhere, assigning 0 to an unset cache_index is a no-op and leaves it
                // unwritten.
                if (cache_index == value) return;

                __pbn__cache_index = value;
                IsChanged = true;
                OnPropertyChanged(nameof(cache_index));
            }
        }
        public bool ShouldSerializecache_index() => __pbn__cache_index != null;
        public void Resetcache_index() => __pbn__cache_index = null;

        /// <summary>
        /// Arrays are already nullable, so the property stores the reference as given. Null means
        /// absent; an empty array is still a present field of zero length, because
        /// ShouldSerializekey only tests for null.
        /// </summary>
        private byte[] __pbn__key;
        [ProtoMember(2)]
        public byte[] key
        {
            get { return __pbn__key; }
            set
            {
                // Arrays do not override Equals, so this is reference equality. A new array with
                // identical bytes counts as a change, while editing the current array's elements
                // in place raises no notification at all.
                if (object.Equals(key, value)) return;
                __pbn__key = value;
                IsChanged = true;
                OnPropertyChanged(nameof(key));
            }
        }
        public bool ShouldSerializekey() => __pbn__key != null;
        public void Resetkey() => __pbn__key = null;

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps one SocialControlMessage together with a list of friend ids for a single serialized
    /// payload.
    /// </summary>
    [ProtoContract()]
    public class SocialControlQueueBroadcastMessage : ViewModelBase, IExtensible
    {
        /// <summary>
        /// The whole nested control message is encoded inside tag 1; null omits it.
        /// </summary>
        private SocialControlMessage _control;
        [ProtoMember(1)]
        public SocialControlMessage control
        {
            get { return this._control; }
            set
            {
                if (object.Equals(_control, value)) return;
                this._control = value;
                IsChanged = true;
                OnPropertyChanged(nameof(control));
            }
        }

        /// <summary>
        /// Repeated ulong field: each id is written as a varint under tag 3, and a null or empty
        /// array writes nothing. The setter only notices a change when a different array instance
        /// is assigned.
        /// </summary>
        private ulong[] _friendIds;
        [ProtoMember(3)]
        public ulong[] friendIds
        {
            get { return this._friendIds; }
            set
            {
                if (object.Equals(_friendIds, value)) return;
                this._friendIds = value;
                IsChanged = true;
                OnPropertyChanged(nameof(friendIds));
            }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries an optional numeric type and a list of ids. type uses the presence pattern, while
    /// sim_ids is omitted when the array is null or empty.
    /// </summary>
    [ProtoContract()]
    public class LifeEventMessage : ViewModelBase, IExtensible
    {
        private uint? __pbn__type;
        [ProtoMember(1)]
        public uint type
        {
            get { return __pbn__type ?? default(uint); }
            set
            {
                // On a fresh instance, setting type to 0 leaves it unset and unwritten, like the
                // other getter-compared scalars.
                if (type == value) return;

                __pbn__type = value;
                IsChanged = true;
                OnPropertyChanged(nameof(type));
            }
        }
        public bool ShouldSerializetype() => __pbn__type != null;
        public void Resettype() => __pbn__type = null;

        private ulong[] _sim_ids;
        /// <summary>
        /// FixedSize writes each ulong as 8 bytes (fixed64) instead of a varint. Example: id 1
        /// costs 8 bytes rather than 1, but an id of 2^63 costs 8 rather than 10. Readers must use
        /// the same format, so changing it breaks existing data.
        /// </summary>
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong[] sim_ids
        {
            get { return this._sim_ids; }
            set
            {
                // This is reference comparison again: replacing the array raises a change, but
                // mutating it in place does not.
                if (object.Equals(_sim_ids, value)) return;
                this._sim_ids = value;
                IsChanged = true;
                OnPropertyChanged(nameof(sim_ids));
            }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds three required strings. Each setter compares ordinally, so a difference in case alone
    /// counts as a change, and two nulls count as equal.
    /// </summary>
    [ProtoContract()]
    public class SocialFacebookEventMessage : ViewModelBase, IExtensible
    {
        private string _objectId;
        /// <summary>
        /// Unlike the optional scalars above, these strings have no ShouldSerialize or Reset pair;
        /// IsRequired marks each one to be written on every serialization.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public string objectId
        { get { return _objectId; } set { if(!string.Equals(_objectId, value, StringComparison.Ordinal)) { this._objectId = value; IsChanged = true; OnPropertyChanged(nameof(objectId)); } } }

        private string _accessToken;
        [ProtoMember(2, IsRequired = true)]
        public string accessToken
        { get { return _accessToken; } set { if(!string.Equals(_accessToken, value, StringComparison.Ordinal)) { this._accessToken = value; IsChanged = true; OnPropertyChanged(nameof(accessToken)); } } }

        private string _guid;
        [ProtoMember(3, IsRequired = true)]
        public string guid
        { get { return _guid; } set { if(!string.Equals(_guid, value, StringComparison.Ordinal)) { this._guid = value; IsChanged = true; OnPropertyChanged(nameof(guid)); } } }

        /// <summary>
        /// This is the same unknown-field store as in the other contracts, created lazily on first
        /// request.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
