/*
 * Defines one protobuf-net message for an exchange request or reply: a required opcode, an
 * optional result code and transaction id, and twenty-seven optional payload sub-messages tagged 3
 * to 29, each in its own field. Every property setter compares the incoming value with the current
 * one. Only when they differ does it store the value, set IsChanged and raise OnPropertyChanged
 * with the property name. The two value-typed optional fields keep nullable backing fields, so
 * protobuf-net can tell unset from default through their ShouldSerialize and Reset method pairs.
 * Fields the deserializer does not recognise are kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using DRASANEX.Draneto.Network;

namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class ExchangeControlMessage : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		/// <summary>
		/// Holds fields protobuf-net reads but does not recognise, so they can be written back out;
		/// it starts null and is created on demand through GetExtensionObject.
		/// </summary>
		private IExtension __pbn__extensionData;

		/// <summary>
		/// Plain backing field with no nullable wrapper, because opcode is a required tag and has
		/// no unset state to track.
		/// </summary>
		private ExchangeOpTypes _opcode;

		/// <summary>
		/// Null means never set or reset, which differs from having been set; the getter reports
		/// null as EXCHANGE_OP_RESULT_UNINITIALIZED.
		/// </summary>
		private ExchangeOpResult? __pbn__result;

		/// <summary>
		/// The payload fields from here through _ugcShareMsg are references; null means that
		/// sub-message is absent, and protobuf-net writes nothing for it.
		/// </summary>
		private ExchangeEnvelope _envelope;

		private ExchangeListResults _getlistmsg;

		private ExchangeWebserverUri _webserveruri;

		private ExchangeSearchRequest _searchrequestmsg;

		private ExchangeFetchByStatRequest _fetchbystatmsg;

		private ExchangeGetUpdatedStats _getupdatedstatsmsg;

		private ExchangeGetPrefixMatch _getprefixmatch;

		private ExchangeFetchKeywordRequest _fetchkeywordmsg;

		private ExchangeFetchRecentRequest _fetchrecentmsg;

		private ExchangeCombinedSearch _combinedsearchmsg;

		private ExchangeTestParameters _exchangetest;

		private ExchangeSocialMessage _exchangesocial;

		private ExchangeWWCEMessage _wwcemsg;

		private ExchangeWWCEResponse _wwceresponse;

		private ExchangeWWCEHideMessage _wwcehidemsg;

		private ExchangeFetchPlayerInfoMessage _fetchplayerinfomsg;

		private ExchangeFetchPlayerStatistics _fetchplayerstats;

		private ExchangeFetchSubcriptionStats _subscribersStats;

		private ExchangeHashtagTrendsMessage _hashtagtrends;

		private ExchangeModerateMessage _moderatemsg;

		private ExchangeStatTickerMessage _statTickers;

		private ExchangeGetSharedItemsByIdMessage _itemsRequest;

		private ExchangeItemListWebMessage _itemWeblist;

		private ExchangeWWCEKickMessage _wwcekickmsg;

		private ExchangeRecommendationEngineResult _recommendationEngineResult;

		private ServerPlayerIdentificationListMessage _playerIdentificationListMsg;

		private UGCShare _ugcShareMsg;

		/// <summary>
		/// Nullable for the same reason as __pbn__result: null marks tag 30 as unset, while the
		/// getter reports it as 0.
		/// </summary>
		private ulong? __pbn__transactionId;

		/// <summary>
		/// Explicit IExtensible implementation that protobuf-net calls to reach the extension
		/// store; with createIfMissing true, Extensible.GetExtensionObject allocates the store into
		/// the ref field.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// Tag 1 is marked required, so protobuf-net writes it even when it holds the enum's
		/// default value.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public ExchangeOpTypes opcode
		{
			get
			{
				return _opcode;
			}
			set
			{
				// The equality check stops repeated assignments of the same value from marking the
				// object changed or firing PropertyChanged. Every setter in the class stores
				// first, then sets IsChanged, then notifies, so listeners already see the new
				// value and the dirty flag.
				if (_opcode != value)
				{
					_opcode = value;
					IsChanged = true;
					OnPropertyChanged("opcode");
				}
			}
		}

		/// <summary>
		/// Optional tag 2; DefaultValue names the value protobuf-net assumes when the field is
		/// missing from the input.
		/// </summary>
		[ProtoMember(2)]
		[DefaultValue(ExchangeOpResult.EXCHANGE_OP_RESULT_UNINITIALIZED)]
		public ExchangeOpResult result
		{
			get
			{
				ExchangeOpResult? exchangeOpResult = __pbn__result;
				return exchangeOpResult ?? ExchangeOpResult.EXCHANGE_OP_RESULT_UNINITIALIZED;
			}
			set
			{
				// This compares against the getter, not the backing field. If the field is unset
				// and the caller assigns EXCHANGE_OP_RESULT_UNINITIALIZED, the values match and
				// nothing is stored. ShouldSerializeresult therefore stays false, and the field is
				// still left off the wire.
				if (result != value)
				{
					__pbn__result = value;
					IsChanged = true;
					OnPropertyChanged("result");
				}
			}
		}

		/// <summary>
		/// protobuf-net finds this method by name and writes tag 2 only while it returns true, that
		/// is, once an assignment has actually stored a value.
		/// </summary>
		public bool ShouldSerializeresult()
		{
			return __pbn__result.HasValue;
		}

		/// <summary>
		/// Returns the field to unset so the next serialization omits it; unlike the setter, it
		/// neither sets IsChanged nor raises OnPropertyChanged.
		/// </summary>
		public void Resetresult()
		{
			__pbn__result = null;
		}

		/// <summary>
		/// Sub-message setters use object.Equals, which is true for the same instance or for null
		/// over null and otherwise defers to the payload type's Equals. Reassigning the same
		/// instance is therefore a no-op.
		/// </summary>
		[ProtoMember(3)]
		public ExchangeEnvelope envelope
		{
			get
			{
				return _envelope;
			}
			set
			{
				if (!object.Equals(_envelope, value))
				{
					_envelope = value;
					IsChanged = true;
					OnPropertyChanged("envelope");
				}
			}
		}

		[ProtoMember(4)]
		public ExchangeListResults getlistmsg
		{
			get
			{
				return _getlistmsg;
			}
			set
			{
				if (!object.Equals(_getlistmsg, value))
				{
					_getlistmsg = value;
					IsChanged = true;
					OnPropertyChanged("getlistmsg");
				}
			}
		}

		[ProtoMember(5)]
		public ExchangeWebserverUri webserveruri
		{
			get
			{
				return _webserveruri;
			}
			set
			{
				if (!object.Equals(_webserveruri, value))
				{
					_webserveruri = value;
					IsChanged = true;
					OnPropertyChanged("webserveruri");
				}
			}
		}

		[ProtoMember(6)]
		public ExchangeSearchRequest searchrequestmsg
		{
			get
			{
				return _searchrequestmsg;
			}
			set
			{
				if (!object.Equals(_searchrequestmsg, value))
				{
					_searchrequestmsg = value;
					IsChanged = true;
					OnPropertyChanged("searchrequestmsg");
				}
			}
		}

		[ProtoMember(7)]
		public ExchangeFetchByStatRequest fetchbystatmsg
		{
			get
			{
				return _fetchbystatmsg;
			}
			set
			{
				if (!object.Equals(_fetchbystatmsg, value))
				{
					_fetchbystatmsg = value;
					IsChanged = true;
					OnPropertyChanged("fetchbystatmsg");
				}
			}
		}

		[ProtoMember(8)]
		public ExchangeGetUpdatedStats getupdatedstatsmsg
		{
			get
			{
				return _getupdatedstatsmsg;
			}
			set
			{
				if (!object.Equals(_getupdatedstatsmsg, value))
				{
					_getupdatedstatsmsg = value;
					IsChanged = true;
					OnPropertyChanged("getupdatedstatsmsg");
				}
			}
		}

		[ProtoMember(9)]
		public ExchangeGetPrefixMatch getprefixmatch
		{
			get
			{
				return _getprefixmatch;
			}
			set
			{
				if (!object.Equals(_getprefixmatch, value))
				{
					_getprefixmatch = value;
					IsChanged = true;
					OnPropertyChanged("getprefixmatch");
				}
			}
		}

		[ProtoMember(10)]
		public ExchangeFetchKeywordRequest fetchkeywordmsg
		{
			get
			{
				return _fetchkeywordmsg;
			}
			set
			{
				if (!object.Equals(_fetchkeywordmsg, value))
				{
					_fetchkeywordmsg = value;
					IsChanged = true;
					OnPropertyChanged("fetchkeywordmsg");
				}
			}
		}

		[ProtoMember(11)]
		public ExchangeFetchRecentRequest fetchrecentmsg
		{
			get
			{
				return _fetchrecentmsg;
			}
			set
			{
				if (!object.Equals(_fetchrecentmsg, value))
				{
					_fetchrecentmsg = value;
					IsChanged = true;
					OnPropertyChanged("fetchrecentmsg");
				}
			}
		}

		[ProtoMember(12)]
		public ExchangeCombinedSearch combinedsearchmsg
		{
			get
			{
				return _combinedsearchmsg;
			}
			set
			{
				if (!object.Equals(_combinedsearchmsg, value))
				{
					_combinedsearchmsg = value;
					IsChanged = true;
					OnPropertyChanged("combinedsearchmsg");
				}
			}
		}

		[ProtoMember(13)]
		public ExchangeTestParameters exchangetest
		{
			get
			{
				return _exchangetest;
			}
			set
			{
				if (!object.Equals(_exchangetest, value))
				{
					_exchangetest = value;
					IsChanged = true;
					OnPropertyChanged("exchangetest");
				}
			}
		}

		[ProtoMember(14)]
		public ExchangeSocialMessage exchangesocial
		{
			get
			{
				return _exchangesocial;
			}
			set
			{
				if (!object.Equals(_exchangesocial, value))
				{
					_exchangesocial = value;
					IsChanged = true;
					OnPropertyChanged("exchangesocial");
				}
			}
		}

		[ProtoMember(15)]
		public ExchangeWWCEMessage wwcemsg
		{
			get
			{
				return _wwcemsg;
			}
			set
			{
				if (!object.Equals(_wwcemsg, value))
				{
					_wwcemsg = value;
					IsChanged = true;
					OnPropertyChanged("wwcemsg");
				}
			}
		}

		[ProtoMember(16)]
		public ExchangeWWCEResponse wwceresponse
		{
			get
			{
				return _wwceresponse;
			}
			set
			{
				if (!object.Equals(_wwceresponse, value))
				{
					_wwceresponse = value;
					IsChanged = true;
					OnPropertyChanged("wwceresponse");
				}
			}
		}

		[ProtoMember(17)]
		public ExchangeWWCEHideMessage wwcehidemsg
		{
			get
			{
				return _wwcehidemsg;
			}
			set
			{
				if (!object.Equals(_wwcehidemsg, value))
				{
					_wwcehidemsg = value;
					IsChanged = true;
					OnPropertyChanged("wwcehidemsg");
				}
			}
		}

		[ProtoMember(18)]
		public ExchangeFetchPlayerInfoMessage fetchplayerinfomsg
		{
			get
			{
				return _fetchplayerinfomsg;
			}
			set
			{
				if (!object.Equals(_fetchplayerinfomsg, value))
				{
					_fetchplayerinfomsg = value;
					IsChanged = true;
					OnPropertyChanged("fetchplayerinfomsg");
				}
			}
		}

		[ProtoMember(19)]
		public ExchangeFetchPlayerStatistics fetchplayerstats
		{
			get
			{
				return _fetchplayerstats;
			}
			set
			{
				if (!object.Equals(_fetchplayerstats, value))
				{
					_fetchplayerstats = value;
					IsChanged = true;
					OnPropertyChanged("fetchplayerstats");
				}
			}
		}

		/// <summary>
		/// The string passed to OnPropertyChanged is the property name subscribers_stats, not the
		/// backing field's name, so a rename has to change the property and this string together.
		/// </summary>
		[ProtoMember(20)]
		public ExchangeFetchSubcriptionStats subscribers_stats
		{
			get
			{
				return _subscribersStats;
			}
			set
			{
				if (!object.Equals(_subscribersStats, value))
				{
					_subscribersStats = value;
					IsChanged = true;
					OnPropertyChanged("subscribers_stats");
				}
			}
		}

		[ProtoMember(21)]
		public ExchangeHashtagTrendsMessage hashtagtrends
		{
			get
			{
				return _hashtagtrends;
			}
			set
			{
				if (!object.Equals(_hashtagtrends, value))
				{
					_hashtagtrends = value;
					IsChanged = true;
					OnPropertyChanged("hashtagtrends");
				}
			}
		}

		[ProtoMember(22)]
		public ExchangeModerateMessage moderatemsg
		{
			get
			{
				return _moderatemsg;
			}
			set
			{
				if (!object.Equals(_moderatemsg, value))
				{
					_moderatemsg = value;
					IsChanged = true;
					OnPropertyChanged("moderatemsg");
				}
			}
		}

		/// <summary>
		/// As with subscribers_stats, the notification string stat_tickers must stay in step with
		/// the property name.
		/// </summary>
		[ProtoMember(23)]
		public ExchangeStatTickerMessage stat_tickers
		{
			get
			{
				return _statTickers;
			}
			set
			{
				if (!object.Equals(_statTickers, value))
				{
					_statTickers = value;
					IsChanged = true;
					OnPropertyChanged("stat_tickers");
				}
			}
		}

		/// <summary>
		/// The notification string items_request follows the same rule of matching the property
		/// name.
		/// </summary>
		[ProtoMember(24)]
		public ExchangeGetSharedItemsByIdMessage items_request
		{
			get
			{
				return _itemsRequest;
			}
			set
			{
				if (!object.Equals(_itemsRequest, value))
				{
					_itemsRequest = value;
					IsChanged = true;
					OnPropertyChanged("items_request");
				}
			}
		}

		[ProtoMember(25)]
		public ExchangeItemListWebMessage item_weblist
		{
			get
			{
				return _itemWeblist;
			}
			set
			{
				if (!object.Equals(_itemWeblist, value))
				{
					_itemWeblist = value;
					IsChanged = true;
					OnPropertyChanged("item_weblist");
				}
			}
		}

		[ProtoMember(26)]
		public ExchangeWWCEKickMessage wwcekickmsg
		{
			get
			{
				return _wwcekickmsg;
			}
			set
			{
				if (!object.Equals(_wwcekickmsg, value))
				{
					_wwcekickmsg = value;
					IsChanged = true;
					OnPropertyChanged("wwcekickmsg");
				}
			}
		}

		[ProtoMember(27)]
		public ExchangeRecommendationEngineResult recommendation_engine_result
		{
			get
			{
				return _recommendationEngineResult;
			}
			set
			{
				if (!object.Equals(_recommendationEngineResult, value))
				{
					_recommendationEngineResult = value;
					IsChanged = true;
					OnPropertyChanged("recommendation_engine_result");
				}
			}
		}

		[ProtoMember(28)]
		public ServerPlayerIdentificationListMessage player_identification_list_msg
		{
			get
			{
				return _playerIdentificationListMsg;
			}
			set
			{
				if (!object.Equals(_playerIdentificationListMsg, value))
				{
					_playerIdentificationListMsg = value;
					IsChanged = true;
					OnPropertyChanged("player_identification_list_msg");
				}
			}
		}

		[ProtoMember(29)]
		public UGCShare ugc_share_msg
		{
			get
			{
				return _ugcShareMsg;
			}
			set
			{
				if (!object.Equals(_ugcShareMsg, value))
				{
					_ugcShareMsg = value;
					IsChanged = true;
					OnPropertyChanged("ugc_share_msg");
				}
			}
		}

		/// <summary>
		/// Optional tag 30; an unset transaction id reads as 0.
		/// </summary>
		[ProtoMember(30)]
		public ulong transactionId
		{
			get
			{
				return __pbn__transactionId ?? 0;
			}
			set
			{
				// As with result, assigning 0 while unset stores nothing, so
				// ShouldSerializetransactionId stays false. Assigning 7 and then 0 stores 0, which
				// keeps the field on the wire and writes it as 0.
				if (transactionId != value)
				{
					__pbn__transactionId = value;
					IsChanged = true;
					OnPropertyChanged("transactionId");
				}
			}
		}

		/// <summary>
		/// protobuf-net consults this for tag 30 the same way it consults ShouldSerializeresult for
		/// tag 2.
		/// </summary>
		public bool ShouldSerializetransactionId()
		{
			return __pbn__transactionId.HasValue;
		}

		/// <summary>
		/// Clears the id without change notification, which drops tag 30 from the next
		/// serialization.
		/// </summary>
		public void ResettransactionId()
		{
			__pbn__transactionId = null;
		}
	}
}
