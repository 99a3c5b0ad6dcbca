using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using App;

public class AppStateSwitcher : SingletonMonoBehavior<AppStateSwitcher> {

    #region states

    /// <summary>
    /// Each entry builds a fresh state on every call, and reads the static view when invoked, so
    /// states created after LinkWith get the linked view. The property getters below index this
    /// array by position, so reordering entries changes which state each property returns.
    /// </summary>
    static System.Func<IAppState>[] states = new System.Func<IAppState>[]
    {
        () => new AppStateStart(view),
        () => new AppStateFirstLoginViaGizmo(view),
        () => new AppStateLobby(view),
        () => new AppStateArena(view, false),
        () => new AppStateArenaReconnect(view),
        () => new AppStateFallback(view),
        () => new AppStateReLogin(view),
        () => new AppStateServerChange(view),
        () => new AppGameConfiguration(view),
    };

    public static IAppState StartState { get { return states[0](); } }
    public static IAppState FirstLoginState { get { return states[1](); } }
    public static IAppState LobbyState { get { return states[2](); } }
    public static IAppState ArenaState { get { return states[3](); } }
    public static IAppState ArenaStateReconnect { get { return states[4](); } }
    public static IAppState FallbackState { get { return states[5](); } }
    public static IAppState ReLoginState { get { return states[6](); } }
    public static IAppState ServerChange { get { return states[7](); } }
    public static IAppState GameConfiguration { get { return states[8](); } }

    #endregion

    #region view
    
    static IAppStateTransitionView view = new AppStateTransitionViewDefault();
    static System.Action<IAppState> aer;
    public event System.Action<IAppState> onLoaded = state => { };

    public void LinkWith(IAppStateTransitionView view)
    {
        UnityEngine.Debug.Log("[AppStateSwitcher] LinkWith " + view.GetType());
        AppStateSwitcher.view = view;
    }

    #endregion

    #region manager

    IAppState current = new AppStateDefault();

    /// <summary>
    /// A null state is ignored. Any transition still running is stopped, so the newest request
    /// wins.
    /// </summary>
    public void Load(IAppState newState)
    {
        if (newState == null)
            return;

        StopAllCoroutines();
        StartCoroutine(LoaderIEnumerator(newState));
    }

    IEnumerator LoaderIEnumerator(IAppState newState)
    {
        view.Active = true;

        Stopwatch stopWatch = new Stopwatch();

        // A finished state is unloaded; one interrupted mid-load is broken off instead.
        if (current.IsDone == true)
            yield return StartCoroutine(current.UnLoad());
        else
            yield return StartCoroutine(current.Break());

        current = newState;

        yield return StartCoroutine(current.Load());

        // Fires after the new state's Load coroutine completes, before any chained Next state
        // starts.
        onLoaded.Invoke(current);

        // Chaining calls Load, which stops this coroutine and begins the next transition.
        if (current.Next != null)
            Load(current.Next);
    }

    #endregion
}
