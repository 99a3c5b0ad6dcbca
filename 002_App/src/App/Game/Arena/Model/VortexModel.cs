/*
 * Client model for a vortex entity: Prepare copies the server's vortex type into TypeID, and
 * Radius reads the server size on every access instead of caching it.
 */
using AppModel;
using BW;
using BW.Extensions;
using UnityEngine;

namespace App.Game.Arena.Model
{
    public class VortexModel: EntityModelAbstract, AppModel.IVortexExtension
    {
        public VortexModel(): base()
        {

        }
        public override string Type
        {
            get { return "Vortex"; }
        }

        public float Radius
        {
            get
            {
                return ServerEntity<Vortex>().size;
            }
        }

        public override void Prepare<T>(T entity)
        {
            base.Prepare(entity);
            TypeID = (int)ServerEntity<Vortex>().typeVortex;
        }
    }
}
