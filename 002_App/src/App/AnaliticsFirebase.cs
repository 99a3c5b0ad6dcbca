/*
 * An IAnalitics backend that logs to Firebase Analytics. Initialize ignores its arguments and only
 * sets IsInitialized. The three-argument Transaction logs an ecommerce purchase event, and
 * SystemInfo logs hardware figures. The four-argument Transaction, Configurate, CustomEvent and
 * Dispose do nothing.
 */
using System;
using Firebase.Analytics;
using UnityEngine;

namespace App{
 public class AnaliticsFirebase : IAnalitics, IDisposable {

    public AnaliticsFirebase() {
    }

    public bool IsInitialized { get; private set; }

    public void Initialize(params object[] args) {
      IsInitialized = true;	
    }

    public void Configurate() {
    }

    /// <summary>
    /// Empty, and this is the overload Analitics.Transaction calls, so purchases routed through
    /// Analitics produce no Firebase event.
    /// </summary>
    public void Transaction (string  productId, decimal price, string currency, string transactionId) {
    }

    public void Transaction(decimal value, string currency, string transactionId)
    {
      var parameters = new System.Collections.Generic.List<Parameter>(3);
      parameters.Add(new Parameter(FirebaseAnalytics.ParameterCurrency, currency));
      // The cast to long drops the fraction, so 4.99 is logged as 4. A value outside long's range
      // throws OverflowException.
      parameters.Add(new Parameter(FirebaseAnalytics.ParameterValue, (long)value));
      parameters.Add(new Parameter(FirebaseAnalytics.ParameterTransactionId, transactionId));
      FirebaseAnalytics.LogEvent(FirebaseAnalytics.EventEcommercePurchase, parameters.ToArray());


    }

    public void SystemInfo(){
      var parameters = new System.Collections.Generic.List<Parameter>(5);
      // Each value comes from the fully qualified UnityEngine.SystemInfo, because this class's own
      // SystemInfo method hides the short name. Memory sizes are reported in megabytes.
      parameters.Add(new Parameter("graphics_memory_size",UnityEngine.SystemInfo.graphicsMemorySize));
      parameters.Add(new Parameter("max_texture_size",UnityEngine.SystemInfo.maxTextureSize));
      parameters.Add(new Parameter("system_memory_size",UnityEngine.SystemInfo.systemMemorySize));
      parameters.Add(new Parameter("processor_count",UnityEngine.SystemInfo.processorCount));
      parameters.Add(new Parameter("graphics_shader_level",UnityEngine.SystemInfo.graphicsShaderLevel));
      FirebaseAnalytics.LogEvent("system_info", parameters.ToArray());
    }

    public void CustomEvent(string name, System.Collections.Generic.Dictionary<string, object> data) {
    }

    public void Dispose(){}	

}
}
