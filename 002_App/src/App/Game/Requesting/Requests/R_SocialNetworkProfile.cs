/*
 * Request types for the social-network layer, each filled by Init, sent to a request visitor
 * through AcceptVisitor, and closed with Complete, which stores the payload before handing over to
 * the base class. The OnNativeResult callbacks turn platform results into Complete calls, with a
 * failure carrying no payload. Fetching friends takes two requests: R_SocialNetworkFriends, on
 * native success, adds an R_SocialNetworkFriendsLadder through Requester, and that request's
 * completion is passed back so the friends request can parse the returned Ladder bytes. Link and
 * unlink requests set a retry count and period in Init and reset the elapsed repeat time on every
 * visit.
 */
using System.Collections.Generic;
using App.Net;
using App.Net.Social;
using App.Game.Requesting;
using UnityEngine;
using Ladder;
using BW;

namespace App.Game.Requesting.Requests
{
	public class R_SocialNetwokUserName : RequestBase
	{
		public string SocialName { get; private set; }

		public string UserId { get; private set; }

		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			// The user id is whatever args[0] holds, turned into text with ToString, so a numeric
			// id works too.
			UserId = args[0].ToString();
			return this;
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}

		/// <summary>
		/// On success args[0] must be a byte array holding the name in UTF-8. OnNativeResult
		/// supplies that by encoding User.Name, so the name makes a round trip through bytes. On
		/// failure SocialName is left unset.
		/// </summary>
		public override void Complete(eRequestResult result, params object[] args)
		{
			if (result == eRequestResult.Success)
			{
				SocialName = System.Text.Encoding.UTF8.GetString((byte[])args[0]);
			}
			base.Complete(result, args);
		}

