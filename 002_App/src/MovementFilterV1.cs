/*
 * Movement filter that shows an entity 0.1 s behind the given time. It interpolates x and z
 * between the two latest input samples when that delayed time falls between their timestamps, and
 * otherwise snaps to the latest sample. input shifts the current sample into previousState and
 * takes the new one from the base's lastInput_. Example: samples at 1.0 and 1.1 with time 1.15
 * give a delayed time of 1.05 and progress 0.5.
 */
using UnityEngine;

public class MovementFilterV1 : BW.MovementFilter
{
    BW.Types.Vector3 pos;
    BW.MovementFilter.Sample previousState;
    BW.MovementFilter.Sample state;
    BW.Entity _vehicle;
    BW.Types.Direction3D _direction;
    private bool entityInterpolationEnabled = true;
    public MovementFilterV1(BW.IFilterEnvironment environment)
        : base(environment)
    {

    }

    protected override void input(double time, BW.Entity vehicle, BW.Types.Vector3 position, BW.Types.Vector3 positionError, BW.Types.Direction3D direction)
    {
        _vehicle = vehicle;
        previousState = state;
        // The new sample comes from the base class's lastInput_.
        state = lastInput_;
        _direction = direction;
    }

    protected override void output(double time)
    {
        double delay = 0.1;
        double timeDilated = time - delay;

        double t0 = previousState.time;
        double t1 = state.time;

        // The interpolating branch writes only x and z, so y keeps whatever value the last snap
        // left.
        if (entityInterpolationEnabled && timeDilated <= t1 && timeDilated >= t0)
        {

            double duration = t1 - t0;
            double diff = timeDilated - t0;

            float progress = (float)(diff / duration);

            pos.x = Mathf.Lerp(previousState.position.x, state.position.x, progress);
            pos.z = Mathf.Lerp(previousState.position.z, state.position.z, progress);
        }
        else
        {
            // Snapping copies all three components of the latest sample.
            pos = state.position;
        }
    }

    protected override void reset(double time)
    {
    }

    protected override BW.Entity filteredVehicle
    {
        get { return this._vehicle; }
    }
    protected override BW.Types.Vector3 filteredPosition
    {
        get { return pos; }
    }

    protected override BW.Types.Direction3D filteredDirection
    {
        get { return _direction; }
    }
}
