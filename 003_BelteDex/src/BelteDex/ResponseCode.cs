/*
 * Status codes compared in Request.IsRepeat: HTTP statuses, plus 0 for a failed connection and
 * small custom values.
 */
namespace BelteDex
{
    class ResponseCode
    {
        public const long CANNOT_CONNECT_TO_DESTINATION_HOST_DATA = 0;

        public const long OK = 200;
        public const long INVALID_REQUEST = 400;
        public const long SESSION_EXPIRED = 403;
        public const long RESOURCE_NOT_FOUND = 404;
        public const long CONFLICT = 409;
        public const long INTERNAL_SERVER_ERROR = 500;

        /// <summary>
        /// The custom values sit far below the HTTP range, so they cannot clash with it.
        /// </summary>
        public const long CUSTOM_USER_NOT_FOUND = 1;
        public const long CUSTOM_USER_BANNED = 2;
        public const long CUSTOM_AUTH_UNKNOWN_METHOD = 3;

        public const long CUSTOM_INVITES_CODE_NOT_FOUND = 20;
    }
}