		/// <summary>
		/// Platform callback. An unsuccessful result completes as Failure with no arguments, so
		/// Complete never reads args[0] in that case.
		/// </summary>
		public void OnNativeResult(UserInfoResult result)
		{
			if (!result.IsCompletedSuccess)
			{
				Complete(eRequestResult.Failure);
				return;
			}
			Complete(eRequestResult.Success, System.Text.Encoding.UTF8.GetBytes(result.User.Name));
		}
	}

	public class R_SocialNetworkFriends : RequestBase
	{

		public Ladder.Ladder ResultLadder { get; private set; }

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}

		public override bool IsSingle
		{
			get
			{
				return true;
			}
		}

		public override void Complete(eRequestResult result, params object[] args)
		{
			if (result == eRequestResult.Success)
			{
				byte[] bytes = (byte[])args[0];
				// On success args[0] must hold the serialized Ladder bytes. Bytes that fail to
				// parse throw here, before base.Complete runs.
				ResultLadder = Ladder.Ladder.Parser.ParseFrom(bytes);
			}
			base.Complete(result, args);
		}

		public void OnNativeResult(FriendsResult result)
		{
			if (!result.IsCompletedSuccess)
			{
				Debug.LogWarning("[R_GetSocialFriendsList] not completed .. " + result.Error);
				Complete(eRequestResult.Failure);
				return;
			}

			// Success does not complete this request. It queues a ladder request built from the
			// friends result, and that request's Complete later finishes this one.
			Requester.Add<R_SocialNetworkFriendsLadder>(result);
		}
	}

	public class R_SocialNetworkFriendsInvite : RequestBase
	{

		public R_SocialNetworkFriendsInvite() : base()
		{
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}

		public override bool IsSingle
		{
			get
			{
				return true;
			}
		}

		public override void Complete(eRequestResult result, params object[] args)
		{
			// The success branch is empty, so the only outcome recorded for an invite is the
			// result passed to base.Complete.
			if (result == eRequestResult.Success)
			{
			}
			base.Complete(result, args);
		}

		public void OnNativeResult(FriendsResult result)
		{
			if (!result.IsCompletedSuccess)
			{
				Debug.LogWarning("[R_GetSocialFriendsInvite] not completed .. " + result.Error);
				Complete(eRequestResult.Failure);
				return;
			}
			Complete(eRequestResult.Success);
		}
	}

	public class R_SocialNetworkFriendsLadder : RequestBase
	{
		public StringList List { get; set; }
		public string UserId { get; set; }
		public string SocialId { get; set; }

		public override bool IsSingle
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// args[0] must be a FriendsResult. The list always starts with the social id and then the
		/// user id, followed by each friend's Id in dictionary order. With no friends, for example,
		/// it holds just those two entries.
		/// </summary>
		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			FriendsResult r = (FriendsResult)args[0];

			List = new StringList {
				r.SocialId,
				r.UserId
			};

			if (r.Friends != null)
			{
				foreach (var kp in r.Friends)
				{
					List.Add(kp.Value.Id);
				}
			}
			return this;
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}

		public override void Complete(eRequestResult result, params object[] args)
		{
			// Forwards the same result and args to the pending R_SocialNetworkFriends through
			// Requester, so its Complete gets the Ladder bytes in args[0], then completes this
			// request.
			Requester.Complete<R_SocialNetworkFriends>(result, null, args);
			base.Complete(result, args);
		}
	}

	public class R_SocialNetworkLink : RequestBase
	{

		public const int TRY = 0;
		public const int FORCE = 1;

		public string SocialId { get; private set; }
		public LoginResult LoginData { get; private set; }
		public StreamList<long> TypeLink { get; private set; }

		/// <summary>
		/// Builds a new three-entry list (social id, user id, avatar URL) on every read. Reading it
		/// before Init has set LoginData throws.
		/// </summary>
		public StringList List
		{
			get
			{
				return new StringList {
					LoginData.SocialId,
					LoginData.UserId,
					LoginData.UserAvatarUrl
				};
			}
		}

		public override float TimeLife
		{
			get
			{
				return 5f;
			}
		}

		/// <summary>
		/// args[0] must be a LoginResult and args[1] a boxed int, normally TRY or FORCE. The
		/// unboxing cast fails for any other boxed type, even a long.
		/// </summary>
		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			LoginData = (LoginResult)args[0];
			TypeLink = new StreamList<long> {
				(int)args[1]
			};

			SocialId = LoginData.SocialId;
			 
			// Two repeats, five seconds apart, let the link call be retried before giving up.
			RepeatingCount = 2;
			RepeatingPeriodTime = 5f;

			return this;
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			// Resetting the repeat timer on each visit starts the five-second period fresh for
			// every attempt.
			RepeatingTime = 0;
			visitor.VisitRequest(this);
		}
	}

	public class R_SocialNetworkUnLink : RequestBase
	{
		public StringList List { get; private set; }
		public LogoutResult Logout { get; private set; }
		public string SocialId { get; private set; }

		public override float TimeLife
		{
			get
			{
				return 5f;
			}
		}

		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			// args[0] must be a LogoutResult. Its social id is sent as a one-entry list.
			Logout = (LogoutResult)args[0];
			SocialId = Logout.SocialId;
			List = new StringList {
				Logout.SocialId
			};

			RepeatingCount = 2;
			RepeatingPeriodTime = 5f;

			return this;
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			RepeatingTime = 0;
			visitor.VisitRequest(this);
		}
	}

	public class R_SocialNetworkUserAvatar : RequestBase
	{
		public Texture2D SocialAvatar { get; private set; }

		public string UserId { get; private set; }

		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			UserId = args[0].ToString();
			return this;
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}

		public override void Complete(eRequestResult result, params object[] args)
		{
			if (result == eRequestResult.Success)
			{
				// On success args[0] must be a Texture2D, which OnNativeResult takes from
				// User.Image.
				SocialAvatar = (Texture2D)args[0];
			}

			base.Complete(result, args);
		}

		public void OnNativeResult(UserInfoResult result)
		{
			if (!result.IsCompletedSuccess)
			{
				Complete(eRequestResult.Failure);
				return;
			}
			Complete(eRequestResult.Success, result.User.Image);
		}
	}

}
