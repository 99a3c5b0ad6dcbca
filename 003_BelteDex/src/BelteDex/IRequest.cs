/*
 * Pollable, abortable request contract that yields a typed protobuf response once done.
 */
using System;
using Google.Protobuf;

namespace BelteDex {
	public interface IRequest : IDisposable {
		bool IsDone { get; }

		Response<T> GetResponse<T>() where T : IMessage;
		void Start(float delaySeconds = -1f);
		void Update();
		void Abort();
	}
}
