/*
 * Client model for a wall that converts the server wall's size and angle into a scale and a Y
 * rotation when it is initialized.
 */
using AppModel;
using BW;
using Types = BW.Types;
using BW.Extensions;
using UnityEngine;
namespace App.Game.Arena.Model
{
    public class WallModel : EntityModelAbstract, AppModel.IWallExtension
    {
        private Vector3 scale = Vector3.one;

        private Vector3 rotation = Vector3.zero;

        public WallModel()
            : base()
        {

        }

        public Vector3 Scale
        {
            get {
                return scale; }
        }

        public Vector3 Rotation
        {
            get { return rotation; }
        }


        public override string Type
        {
            get {
                return "Wall";
            }
        }

        public override void Init(View.IEntityView view)
        {
            base.Init(view);

            Types.Vector2 size = ServerEntity<Wall>().size;
            // The server size is two-dimensional, so its y component drives the z scale and the
            // height scale stays 1.
            scale.x = size.x;
            scale.z = size.y;

            float angle = ServerEntity<Wall>().angle;
            // 57.29578 converts radians to degrees: an angle of 0 gives 90 degrees, and π/2 gives
            // 0.
            rotation.y = 90 - 57.29578f * angle; 

        }
    }
}
