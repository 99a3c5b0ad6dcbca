/*
 * Analytics backend contract: set up with loosely typed args, then report purchase transactions,
 * system info and named custom events.
 */
using System;
using System.Collections.Generic;

namespace App
{
	public interface IAnalitics : IDisposable
	{
		bool IsInitialized { get; }
		void Initialize(params object[] args);
		void Configurate();
		void Transaction(string productId, decimal price, string currency, string transactionId);
		void SystemInfo();
		void CustomEvent(string name, Dictionary<string, object> data);
	}
}
