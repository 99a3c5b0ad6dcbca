/*
 * Maps each listed BWStatus login or connection outcome to one of five coarse ProtocolStatus
 * classes: Ok, ServerUnvailable, Ban, TryReconnect or ApplicationUpdate. Callers can then branch
 * on the class instead of the detailed code. The class exposes only this table, a static
 * dictionary built once, which callers index directly. The groups do not follow acceptance alone:
 * LOGIN_REJECTED_REGISTRATION_NOT_CONFIRMED and LOGIN_REJECTED_ALREADY_LOGGED_IN land in Ok, while
 * LOGIN_REJECTED_INVALID_PASSWORD lands in TryReconnect.
 */
using System.Collections.Generic;

namespace App.Net
{
	/// <summary>
	/// The table is the class's only state. Because it is a static field initializer, it runs
	/// before the class is first used. The collection initializer calls Add, so a duplicate key
	/// would throw there. That failure would surface as a TypeInitializationException on every
	/// later access.
	/// </summary>
	public static class BWStatusEx
	{
		/// <summary>
		/// A BWStatus value without an entry is not mapped: the indexer throws KeyNotFoundException
		/// for it, while TryGetValue returns false. The readonly modifier only fixes the reference,
		/// so entries can still be added or replaced at runtime. Examples:
		/// LOGIN_REJECTED_IP_ADDRESS_BAN yields Ban, LOGIN_REJECTED_NO_BASEAPP_RESPONSE yields
		/// ServerUnvailable, and LOGIN_BAD_PROTOCOL_VERSION yields ApplicationUpdate. TryReconnect
		/// is the largest group and also holds NOT_SET and UNKNOWN_ERROR, so an unset or
		/// unrecognised status maps to a retry rather than a failure class.
		/// </summary>
		public static readonly Dictionary<BWStatus, ProtocolStatus> ProtocolStatusFromBWStatus = new Dictionary<BWStatus, ProtocolStatus>
		{
			// ProtocolStatus.Ok
			{ BWStatus.LOGGED_ON,                                        ProtocolStatus.Ok },
			{ BWStatus.LOGGED_ON_OFFLINE,                                ProtocolStatus.Ok },
			{ BWStatus.LOGIN_REJECTED_REGISTRATION_NOT_CONFIRMED,        ProtocolStatus.Ok },
			{ BWStatus.ALREADY_ONLINE_LOCALLY,                           ProtocolStatus.Ok },
			{ BWStatus.LOGIN_REJECTED_ALREADY_LOGGED_IN,                 ProtocolStatus.Ok },
			// ProtocolStatus.ServerUnvailable
			{ BWStatus.LOGIN_REJECTED_NO_LOGINAPP_RESPONSE,              ProtocolStatus.ServerUnvailable },
			{ BWStatus.LOGIN_REJECTED_NO_BASEAPP_RESPONSE,               ProtocolStatus.ServerUnvailable },
			{ BWStatus.LOGIN_REJECTED_INACCESSIBLE_REALM,                ProtocolStatus.ServerUnvailable },
			{ BWStatus.LOGIN_REJECTED_AUTH_SERVICE_UNREACHABLE,          ProtocolStatus.ServerUnvailable },
			{ BWStatus.LOGIN_REJECTED_REGISTRATION_NOT_ALLOWED,          ProtocolStatus.ServerUnvailable },
			{ BWStatus.LOGIN_REJECTED_LOGINS_NOT_ALLOWED,                ProtocolStatus.ServerUnvailable },
			// ProtocolStatus.Ban
			{ BWStatus.LOGIN_REJECTED_BAN,                               ProtocolStatus.Ban },
			{ BWStatus.LOGIN_REJECTED_IP_ADDRESS_BAN,                    ProtocolStatus.Ban },
			// ProtocolStatus.TryReconnect
			{ BWStatus.DNS_LOOKUP_FAILED,                                ProtocolStatus.TryReconnect },
			{ BWStatus.CANCELLED,                                        ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_REJECTED_NO_SUCH_USER,                      ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_CHALLENGE_ISSUED,                           ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_REJECTED_DB_NOT_READY,                      ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_REJECTED_DB_GENERAL_FAILURE,                ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_REJECTED_SERVER_NOT_READY,                  ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_REJECTED_BASEAPP_TIMEOUT,                   ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_REJECTED_BASEAPPMGR_TIMEOUT,                ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_REJECTED_UPDATER_NOT_READY,                 ProtocolStatus.TryReconnect }, // в общем то похож на ишибку с лоадбалансером вида 'сервер временно недоступен' надо попробовать через 5 - 10 минут
			{ BWStatus.LOGIN_REJECTED_RATE_LIMITED,                      ProtocolStatus.TryReconnect }, // аналогично предыдущему
			{ BWStatus.LOGIN_REJECTED_CHALLENGE_ERROR,                   ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_REJECTED_AUTH_SERVICE_LOGIN_DISALLOWED,     ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_REJECTED_AUTH_SERVICE_NO_SUCH_ACCOUNT,      ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_REJECTED_AUTH_SERVICE_INVALID_RESPONSE,     ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_REJECTED_AUTH_SERVICE_GENERAL_FAILURE,      ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_REJECTED_LOGIN_QUEUE,                       ProtocolStatus.TryReconnect }, // в общем то похож на ишибку с лоадбалансером вида 'сервер временно недоступен' надо попробовать через 5 - 10 минут
			{ BWStatus.LOGIN_REJECTED_ACTIVATING,                        ProtocolStatus.TryReconnect }, // в общем то похож на ишибку с лоадбалансером вида 'сервер временно недоступен' надо попробовать через 5 - 10 минут
			{ BWStatus.LOGIN_REJECTED_NOT_REGISTERED,                    ProtocolStatus.TryReconnect }, // детаьней по этой ошибке можно выяснить из полей: statusMessage or errorMessage
			{ BWStatus.LOGIN_MALFORMED_REQUEST,                          ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_REJECTED_INVALID_PASSWORD,                  ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_REJECTED_ILLEGAL_CHARACTERS,                ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_REJECTED_UNABLE_TO_PARSE_JSON,              ProtocolStatus.TryReconnect },
			{ BWStatus.UNKNOWN_ERROR,                                    ProtocolStatus.TryReconnect },
			{ BWStatus.NOT_SET,                                          ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_REJECTED_BASEAPP_OVERLOAD,                  ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_REJECTED_CELLAPP_OVERLOAD,                  ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_REJECTED_DBAPP_OVERLOAD,                    ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_REJECTED_NO_BASEAPPS,                       ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_REJECTED_USERS_LIMIT,                       ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_REJECTED_NO_LOGINAPP,                       ProtocolStatus.TryReconnect },
			{ BWStatus.CONNECTION_FAILED,                                ProtocolStatus.TryReconnect },
			{ BWStatus.LOGIN_CUSTOM_DEFINED_ERROR,                       ProtocolStatus.TryReconnect },
			// ProtocolStatus.ApplicationUpdate
			{ BWStatus.LOGIN_REJECTED_BAD_DIGEST,                        ProtocolStatus.ApplicationUpdate },
			{ BWStatus.PUBLIC_KEY_LOOKUP_FAILED,                         ProtocolStatus.ApplicationUpdate },
			{ BWStatus.LOGIN_BAD_PROTOCOL_VERSION,                       ProtocolStatus.ApplicationUpdate },
		};
	}
}
