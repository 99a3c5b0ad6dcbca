/*
 * Low-level HTTP contract: Create with URL, headers and body, then Send, then poll IsDone, then
 * call Done to collect the code and either the data or the error.
 */
using System;
using System.Collections.Generic;

namespace BelteDex {
	internal interface IWebRequest : IDisposable {
		string Error { get; }
		long Code { get; }
		byte[] Data { get; }
		bool IsError { get; }
		bool IsDone { get; }

		void SetHeader(string name, string value);
		void Create(string url, Dictionary<string, string> headers, byte[] rawData);
		void Send ();
		void Done ();
		void Abort();
	}
}
