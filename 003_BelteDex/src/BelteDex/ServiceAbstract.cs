/*
 * Base for each service. It tracks the service's pending requests, drives them from Update and
 * hands finished ones to the subclass's RequestDone. Public calls gate on Error, which is null
 * only when the service is available, registered and configured. Configurate sets up the logger,
 * and Dispose aborts any request still pending.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BelteDex
{
    public abstract class ServiceAbstract : IDisposable
    {
        internal static IStorage Storage { get; set; }
		public static ILogger Logger { get; set; }

		List<RequestAbstract> requests = new List<RequestAbstract>(5);
		protected ILogger log = new LoggerDefault();

        internal virtual void RequestAdd(RequestAbstract request)
        {
			// A request equal to an existing one (same type, same body) replaces it. The older one
			// is aborted and dropped, so its result event never fires.
			int index = requests.FindIndex((RequestAbstract r) => { return r.Equals(request); });
			if (index > -1)
			{
				log.w("duplicate request ", request);
				requests[index].Abort();
				requests.RemoveAt(index);
			}
			
            requests.Add(request);
        }

        protected abstract IResponse RequestDone(IRequest request); 

        internal ServiceAbstract()
        {
            
        }

        public bool IsConfigured { get; internal set; }
        public bool IsAvailable { get; internal set; }
        public bool IsRegistered { get; internal set; }

        public bool IsNotAvailable
        {
            get
            {
                return Error != null;
            }
        }

        /// <summary>
        /// Checks run in a fixed order, so a service that is neither available nor registered
        /// reports NOT_AVAILABLE.
        /// </summary>
        public ServiceErrorList.Error Error
        {
            get
            {
                if (!IsAvailable)
                    return ServiceErrorList.NOT_AVAILABLE;

                if (!IsRegistered)
                    return ServiceErrorList.NOT_REGISTERED;

                if (!IsConfigured)
                    return ServiceErrorList.NOT_CONFIGURED;

                return null;
            }
        }

        /// <summary>
        /// Unlike DoneFail in Request, this gives a new empty message as Data rather than null, and
        /// the error's own code rather than -1.
        /// </summary>
        protected Response<T> ResponseFail<T>(ServiceErrorList.Error error) 
            where T : Google.Protobuf.IMessage, new()
        {
            return new Response<T>()
            {
                Code = error.code,
                Error = error.text,
                Success = false,
                Data = new T(),
            };
        }

        /// <summary>
        /// The logger is chosen in order: a clone of the static Logger if set, else the current
        /// one. An ILogger stored under the key logger in dict overrides both. The chosen logger is
        /// then tagged with the service type.
        /// </summary>
        public virtual ServiceAbstract Configurate(Dictionary<string, object> dict = null)
        {
			if (Logger != null)
			{
				log = Logger.Clone();
			}

			if (dict != null && dict.ContainsKey("logger"))
			{
				if (dict["logger"] is ILogger)
				{
					this.log = (ILogger)dict["logger"];
				}
			}
			
			log = log.Configurate(this.GetType());

            return this;
        }

        public virtual void Update()
        {
            // Iterates backwards so RemoveAt does not shift requests that have not been visited
            // yet.
            for (int i = requests.Count - 1; i > -1; i--)
            {
                requests[i].Update();
                if (requests[i].IsDone)
                {
                    RequestAbstract r = requests[i];
                    // Removed before RequestDone runs, so the list no longer holds the request
                    // even if RequestDone throws.
                    requests.RemoveAt(i);
                    try
                    {
                        IResponse response = RequestDone(r);
                        // Disposed only after RequestDone, because Dispose clears the response
                        // that RequestDone reads.
                        r.Dispose();
						if (response == null)
						{
							log.e("response is null");
						}
                    }
                    finally
                    {
                        r = null;
                    }
                }
            }
        }

        internal virtual void OnStartUp()
        {
            
        }

        #region dispose

        protected bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Guarded so repeated calls do nothing; the finalizer path passes false and only sets
            // the flag.
            if (!disposed)
            {
                if (disposing)
                {
                    // Dispose managed resources.
                    disposed = true;
                    IsAvailable = false;
                    IsConfigured = false;
                    IsAvailable = false;
                
                    foreach (var r in requests)
                        r.Abort();
                    requests.Clear();
                }

                disposed = true;
            }
        }

        ~ServiceAbstract()
        {
            Dispose(false);
        }

        #endregion
    }
}
