/*
 * Holds one request's outcome: the parsed message, the status code, a success flag and the error
 * text.
 */
using System;
using Google.Protobuf;

namespace BelteDex
{
    public class Response<T> : IResponse where T : IMessage
    {
        public T Data { get; set; }
        public long Code { get; set; }
        public bool Success { get; set; }
        public string Error { get; set; }

        public T1 GetData<T1>() where T1 : IMessage
        {
            return (T1)(object)Data;
        }

        /// <summary>
        /// Both casts go through object, so a non-null Data of a different message type throws
        /// InvalidCastException.
        /// </summary>
        public Response<T1> ConvertTo<T1>() where T1: IMessage
        {
            return new Response<T1>()
            {
                Code = Code,
                Data = (T1)(object)Data,
                Error = Error,
                Success = Success
            };
        }


		public override string ToString()
		{
			return String.Format("code: {0} success {1} error {2}", Code, Success, Error);
		}
    }
}
