/*
 * Implements the filter environment hooks as stubs that return false for both the drop point and
 * on-ground queries.
 */
using BW.Types;

namespace AppModel
{
    public class FilterEnvironment : BW.IFilterEnvironment
    {
        public bool filterDropPoint(int spaceID, Vector3 fall, Vector3 land, Vector3 groundNormal)
        {
            return false;
        }

        public bool resolveOnGroundPosition(Vector3 position, bool isOnGround)
        {
            return false;
        }
    }
}
