/*
 * One animated digit per UI_ScoreBit, and UI_Scoreboard splits a score across a row of these
 * digits. The scoreboard moves its shown score toward the target on a fixed repeating timer and
 * hands each bit its decimal digit. A bit that changes value slides its old label down and out
 * while the new label drops in from above and fades in.
 */
using UnityEngine;

namespace Fish2.UI.Battle.Ingame.Stats.Elements
{
    public class UI_ScoreBit:MonoBehaviour
    {
        /// <summary>
        /// Expects two labels: index 0 shows the outgoing value and index 1 the incoming one.
        /// </summary>
        [SerializeField] private UILabel[] labels;
        
        private const float cShift = 20;

        /// <summary>
        /// Starts at 0, so a bit asked to show 0 before any change does not animate.
        /// </summary>
        private int currentValue;

        AbstractGoTweenCollection tween;

        UILabel previous;
        UILabel current;

        void Awake()
        {
            this.previous = labels[0];
            this.current = labels[1];

            float duration = 0.414f;

            // The outgoing label leaves in half the time the incoming one takes to arrive, so the
            // old digit is gone before the new one settles.
            this.tween = new GoTweenFlow()
                //Current
                .insert(0, new GoTween(current.transform, duration, 
                    new GoTweenConfig().localPosition(Vector3.zero)
                        .setEaseType(GoEaseType.SineOut)))
                .insert(0, new GoTween(current, duration,
                    new GoTweenConfig().floatProp("alpha", 1)
                                       .setEaseType(GoEaseType.SineOut)))
                //Previous
                .insert(0, new GoTween(previous.transform, duration * 0.5f,
                    new GoTweenConfig().localPosition(Vector3.down * cShift)
                        .setEaseType(GoEaseType.SineIn)))
                .insert(0, new GoTween(previous, duration * 0.5f,
                    new GoTweenConfig().floatProp("alpha", 0)
                                       .setEaseType(GoEaseType.SineIn)))
                ;
        }


        public void SetBit(int value)
        {
            if(currentValue == value) { return; }
            
            var previous = this.labels[0];
            var current = this.labels[1];

            previous.text = currentValue.ToString();
            current.text = value.ToString();

            // The incoming label is reset above and fully transparent before each restart, so
            // every change plays from the same start.
            current.transform.localPosition = Vector3.up * cShift;
            current.alpha = 0;
            
            this.currentValue = value;
            
            tween.restart();
        }

        void OnDestroy()
        {
            if(tween != null)
            {
                tween.destroy();
                tween = null;
            }
        }
    }

    public class UI_Scoreboard : MonoBehaviour
    {
        [SerializeField] private UI_ScoreBit[] bits;

        public const float cRepeateRate = 0.46f;

        private int targetScore;
        private int currentScore;

        void Awake()
        {
            this.InvokeRepeating("Repeat", 0, cRepeateRate);
        }

        /// <summary>
        /// Runs every 0.46 s and also uses 0.46 as the lerp fraction, so each step covers 46% of
        /// the remaining gap, rounded toward zero. Example: 0 to 100 shows 46, then 70, and so on.
        /// When rounding stops the value moving, for instance at 99 where 99.46 becomes 99, it
        /// snaps to the target.
        /// </summary>
        private void Repeat()
        {
            if(currentScore != targetScore)
            {
                var beforeLerp = currentScore;

                currentScore = (int)Mathf.Lerp(currentScore, targetScore, cRepeateRate);

                if(currentScore == beforeLerp)
                {
                    currentScore = targetScore;
                }

                SyncWithScore(currentScore);
            }
        }

        public void SetScore(int value)
        {
            this.targetScore = value;
        }

        /// <summary>
        /// Splits the value into decimal digits and fills the bits from the right. Example: 305
        /// with five bits shows 0 0 3 0 5. A value of 0 or less yields no digits, so every bit
        /// shows 0. Digits beyond the number of bits are dropped from the left.
        /// </summary>
        private void SyncWithScore(int value)
        {
            int copy;
            int digits = 0;

            copy = value;

            for(int i = 1; copy > 0; i++)
            {
                digits = i;
                copy /= 10;
            }

            int[] numbers = new int[digits];

            copy = value;

            for(int i = digits - 1; copy > 0; i--)
            {
                numbers[i] = copy % 10;
                copy /= 10;
            }

            for(int i = bits.Length - 1, z = numbers.Length - 1; i >= 0; i--)
            {
                bits[i].SetBit(z >= 0 ? numbers[z--] : 0);
            }
        }

        void OnDestroy()
        {
            CancelInvoke();
        }
    }
}
