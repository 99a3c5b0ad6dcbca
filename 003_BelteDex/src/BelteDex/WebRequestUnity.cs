/*
 * Adapts UnityWebRequest to IWebRequest. Create builds a POST with the headers and raw body, and
 * Send starts it. Once IsDone is true, Done copies the code and either the body bytes or the error
 * text, then releases the request. Abort and Dispose release it early and clear Data and Error.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace BelteDex {
	internal class WebRequestUnity : IWebRequest {
		public static ILogger log = new LoggerDefault ();
		private UnityWebRequest www;

		public string Error { get; private set; }
		public long Code { get; private set; }
		public byte[] Data { get; private set; }
		public bool IsError { get; private set; }
		public bool IsDone { get { return www != null && www.isDone; } }

		public void SetHeader(string name, string value) {
			www.SetRequestHeader(name, value);
		}

		public void Create(string url, Dictionary<string, string> headers, byte[] rawData) {
			log.d("Create", url);

			// The upload handler set below replaces the one built from this body, so rawData is
			// what is sent.
			www = UnityWebRequest.Post (url, "{}");
			foreach (var header in headers) {
				SetHeader (header.Key, header.Value);
			}
			www.uploadHandler = new UploadHandlerRaw (rawData);
		}

		public void Send() {
			log.d("Send", www.url);
			www.Send ();
		}

		public void Done() {
			log.df("Done url {0} code {1} text {2}", www.url, www.responseCode, www.downloadHandler.text);

			Code = www.responseCode;
			// Only a 200 without a transport error counts as success; e.g. a 204 sets IsError,
			// with the response text as Error.
			if (!www.isError && Code == (long) System.Net.HttpStatusCode.OK) {
				Data = www.downloadHandler.data;
			} else {
				Error = !string.IsNullOrEmpty (www.error) ? www.error : www.downloadHandler.text;
				IsError = true;
			}

			www.Dispose ();
			www = null;
		}

		public void Abort() {
			if(www != null) {
				log.d("Abort ", www.url);
				www.Abort ();
			}
			Dispose ();
		}

		public void Dispose() {
			log.d("Dispose");

			if(www != null) {
				www.Dispose ();
				www = null;
			}
			Data = null;
			Error = null;
		}
	}
}
