// Stand-in for the "Gizmo" HTTP micro-services (NetConfig.gizmoUrl; not the original): POST with protobuf
// bodies, answers built from the request. Routes are those of 003_BelteDex/src/BelteDex/*Service.cs; the
// session route of the (re-created) AuthenticateService is any other /auth/* path. Message classes are
// looked up by name (GameData), so a class the game lacks yields an empty (all-defaults) body.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

namespace GameServerStandIn
{
	public sealed class GizmoHttp : IDisposable
	{
		readonly HttpListener listener = new HttpListener();
		readonly Dictionary<string, string> userByDevice = new Dictionary<string, string>();
		readonly Dictionary<string, string> userBySession = new Dictionary<string, string>();
		readonly Dictionary<string, string> userByFacebook = new Dictionary<string, string>();
		int nextUser = 5000, nextSession;

		public GizmoHttp(string host, int port)
		{
			listener.Prefixes.Add("http://" + host + ":" + port + "/");
			listener.Start();
			new Thread(Loop) { IsBackground = true, Name = "gizmo-http" }.Start();
		}

		void Loop()
		{
			try
			{
				while (listener.IsListening)
				{
					var ctx = listener.GetContext();
					ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
				}
			}
			catch (HttpListenerException) { }
			catch (ObjectDisposedException) { }
			catch (InvalidOperationException) { }
		}

		void Serve(HttpListenerContext ctx)
		{
			int status = 200;
			byte[] body;
			try
			{
				var ms = new MemoryStream();
				ctx.Request.InputStream.CopyTo(ms);
				lock (userByDevice) body = Route(ctx.Request.Url.AbsolutePath, ms.ToArray(), ctx.Request.Headers["Authorization"] ?? "", ref status);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("[gizmo] " + ctx.Request.Url.AbsolutePath + ": " + e.Message);
				status = 500;
				body = Array.Empty<byte>();
			}
			try
			{
				ctx.Response.StatusCode = status;
				ctx.Response.ContentType = "application/proto";
				ctx.Response.ContentLength64 = body.Length;
				ctx.Response.OutputStream.Write(body, 0, body.Length);
				ctx.Response.Close();
			}
			catch (Exception e) when (e is ObjectDisposedException || e is HttpListenerException || e is IOException) { }
		}

		static string Text(object v) => v?.ToString() ?? "";

		string NewSession(string userId)
		{
			string token = "session-" + userId + "-" + (++nextSession);
			userBySession[token] = userId;
			return token;
		}

		byte[] Route(string path, byte[] body, string session, ref int status)
		{
			userBySession.TryGetValue(session, out string user);
			switch (path)
			{
				case "/profiles/GetProfile": // the profile is a TelteVio.PData (ProfileService reads GetProfileResponse.PData)
					return GameData.Build("MSProfiles.GetProfileResponse", ("Profile", GameData.Build("TelteVio.PData",
						("Version.Ver", 1u), ("Invites.InviteCode", user == null ? null : "FN" + (uint.Parse(user) % 10000).ToString("D4")))));
				case "/profiles/ChangeName": return GameData.Build("MSProfiles.ChangeNameResponse");
				case "/profiles/ChangeLanguage": return GameData.Build("MSProfiles.ChangeLanguageResponse");
				case "/profiles/ChangeRegion": return GameData.Build("MSProfiles.ChangeRegionResponse");
				case "/profiles/SetRating": return GameData.Build("MSProfiles.SetRatingResponse");
				case "/invites/ActivateInviteCode":
				{
					string code = Text(GameData.Get(GameData.Parse("MSInvites.ActivateInviteCodeRequest", body), "InviteCode"));
					if (code.Trim().Length == 0) status = 400; // no code: not valid
					return GameData.Build("MSInvites.ActivateInviteCodeResponse");
				}
				case "/notifications/SetPushToken": return GameData.Build("MSNotifications.SetPushTokenResponse");
				case "/config/GetFullConfig": return GameData.Build("MSConfig.GetFullConfigResponse");
				case "/geoip/GetGeoDataByIP": return GameData.Build("RenteRa.GetGeoDataByIPResponse", ("IP", "127.0.0.1"));
				case "/auth/GetFacebookInfo":
				{
					string fb = Text(GameData.Get(GameData.Parse("MSAuth.GetFacebookInfoRequest", body), "FacebookToken"));
					// a Facebook account not linked yet answers the caller's own user, so linking may go on
					string owner = userByFacebook.TryGetValue(fb, out string linked) ? linked : user ?? "";
					return GameData.Build("MSAuth.GetFacebookInfoResponse", ("UserID", owner), ("LinkToken", "fblink-" + fb));
				}
				case "/auth/LinkFacebook":
				{
					string fb = Text(GameData.Get(GameData.Parse("MSAuth.LinkFacebookRequest", body), "FacebookToken"));
					if (user == null) { status = 403; return Array.Empty<byte>(); }
					userByFacebook[fb] = user;
					return GameData.Build("MSAuth.LinkFacebookResponse", ("FacebookLinkToken", "fblink-" + fb), ("SessionToken", session), ("UserID", user));
				}
				case "/auth/UnlinkFacebook":
				{
					var gone = new List<string>();
					foreach (var kv in userByFacebook) if (kv.Value == user) gone.Add(kv.Key);
					foreach (var k in gone) userByFacebook.Remove(k);
					return GameData.Build("MSAuth.UnlinkFacebookResponse");
				}
			}
			if (path.StartsWith("/auth/", StringComparison.Ordinal))
				return Authenticate(body);
			status = 404;
			return Array.Empty<byte>();
		}

		/// <summary>Session for the device: the device token (or a Facebook token linked before) names the user.</summary>
		byte[] Authenticate(byte[] body)
		{
			var req = GameData.Parse("MSAuth.AuthRequest", body);
			string device = Text(GameData.Get(req, "DeviceToken"));
			if (device == "") device = Text(GameData.Get(req, "DeviceID"));
			string fb = Text(GameData.Get(req, "FacebookToken"));
			if (device == "") device = "device-" + (nextUser + 1);
			if (!(fb != "" && userByFacebook.TryGetValue(fb, out string user)) && !userByDevice.TryGetValue(device, out user))
				user = (++nextUser).ToString();
			userByDevice[device] = user;
			return GameData.Build("MSAuth.AuthResponse", ("SessionToken", NewSession(user)), ("DeviceToken", device), ("UserID", user),
				("LinkToken", fb == "" ? "" : "fblink-" + fb));
		}

		public void Dispose()
		{
			try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
		}
	}
}
