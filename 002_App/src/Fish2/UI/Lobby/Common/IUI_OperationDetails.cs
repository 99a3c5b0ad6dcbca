/*
 * Contract for objects that create a UI_OperationDetailsData on request.
 */
using UnityEngine;

namespace Fish2.UI.Lobby.Common
{
  public interface IUI_OperationDetails
  {
    UI_OperationDetailsData CreateOperationDetailsData();
  }
}
