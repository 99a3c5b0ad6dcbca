/*
 * Keeps a static, shared queue of request objects and moves each through two stages: pending in a
 * list until CanAccepted lets it through, then accepted in a dictionary keyed by Id until it is
 * completed, expired or cleared. Add creates and queues requests. Update must be called
 * repeatedly: it finishes accepted requests that have a result or have timed out, then accepts
 * ready pending ones and hands each to the visitor. Complete either finishes an accepted request
 * or sends it back to the pending list for a later retry.
 */
namespace App.Game.Requesting
{
	using App.Game.Requesting.Requests;
	using Common;
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	public static class Requester
	{
		/// <summary>
		/// Pending requests in the order they were added; PopRequest takes from the end.
		/// </summary>
		private static LightList<RequestBase> requests = new LightList<RequestBase>(20);
		/// <summary>
		/// Requests handed to the visitor and awaiting a result, keyed by Id; an Id must be unique
		/// here, because Update adds with Dictionary.Add, which throws on a duplicate key.
		/// </summary>
		private static Dictionary<short, RequestBase> requestsAccepted = new Dictionary<short, RequestBase>(20);
		/// <summary>
		/// Scratch buffer reused by each Update to hold the requests to finish, so that Complete,
		/// which removes from requestsAccepted, never runs while that dictionary is being
		/// enumerated.
		/// </summary>
		private static Dictionary<short, RequestBase> requestsRemoved = new Dictionary<short, RequestBase>(20);
		public static IRequest Complete<T>(eRequestResult result, Predicate<T> match = null, params object[] args) where T : RequestBase
		{
			// Only accepted requests are searched, so a still-pending request of type T yields
			// null rather than being completed.
			T t = Requester.FindRequest<T>(true, match);
			return (!(t != null)) ? null : Requester.Complete(t.Id, result, args);
		}
		public static List<IRequest> CompleteAll<T>(eRequestResult result, Predicate<T> match = null, params object[] args) where T : RequestBase
		{
			// The matches are copied to a separate list first, because each Complete call removes
			// from requestsAccepted and that dictionary cannot change during its own enumeration.
			List<T> list = Requester.FindAllRequest<T>(true, match);
			List<IRequest> list2 = new List<IRequest>();
			using (List<T>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					T current = enumerator.Current;
					// A null result means the request was sent back for a retry or did not become
					// Completed, so it is left out of the returned list.
					IRequest item = Requester.Complete(current.Id, result, args);
					if (item != null)
					{
						list2.Add(item);
					}
				}
			}
			return list2;
		}
		public static IRequest Complete(short requestId, eRequestResult result, params object[] args)
		{
			if (Requester.requestsAccepted.ContainsKey(requestId))
			{
				RequestBase requestBase = Requester.requestsAccepted[requestId];
				// A retry happens when RepeatingCount is not -1 and the result is Cancel, or is
				// Failure and ObjectArgsWrapper.HasString finds "cooldown" in the arguments;
				// requests that set RepeatingCount to -1 are never retried here.
				if (requestBase.RepeatingCount > -1 && (result == eRequestResult.Cancel || (result == eRequestResult.Failure && ObjectArgsWrapper.HasString(args, "cooldown"))))
				{
					// The retry is at least 5 seconds away: a RepeatingPeriodTime of 2 gives now +
					// 5, and one of 6 gives now + 6.
					float time = Time.realtimeSinceStartup + Mathf.Max(requestBase.RepeatingPeriodTime, 5f);
					requestBase.Repeat(time);
					Requester.requestsAccepted.Remove(requestId);
					// Once back in the pending list, the request is accepted again by Update, with
					// a fresh expiry time, as soon as CanAccepted allows it.
					Requester.requests.Add(requestBase, -1);
					return null;
				}
				// The Completed check keeps a request from being completed twice; a request whose
				// own Complete leaves Completed false stays in requestsAccepted.
				if (!requestBase.Completed)
				{
					requestBase.Complete(result, args);
				}
				if (requestBase.Completed)
				{
					Requester.requestsAccepted.Remove(requestId);
					return requestBase;
				}
			}
			return null;
		}
		public static T FindRequest<T>(bool onlyaccepted = false, Predicate<T> match = null) where T : RequestBase
		{
			// Matching uses the exact runtime type, so subclasses of T are not found; accepted
			// requests are searched before pending ones, and the first match in enumeration order
			// wins.
			Type typeFromHandle = typeof(T);
			using (Dictionary<short, RequestBase>.Enumerator enumerator = Requester.requestsAccepted.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					KeyValuePair<short, RequestBase> current = enumerator.Current;
					if (current.Value.GetType() == typeFromHandle && (match == null || match((T)((object)current.Value))))
					{
						return (T)((object)current.Value);
					}
				}
			}
			if (onlyaccepted)
			{
				return (T)((object)null);
			}
			using (List<RequestBase>.Enumerator enumerator2 = Requester.requests.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					RequestBase current2 = enumerator2.Current;
					if (current2.GetType() == typeFromHandle && (match == null || match((T)((object)current2))))
					{
						return (T)((object)current2);
					}
				}
			}
			return (T)((object)null);
		}
		public static List<T> FindAllRequest<T>(bool onlyaccepted = false, Predicate<T> match = null) where T : RequestBase
		{
			// Uses the same exact-type matching as FindRequest but collects every match, accepted
			// ones first.
			Type type = typeof(T);
			List<T> list = new List<T>();
			using (Dictionary<short, RequestBase>.Enumerator enumerator = Requester.requestsAccepted.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					KeyValuePair<short, RequestBase> current = enumerator.Current;
					if (current.Value.GetType() == type && (match == null || match((T)((object)current.Value))))
					{
						list.Add((T)((object)current.Value));
					}
				}
			}
			if (onlyaccepted)
			{
				return list;
			}
			using (List<RequestBase>.Enumerator enumerator2 = Requester.requests.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					RequestBase current2 = enumerator2.Current;
					if (current2.GetType() == type && (match == null || match((T)((object)current2))))
					{
						list.Add((T)((object)current2));
					}
				}
			}
			return list;
		}
		public static void Update(IRequestVisitor visitor)
		{
			Requester.requestsRemoved.Clear();
			int num = 0;
			using (Dictionary<short, RequestBase>.Enumerator enumerator = Requester.requestsAccepted.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					RequestBase value = enumerator.Current.Value;
					// An accepted request is finished when it already has a Result, or when it has
					// a positive TimeExpiring that has passed; a TimeExpiring of -1 never expires.
					if (value.Result != eRequestResult.None || (value.TimeExpiring > 0f && Time.realtimeSinceStartup > value.TimeExpiring))
					{
						Requester.requestsRemoved.Add(value.Id, value);
						num++;
					}
				}
			}
			if (num > 0)
			{
				using (Dictionary<short, RequestBase>.Enumerator enumerator2 = Requester.requestsRemoved.GetEnumerator())
				{
					while (enumerator2.MoveNext())
					{
						RequestBase value2 = enumerator2.Current.Value;
						// A request that timed out without a result is completed as Cancel, which
						// sends it back for a retry when its RepeatingCount allows.
						Requester.Complete(value2.Id, (value2.Result == eRequestResult.None) ? eRequestResult.Cancel : value2.Result, new object[0]);
					}
				}
			}
			for (int i = 0; i < Requester.requests.Count; i++)
			{
				RequestBase requestBase = Requester.requests[i];
				if (Requester.CanAccepted(requestBase))
				{
					// After RemoveAt the next request shifts into index i, so i is stepped back to
					// avoid skipping it.
					Requester.requests.RemoveAt(i);
					i--;
					Requester.requestsAccepted.Add(requestBase.Id, requestBase);
					// A TimeLife of zero or less gives -1, which the expiry check ignores; a
					// TimeLife of 10 accepted at time 100 expires after 110.
					requestBase.TimeExpiring = ((requestBase.TimeLife <= 0f) ? -1f : (Time.realtimeSinceStartup + requestBase.TimeLife));
					// The request is already in requestsAccepted when the visitor runs, so a
					// Complete call made during the visit finds it by Id.
					requestBase.AcceptVisitor(visitor);
				}
			}
		}
		private static bool CanAccepted(RequestBase request)
		{
			// Rejects null, and holds a request back while its RepeatingTime lies in the future or
			// while IsAcceptDelaying is true; a RepeatingTime of zero or less never holds it back.
			return request != null && (request.RepeatingTime <= 0f || Time.realtimeSinceStartup >= request.RepeatingTime) && !request.IsAcceptDelaying;
		}
		public static RequestBase PopRequest()
		{
			// Only the last pending request is considered; if it is not ready, nothing is taken,
			// even when earlier ones are ready.
			RequestBase last = Requester.requests.Last;
			if (Requester.CanAccepted(last))
			{
				Requester.requests.RemoveAt(Requester.requests.Count - 1);
				return last;
			}
			return null;
		}
		public static void ClearAllByTag(string tag)
		{
			// Both collections are rebuilt without the matching requests rather than edited in
			// place, and the removed requests are dropped without any Complete call.
			LightList<RequestBase> lightList = new LightList<RequestBase>(10);
			using (IEnumerator<RequestBase> enumerator = Requester.requests.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					RequestBase current = enumerator.Current;
					if (!current.Tag.Equals(tag))
					{
						lightList.Add(current, -1);
					}
				}
			}
			Requester.requests = lightList;
			Dictionary<short, RequestBase> dictionary = new Dictionary<short, RequestBase>(Requester.requestsAccepted.Count);
			using (Dictionary<short, RequestBase>.Enumerator enumerator2 = Requester.requestsAccepted.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					KeyValuePair<short, RequestBase> current2 = enumerator2.Current;
					if (!current2.Value.Tag.Equals(tag))
					{
						dictionary.Add(current2.Key, current2.Value);
					}
				}
			}
			Requester.requestsAccepted = dictionary;
			Requester.ToDebugLog();
		}
		public static T Add<T>(IRequestEmitter emitter, params object[] arguments) where T : RequestBase
		{
			// The emitter receives whichever instance Add returns, which can be an already
			// existing single request.
			T t = Requester.Add<T>(arguments);
			emitter.SetRequest(t);
			return t;
		}
		public static T Add<T>(params object[] arguments) where T : RequestBase
		{
			// T needs a public parameterless constructor for Activator.CreateInstance.
			T t = (T)((object)Activator.CreateInstance(typeof(T)));
			// For single-instance types, an existing pending or accepted request of the same exact
			// type is returned as is; the new instance is discarded without Init, and the new
			// arguments are ignored.
			if (t.IsSingle)
			{
				T t2 = Requester.FindRequest<T>(false, null);
				if (t2 != null)
				{
					return t2;
				}
			}
			t.Init(arguments);
			Requester.requests.Add(t, -1);
			return t;
		}
		public static void ToDebugLog()
		{
		}
	}
}
