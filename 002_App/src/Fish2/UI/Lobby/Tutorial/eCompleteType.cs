using Fish2.UI.Common.Elements;
using UI.Common;
using UnityEngine;

namespace Fish2.UI.Lobby.Tutorial
{
    /// <summary>
    /// Picks whether opening or closing the UI completes a tutorial step.
    /// </summary>
    public enum eCompleteType
    {
        None,
        CompleteOnClose,    // Требует закрытия UI
        CompleteOnOpen,     // Просто открытия UI
    }
}
