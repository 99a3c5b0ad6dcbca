/*
 * Shows a minutes:seconds readout for timed arena battles. The value comes from how far the
 * session limit has shrunk below the configured default, at the configured decrease rate. The
 * limit shrinks every frame from the value given at session init or continue. In the default
 * battle type the timer hides itself.
 */
using System;
using UI.Model;
using UnityEngine;

public class UI_HungerTimer : MonoBehaviour
{
    [SerializeField] private UIWidgetFormator formator;
    [SerializeField] private UILabel time;

    float sessionTimeLimit;
    bool isInited;
    private TimeSpan currentTime;

    void Awake()
    {
        UI_Model.Battle.BattleSession.OnInitEvent += OnSessionInited;
        UI_Model.Battle.BattleSession.OnContinuePlayEvent += OnSessionInited;
    }

    void OnDestroy()
    {
        UI_Model.Battle.BattleSession.OnInitEvent -= OnSessionInited;
        UI_Model.Battle.BattleSession.OnContinuePlayEvent -= OnSessionInited;
    }

    void OnSessionInited(float sessionTimeLeft, float sessionTimeLimit)
    {
        this.sessionTimeLimit = sessionTimeLimit;

        var arenaTypeConf = App.Game.GameConfigurator.Instance.GlobalConfigGame;
        if(arenaTypeConf.BattleType == global::ConfigArenaTypes.BattleType.TypeDefault)
        {
            gameObject.SetActive(false);
            return;
        }

        isInited = true;

        UpdateSessionTime();
    }

    void Update()
    {
        UpdateSessionTime();
        SyncTime();
    }

    void UpdateSessionTime()
    {
        // Before a session has started, currentTime stays zero, so SyncTime shows "00:00".
        if(!isInited) { return; }

        var conf = App.Game.GameConfigurator.Instance.GlobalConfigGame;
        
        sessionTimeLimit -= conf.TimeLimitBattleType.DecreasePerSecond * Time.deltaTime;
        
        if(sessionTimeLimit < 0) { sessionTimeLimit = 0; }

        // Converts the amount the limit has dropped into seconds at the decrease rate. Example:
        // default 100, limit 70 and rate 2 give 15 seconds.
        float secondsLeft = (conf.TimeLimitBattleType.DefaultSessionTimeLimit - sessionTimeLimit) / conf.TimeLimitBattleType.DecreasePerSecond;
        
        currentTime = TimeSpan.FromSeconds(secondsLeft);
    }

    void SyncTime()
    {
        // Only Minutes and Seconds are used, so any whole hours are dropped. Example: 3725 seconds
        // shows "02:05". The formatter is then repositioned so the layout fits the new text.
        time.text = $"{currentTime.Minutes:D2}:{currentTime.Seconds:D2}";
        formator.Reposition();

    }
}
