/*
 * Base for every request: a CustomYieldInstruction that keeps a coroutine waiting until Result
 * leaves None. It carries an Id, lifetime and repeat fields, and a completion event. Subclasses
 * call base.Init first to get an Id, override AcceptVisitor to dispatch themselves, and parse
 * reply data in Complete before calling base.Complete.
 */
using System;
using UnityEngine;

namespace App.Game.Requesting.Requests
{
	public abstract class RequestBase : CustomYieldInstruction, IRequest, IDisposable
	{
		private const float TIME_LIFE_DEFAULT = 10f;
		/// <summary>
		/// Ids come from a static short counter that wraps past 32767 in an unchecked context, so
		/// ids can repeat in a long session.
		/// </summary>
		private static short instanceId = 0;
		private event Action<IRequest, eRequestResult> onCompleteEvent;

		public short Id { get; private set; }
		public eRequestResult Result { get; protected set; }
		public object[] ResultArgs { get; private set; }

		public override bool keepWaiting
		{
			get { return this.Result == eRequestResult.None; }
		}

		public bool IsCompletedSuccess
		{
			get { return this.Result == eRequestResult.Success; }
		}

		public bool Completed
		{
			get { return this.Result != eRequestResult.None; }
		}

		public virtual float TimeLife
		{
			get { return TIME_LIFE_DEFAULT; }
		}

		public virtual string Tag
		{
			get { return "Untagged"; }
		}

		public float TimeExpiring { get; set; }
		public float RepeatingTime { get; protected set; }
		public float RepeatingPeriodTime { get; protected set; }
		public int RepeatingCount { get; protected set; }

		public virtual bool IsAcceptDelaying
		{
			get { return false; }
		}

		public virtual bool IsSingle
		{
			get { return false; }
		}

		public event Action<IRequest, eRequestResult> WhenCompleteEvent
		{
			add
			{
				this.onCompleteEvent += value;
				// A handler added after completion is invoked at once with the stored result, so
				// subscribing late still notifies.
				if (this.Result != eRequestResult.None)
				{
                    value(this,this.Result);
				}
			}
			remove { this.onCompleteEvent -= value; }
		}

		public virtual RequestBase Init(params object[] args)
		{
			this.Id = instanceId++;

			return this;
		}

		public virtual void Repeat(float time)
		{
			this.RepeatingTime = time;
			this.RepeatingCount--;
		}
		
		public virtual void Complete(eRequestResult result, params object[] args)
		{
			// Only the first completion counts; later calls return without changing Result or
			// firing handlers.
			if (this.Result != eRequestResult.None)
			{
				return;
			}

			this.Result = result;
			this.ResultArgs = args;
			if (this.onCompleteEvent != null)
			{
                this.onCompleteEvent(this, result);
			}

			if (result != eRequestResult.Success && this.LoggingCompleteNotSuccessEnabled)
			{
				// Non-success is reported through ThrowException only for types that opt in
				// through LoggingCompleteNotSuccessEnabled, and only after handlers have run.
				this.ThrowException("NotSuccess {0} {1} ", result, ObjectArgsWrapper.GetFirstNotNullString(args));
			}
		}

		public virtual bool LoggingCompleteNotSuccessEnabled
		{
			get { return false; }
		}

		public override string ToString()
		{
			return string.Format("ID {0} Type {1} Tag {2} Result {3}", this.Id, this.GetType(), this.Tag, this.Result);
		}

		public abstract void AcceptVisitor(IRequestVisitor visitor);

		public virtual void Dispose() { }
	}
}
