/*
 * Serializable fields naming a Spine animation, plus an id, a weight and a loop flag.
 */
using App.Game.Arena.Animation;

namespace App.Game.Arena.Animation
{
    [System.Serializable]
    public class AnimationDescription {
        [SpineAnimation]
        public string name;
        public string id;
        public int weight;
        public bool loop;
    }
}
