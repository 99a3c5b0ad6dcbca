using UnityEngine;
using Fish2.UI.Utils;

namespace Fish2.UI.Common.TweenHelpers
{
    /// <summary>
    /// Класс для хелпера непрерывных шелковых твинов для привлечения внимания игрока
    /// </summary>
    public class UI_Tween_Attention : MonoBehaviour
    {
        private AbstractGoTweenCollection tween;

        void Start() {
            // Builds a looping attention tween on this transform and starts it.
            tween = UI_UtilsTweenFactory.CreateTween_Attention1(transform, 5f, 0.05f, 0.5f);
            tween.restart(true);
        }

        void OnDestroy() {
            if (tween != null) {
                // Rewinds before destroying so the transform returns to its pre-tween pose.
                tween.rewind(true);
                tween.destroy();
                tween = null;
            }
        }
    }
}
