  /*
   * Tune is an empty virtual hook for subclasses, and UI_AutoTuner has no members.
   */
  using UnityEngine;

  namespace Fish2.UI.Common.Style.Tuner
  {
      public class UI_AutoTuner : MonoBehaviour
      {
      }

      public class UI_AutotuneHelper : MonoBehaviour
      {
          public virtual void Tune() { }
      }
  }
