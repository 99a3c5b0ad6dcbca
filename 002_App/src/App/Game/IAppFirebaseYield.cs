/*
 * Custom yield that also raises an event carrying an AppFirebaseStateObserver.
 */
using System;

namespace App.Game
{
    public interface IAppFirebaseYield : ICustomYield
    {
        event Action<AppFirebaseStateObserver> WhenCompleteEvent;
    }
}
