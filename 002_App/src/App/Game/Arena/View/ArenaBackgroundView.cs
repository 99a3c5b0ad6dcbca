/*
 * Arena background that is configured from an arena type. Configuration places the left and right
 * border objects, sizes the parallax layers to the playing field and initializes the plants with
 * the main camera. After that, each frame moves every layer according to the camera position and
 * view rectangle.
 */
using UnityEngine;
using Game;
using App.Game;

namespace App.Game.Arena.View
{
    public class ArenaBackgroundView : MonoBehaviour
    {

        [SerializeField]
        private Transform borderLeft = null;

        [SerializeField]
        private Transform borderRight = null;

        [SerializeField]
        private ArenaCamera cam = null;

        [SerializeField]
        private FXLineView waveLine = null;

        [SerializeField]
        private ArenaBackgroundParallaxLayer[] parallaxLayers = null;

        [SerializeField]
        private ArenaBackgroundPlants plants = null;

        private float parallaxLayerZeroWidth;
        private float parallaxLayerZeroHeight;

        private float arenaFieldWidth;
        private float arenaFieldHeight;

        private float borderLeftX;
        private float borderRightX;

        private float borderDownY;
        private float borderUpY;



        public ArenaCamera Camera
        {
            get { return cam; }
        }

        public FXLineView WaveLine
        {
            get { return waveLine; }
        }
        /// <summary>
        /// Border points 0 and 2 are read as opposite corners. With (-50,-30) and (50,30) the field
        /// is 100 wide and 60 high, and (-50,-30) is passed to each layer as the bottom-left
        /// origin. Abs keeps the sizes positive whichever corner holds the larger value.
        /// </summary>
        public void Configurate(ConfigArenaTypes.ArenaType config)
        {
            borderLeftX = config.Borders.Points[0].X;
            borderRightX = config.Borders.Points[2].X;

            borderDownY = config.Borders.Points[0].Y;
            borderUpY = config.Borders.Points[2].Y;

            borderLeft.position = new Vector3(borderLeftX, 0, borderLeft.position.z);
            borderRight.position = new Vector3(borderRightX, 0, borderLeft.position.z);

            arenaFieldWidth = Mathf.Abs( borderRightX - borderLeftX);
            arenaFieldHeight = Mathf.Abs(borderUpY - borderDownY);

            
            for (int i = 0; i < parallaxLayers.Length; i++)
            {
                parallaxLayers[i].Init(arenaFieldWidth, arenaFieldHeight, borderLeftX, borderDownY);
            }

            plants.Init(cam.Main);
        }

        /// <summary>
        /// Each layer receives the camera's current position and view rectangle every frame, so
        /// layer placement follows the camera directly.
        /// </summary>
        public void FrameUpdate(float deltaTime)
        {
            for (int i = 0; i < parallaxLayers.Length; i++)
            {
                parallaxLayers[i].PositionUpdate(Camera.Position, Camera.ViewRect);
            }
        }
    }
}
