/*
 * Client model for a wave: Init derives the wave's length and heading from its first two server
 * coordinates, while width and start position are read from the server entity on each access.
 */
using AppModel;
using BW;
using Types = BW.Types;
using BW.Extensions;
using UnityEngine;
namespace App.Game.Arena.Model
{
    public class WaveModel : EntityModelAbstract, AppModel.IWaveExtension
    {
        public WaveModel()
            : base()
        {

        }

        public override string Type
        {
            get {
                return "Wave";
            }
        }
        public float Length
        {
            get;
            private set;
        }

        public float Angle
        {
            get;
            private set;
        }

        public float Width
        {
            get { return ServerEntity<Wave>().width; }
        }

        public Types.Vector3 PositionStart
        {
            get
            {
                return ServerEntity<Wave>().coordinates[0];
            }
        }
        public override void Init(View.IEntityView view)
        {
            base.Init(view);

            StreamList<Types.Vector3> coordinates =  ServerEntity<Wave>().coordinates;

            // Only x and z are used, so height differences do not count, and at least two
            // coordinates are needed. Example: from (0,0,0) to (3,0,4) gives Length 5 and Angle of
            // about -53.13 degrees.
            BW.Types.Vector3 vector3 =new BW.Types.Vector3(coordinates[1].x - coordinates[0].x, 0, coordinates[1].z - coordinates[0].z);
            Length = vector3.length();
            Angle = -Mathf.Atan2(vector3.z, vector3.x) * 57.29578f; 

        }
    }
}
