/*
 * Entity-view animation contract: play or measure named clips, change speed, and reset or prepare
 * state.
 */
namespace App.Game.Arena.Animation
{
    public interface IAnimation
    {
        float  Speed  { get; set; }

        void   Play(string animationPlay, bool stateSet = false);

        float  Length(string anim);

        void   StateReset();

        void   StatePrepare();
    }
}
