/*
 * Catalogue of fixed error entries, each pairing a text with a numeric code. The FB_ entries from
 * -100 to -111 name failures inside the Facebook link and unlink flows. The entries -200 and -201
 * mark a Facebook service that is unavailable or busy, and the small negatives from -1 cover
 * general service states.
 */
namespace BelteDex
{
	public class ServiceErrorList
	{
		/// <summary>
		/// Code is a long; FacebookService casts it to int when filling ErrorCode, and these small
		/// negative values pass through that cast unchanged.
		/// </summary>
		public class Error{
			public string text;
			public long code;
			
			public Error(string text, long code){
				this.code = code;
				this.text = text;
			}
		}

		
		public static readonly Error FB_LINK_CHECK_AVAILABILITY_UNEXPEXTED 				= new Error("FB_UNEXPEXTED", -100);
		public static readonly Error FB_LINK_RE_AUTH_ERROR								= new Error("FB_LINK_RE_AUTH_ERROR", -101);
		public static readonly Error FB_LINK_FORCE_RE_AUTH_ERROR						= new Error("FB_LINK_FORCE_RE_AUTH_ERROR", -102);
		public static readonly Error FB_LINK_FORCE_RE_AUTH_OTHER_ACCOUNT_UNLINK_ERROR	= new Error("FB_LINK_FORCE_RE_AUTH_UNLINK_ERROR", -103);
		public static readonly Error FB_LINK_FORCE_RE_AUTH_CURRENT_ACCOUNT_LINK_ERROR	= new Error("FB_LINK_FORCE_RE_AUTH_CURRENT_ACCOUNT_LINK_ERROR", -104);
		public static readonly Error FB_LINK_FORCE_ERROR								= new Error("FB_LINK_FORCE_ERROR", -105);
		public static readonly Error FB_LINK_USER_NOT_FOUND_ERROR						= new Error("FB_LINK_USERNOT_FOUND_ERROR", -106);
		public static readonly Error FB_LINK_CONFLICT									= new Error("FB_LINK_CONFLICT", -107);
		public static readonly Error FB_UNLINK_WHEN_LINKING_ERROR						= new Error("FB_UNLINK_WHEN_LINKING_ERROR", -108);
		public static readonly Error FB_UNLINK_ERROR									= new Error("FB_UNLINK_ERROR", -109);
		public static readonly Error FB_UNLINK_SESSION_REFRESH_ERROR					= new Error("FB_UNLINK_SESSION_REFRESH_ERROR", -110);
		public static readonly Error FB_UNLINK_SERVICE_LOCKED_ERROR						= new Error("FB_UNLINK_SERVICE_LOCKED_ERROR", -111);
		/// <summary>
		/// FacebookService passes these two straight to the caller's callback when the service is
		/// unavailable or another Facebook call holds the lock.
		/// </summary>
		public static readonly Error FB_SERVICE_UNVAILABLE_ERROR						= new Error("FB_SERVICE_UNVAILABLE_ERROR", -200);
		public static readonly Error FB_SERVICE_LOCKED_ERROR							= new Error("FB_SERVICE_LOCKED_ERROR", -201);
		
		public static readonly Error UNEXPEXTED 										= new Error("unexpected", -1);
		public static readonly Error NOT_AVAILABLE 										= new Error("service_unavailable", -2);
		public static readonly Error NOT_REGISTERED 									= new Error("service_not_registered", -3);
		public static readonly Error NOT_CONFIGURED 									= new Error("service_not_configured", -4);
		public static readonly Error NOT_BUILDED 										= new Error("ms_not_builded", -4);
	}
}
