  using UnityEngine;
  using PathologicalGames;
  using UI.Common;

  namespace Fish2.UI.Common.Pools
  {
      /// <summary>
      /// Base class for elements that spawned from pool.
      /// </summary>
      public class UI_PoolableBehaviour : UI_Behaviour
      {

      }
  }
