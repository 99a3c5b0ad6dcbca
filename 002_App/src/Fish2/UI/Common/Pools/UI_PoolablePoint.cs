using UnityEngine;

  namespace Fish2.UI.Common.Pools
  {
      /// <summary>
      /// Empty MonoBehaviour; its presence on an object is all it contributes.
      /// </summary>
      public class UI_PoolablePoint : MonoBehaviour
      {
          // Use this for initialization
          void Start()
          {
          }

          // Update is called once per frame
          void Update()
          {
          }
      }
  }
