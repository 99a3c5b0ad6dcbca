// Stand-in for the Unity engine's UnityWebRequest (not the engine): real HTTP through HttpClient; the request runs
// in the background and its result is published in the player loop, on the loop's thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
	public partial class UploadHandler : IDisposable
	{
		internal byte[] payload;
		public string contentType { get; set; }
		public void Dispose() { }
	}
	public partial class UploadHandlerRaw : UploadHandler { public UploadHandlerRaw(byte[] data) { payload = data; } }

	public partial class DownloadHandler : IDisposable
	{
		internal byte[] received;
		public byte[] data { get { return received; } }
		public string text { get { return received == null ? null : Encoding.UTF8.GetString(received); } }
		public bool isDone { get; internal set; }
		public void Dispose() { }
	}
	public partial class DownloadHandlerBuffer : DownloadHandler { }
	/// <summary>No image decoding here: a placeholder texture of the asked size.</summary>
	public partial class DownloadHandlerTexture : DownloadHandler
	{
		Texture2D tex;
		public DownloadHandlerTexture() { }
		public Texture2D texture { get { return received == null ? null : tex ?? (tex = new Texture2D(2, 2)); } }
	}
	/// <summary>No bundle format here: an empty bundle once the download finished.</summary>
	public partial class DownloadHandlerAssetBundle : DownloadHandler
	{
		AssetBundle bundle;
		public DownloadHandlerAssetBundle(string url, uint version, uint crc) { }
		public AssetBundle assetBundle { get { return received == null ? null : bundle ?? (bundle = new AssetBundle()); } }
	}

	public partial class UnityWebRequestAsyncOperation : AsyncOperation
	{
		public UnityWebRequest webRequest { get; internal set; }
	}

	public partial class UnityWebRequest : IDisposable
	{
		public const string kHttpVerbGET = "GET", kHttpVerbPOST = "POST", kHttpVerbPUT = "PUT", kHttpVerbDELETE = "DELETE", kHttpVerbHEAD = "HEAD";
		static readonly HttpClient client = new HttpClient(new SocketsHttpHandler { AllowAutoRedirect = true }) { Timeout = Timeout.InfiniteTimeSpan };
		readonly Dictionary<string, string> headers = new Dictionary<string, string>();
		Dictionary<string, string> responseHeaders;
		CancellationTokenSource cts;
		Task<HttpResponseMessage> task;
		Task<byte[]> bodyTask;
		UnityWebRequestAsyncOperation op;

		public UnityWebRequest() { method = kHttpVerbGET; }
		public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler) { this.url = url; this.method = method; this.downloadHandler = downloadHandler; this.uploadHandler = uploadHandler; }

		public string url { get; set; }
		public string method { get; set; }
		public int timeout { get; set; }
		public UploadHandler uploadHandler { get; set; }
		public DownloadHandler downloadHandler { get; set; }
		public long responseCode { get; private set; } = -1;
		public string error { get; private set; }
		public bool isDone { get; private set; }
		public bool isNetworkError { get; private set; }
		/// <summary>2017-era flag: a system (network) error, not an HTTP error code.</summary>
		public bool isError { get { return isNetworkError; } }

		public static UnityWebRequest GetTexture(string uri) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerTexture(), null); }
		public static UnityWebRequest GetAssetBundle(string uri, uint version, uint crc) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerAssetBundle(uri, version, crc), null); }
		/// <summary>As Unity: the string is URL-escaped and sent as a form.</summary>
		public static UnityWebRequest Post(string uri, string postData)
		{
			var up = new UploadHandlerRaw(string.IsNullOrEmpty(postData) ? null : Encoding.UTF8.GetBytes(Uri.EscapeDataString(postData))) { contentType = "application/x-www-form-urlencoded" };
			return new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), up);
		}

		public void SetRequestHeader(string name, string value) { headers[name] = value; }

		public AsyncOperation Send() { return SendWebRequest(); }
		public UnityWebRequestAsyncOperation SendWebRequest()
		{
			if (op != null) return op;
			op = new UnityWebRequestAsyncOperation { webRequest = this };
			cts = new CancellationTokenSource();
			if (timeout > 0) cts.CancelAfter(TimeSpan.FromSeconds(timeout));
			var msg = new HttpRequestMessage(new HttpMethod(method ?? kHttpVerbGET), url);
			string contentType = uploadHandler?.contentType;
			foreach (var h in headers)
			{
				if (string.Equals(h.Key, "Content-Type", StringComparison.OrdinalIgnoreCase)) { contentType = h.Value; continue; }
				msg.Headers.TryAddWithoutValidation(h.Key, h.Value);
			}
			if (uploadHandler?.payload != null)
			{
				msg.Content = new ByteArrayContent(uploadHandler.payload);
				if (contentType != null) msg.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
			}
			var token = cts.Token;
			// The stand-in reaches this machine only: a request for any other host fails as on a device with no route there.
			string host = msg.RequestUri.Host;
			bool loopback = host == "localhost" || (System.Net.IPAddress.TryParse(host, out var ip) && System.Net.IPAddress.IsLoopback(ip));
			task = loopback ? client.SendAsync(msg, token) : Task.FromException<HttpResponseMessage>(new HttpRequestException("Cannot resolve destination host"));
			bodyTask = task.ContinueWith(t => t.Result.Content.ReadAsByteArrayAsync(token), TaskContinuationOptions.OnlyOnRanToCompletion).Unwrap();
			op.step = Poll;
			PlayerLoopHost.AddOperation(op);
			return op;
		}

		bool Poll(AsyncOperation _)
		{
			if (isDone) return true;
			if (!task.IsCompleted || (task.Status == TaskStatus.RanToCompletion && !bodyTask.IsCompleted)) return false;
			if (task.Status == TaskStatus.RanToCompletion && bodyTask.Status == TaskStatus.RanToCompletion)
			{
				var resp = task.Result;
				responseCode = (long)resp.StatusCode;
				responseHeaders = resp.Headers.Concat(resp.Content.Headers).ToDictionary(h => h.Key.ToLowerInvariant(), h => string.Join(", ", h.Value));
				if (downloadHandler != null) { downloadHandler.received = bodyTask.Result; downloadHandler.isDone = true; }
			}
			else
			{
				isNetworkError = true;
				var ex = task.Exception?.GetBaseException() ?? bodyTask.Exception?.GetBaseException();
				error = aborted ? "Request aborted" : task.IsFaulted ? (ex is HttpRequestException ? "Cannot connect to destination host" : ex?.Message) : task.IsCanceled || bodyTask.IsCanceled ? "Request timeout" : ex?.Message ?? "Unknown Error";
				responseCode = 0;
			}
			isDone = true;
			return true;
		}

		bool aborted;
		public void Abort()
		{
			if (isDone || task == null) return;
			aborted = true;
			cts.Cancel();
		}

		public void Dispose()
		{
			if (task != null && !isDone) { aborted = true; cts.Cancel(); }
			cts?.Dispose();
			cts = null;
		}
	}
}
