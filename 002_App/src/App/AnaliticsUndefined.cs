/*
 * Implements IAnalitics with empty methods and serves as the backend Analitics uses before
 * LinkWith is called.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace App
{
    public class AnaliticsUndefined : IAnalitics, IDisposable
    {
        public AnaliticsUndefined () { }
        public void Dispose () { }

        /// <summary>
        /// The private setter is never called, so this stays false and Analitics skips every
        /// guarded call while this instance is linked.
        /// </summary>
        public bool IsInitialized { get; private set; }

        public void Initialize (params object [] args)
        {
        }
        public void Configurate()
        {
        }
        public void Transaction(string productId, decimal price, string currency, string transactionId)
        {
        }

        public void Transaction(decimal value, string currency, string transactionId)
        {
        }
        public void SystemInfo(){}
        public void CustomEvent(string name, System.Collections.Generic.Dictionary<string, object> data)
        {
        }
    }
}
