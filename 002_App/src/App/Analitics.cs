/*
 * A static facade forwards analytics calls to one IAnalitics instance, which starts as
 * AnaliticsUndefined until LinkWith replaces it. LinkWith has to run before Initialize for the
 * linked backend to be the one initialized.
 */
using UnityEngine;

namespace App{
 public class Analitics   {


    /// <summary>
    /// The default's IsInitialized is never set, so until LinkWith runs, every guarded call below
    /// returns early.
    /// </summary>
    static IAnalitics instance = new AnaliticsUndefined ();
   
    public Analitics(){
    }
    public static bool IsInitialized {
      get { return instance.IsInitialized;}
    }
    public static void LinkWith (IAnalitics analitics)
    {
      instance = analitics;
    }

    public static void Initialize (params object [] args)
    {
      instance.Initialize (args);
    }

    public static void Dispose ()
    {
      instance.Dispose ();
    }
    public static void Transaction(string productId,decimal value,string currency,string transactionId){
      if(IsInitialized == false){
        return;
      }
      instance.Transaction(productId,value,currency,transactionId);

      // Runs after the linked backend and also reports the purchase to AppsFlyer with a count of
      // 1.
      AppsFlyer.Transaction (value,currency,1);
    }
    public static void AdsEvent(string type){
      if (IsInitialized == false) {
        return;
      }
      // Ad events go only to AppsFlyer, yet they are still gated on the linked instance's
      // IsInitialized.
      AppsFlyer.AdsEvent (type);
    }
    public static void SystemInfo(){
      if(IsInitialized == false){
        return;     
      } 
      instance.SystemInfo();
    }
 }
}
