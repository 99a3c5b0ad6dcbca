/*
 * Base for pending requests, holding the static hooks that all requests share: the logger to
 * clone, the session token provider and the factory for transport objects. These must be assigned
 * before any request is created or started. It also defines request equality by concrete type and
 * serialized body.
 */
using System;
using Google.Protobuf;

namespace BelteDex
{
    abstract class RequestAbstract : IRequest, IDisposable
    {
		public static ILogger logger = new LoggerDefault();
        public static ISessionTokenProvider ProviderSessionToken { get; set; }
        public static Func<IWebRequest> ProviderWebRequest { get; set; }

        public abstract bool IsDone { get; protected set; }
        public abstract Response<T> GetResponse<T>() where T : IMessage;

        public abstract void Start(float delaySeconds = -1f);
        public abstract void Update();
		public abstract void Abort();
        public abstract void Dispose();

        public abstract byte[] RawData { get; protected set; }

		/// <summary>
		/// An overload rather than an override: two requests are equal when they share a concrete
		/// type and have byte-identical bodies. A null body counts as an empty one.
		/// </summary>
		public bool Equals(RequestAbstract other)
		{
			if (other == null)
			{
				return false;
			}

			if (ReferenceEquals(other, this))
			{
				return true;
			}

			if (this.GetType() != other.GetType())
			{
				return false;
			}

			int length = RawData != null ? RawData.Length : 0;
			int otherLen = other.RawData != null ? other.RawData.Length : 0;
			if (length != otherLen)
			{
				return false;
			}

			for (int i = 0; i < length; i++)
			{
				if (RawData[i] != other.RawData[i])
				{
					return false;
				}
			}

			return true;
		}
    }
}
