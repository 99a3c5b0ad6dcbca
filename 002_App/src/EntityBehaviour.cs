/*
 * Binds a GameObject to a BW entity. Entering the world snaps the transform to the entity's pose
 * and activates the object, and leaving deactivates it. Each frame the transform eases toward that
 * pose; for the player, the transform is first passed to moveLocally. Setting the entity to null
 * destroys the GameObject.
 */
using BW;
using BW.Types;
using System;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;

public class EntityBehaviour : MonoBehaviour
{
    private BW.Entity entity_;

    public BW.Entity entity
    {
        get { return this.entity_; }
        set
        {
            this.entity_ = value;
            if (value == null)
            {
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }
    }

    public void onBecomeNonPlayer()
    {
    }

    public void onBecomePlayer()
    {
    }

    public void onChangeControl(bool isControlling)
    {
    }

    public void onEnterAoI(ref BW.EntityEntryBlocker blocker)
    {
    }

    public void onEnterWorld()
    {
        // Update the entity transform from server
        transform.position = entity.position.ToUnityPosition();
        transform.rotation = entity.direction.ToUnityRotation();

        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
    }

    public void onLeaveAoI()
    {
    }

    public void onLeaveWorld()
    {
        gameObject.SetActive(false);
    }

    public void onPropertyChange(string propertyName)
    {
    }

    void Update()
    {
        // Update can run before an entity is assigned, so those frames do nothing.
        if (entity == null)
            return;

        if (entity.isPlayer)
            entity.moveLocally(gameObject.transform.position.ToBWPosition(), gameObject.transform.eulerAngles.ToBWDirection(), true);

        SyncTransformToServer();
    }

    private void SyncTransformToServer()
    {
        // A factor of 10 × deltaTime closes about a sixth of the gap per frame at 60 fps; Unity
        // clamps it to 1 on frames over 0.1 s, which snaps to the entity pose.
        transform.position = Vector3.Lerp(transform.position, entity.position.ToUnityPosition(), 10 * Time.deltaTime);
        transform.rotation = Quaternion.Slerp(transform.rotation, entity.direction.ToUnityRotation(), 10 * Time.deltaTime);
    }
}
