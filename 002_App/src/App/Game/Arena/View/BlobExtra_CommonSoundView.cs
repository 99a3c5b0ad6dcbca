/*
 * Blob extra that plays a looping sound event for as long as the extra runs. Every Start call
 * stops any previous sound and plays a new one attached to the blob's transform, even when
 * base.Start returns early because the extra was already started. Stop and Clear both release the
 * sound. Releasing twice does nothing the second time, because the field is nulled.
 */
namespace App.Game.Arena.View {
    public class BlobExtra_CommonSoundView : BlobExtraViewAbstract {
        private string soundEventId;
        private AudioObject idleSoundObj;

        public BlobExtra_CommonSoundView(string soundEventId) {
            this.soundEventId = soundEventId;
        }

        public override IBlobExtraView Start(uint id, BlobView view, params object[] param) {
            ClearSound();

            idleSoundObj = AudioController.Play(soundEventId, view.transform);

            return base.Start(id, view, param);
        }

        public override void Stop() {
            base.Stop();
            ClearSound();
        }

        protected override void Clear() {
            base.Clear();
            ClearSound();
        }

        /// <summary>
        /// Stops the sound and nulls the reference so later calls skip it.
        /// </summary>
        private void ClearSound() {
            if (idleSoundObj != null) {
                idleSoundObj.Stop();
                idleSoundObj = null;
            }
        }
    }
}
