using System;
using System.Runtime.InteropServices;
using BW.Types;

namespace BW
{
    /// <summary>
    /// Receives the native message callbacks NativeInterfaceMono forwards: copies the bw_stream,
    /// position (float[3] x,y,z) and direction (float[3] roll,pitch,yaw) arguments into managed
    /// values and hands them to the ConnectionWithModel.
    /// </summary>
    public class ServerMessageHandlerMono
    {
        private readonly ConnectionWithModel connection_;

        public ServerMessageHandlerMono(ConnectionWithModel connection) { connection_ = connection; }

        /// <summary>
        /// Registers every message callback with the native handle (0 registers none).
        /// </summary>
        public void setHandler(long handle, INative native)
        {
            if (handle == 0)
                return;
            native.setBasePlayerCreate(handle);
            native.setCellPlayerCreate(handle);
            native.setEntityControl(handle);
            native.setEntityLeave(handle);
            native.setEntityCreate(handle);
            native.setEntityProperties(handle);
            native.setEntityProperty(handle);
            native.setNestedEntityProperty(handle);
            native.setEntityMethod(handle);
            native.setEntityMethodStreamSize(handle);
            native.setEntityPropertyStreamSize(handle);
            native.setEntityMoveWithError(handle);
            native.setEntityNonVolatileMove(handle);
            native.setEntityDetailedVolatileData(handle);
            native.setSpaceProperty(handle);
            native.setNestedSpaceProperty(handle);
            native.setSpaceCreate(handle);
            native.setSpaceDestroy(handle);
            native.setStreamComplete(handle);
            native.setEntitiesReset(handle);
            native.setRestoreClient(handle);
            native.setEnableEntitiesRejected(handle);
            native.setBeforeSend(handle);
        }

        /// <summary>
        /// An exception must not unwind into the native caller, so it is logged here.
        /// </summary>
        private static void guard(Action dispatch)
        {
            try { dispatch(); }
            catch (Exception e) { Log.ERROR_MSG(e.ToString()); }
        }

        private static BinaryIStream stream(IntPtr pstream) { return BinaryIStream.FromNative(pstream); }

        private static Vector3 vector(IntPtr p)
        {
            float[] v = new float[3];
            if (p != IntPtr.Zero)
                Marshal.Copy(p, v, 0, 3);
            return new Vector3(v[0], v[1], v[2]);
        }

        private static Direction3D direction(IntPtr p)
        {
            Vector3 v = vector(p);
            return new Direction3D(v.x, v.y, v.z);
        }

        public void monoBasePlayerCreate(int playerID, short type, string templateID, IntPtr pstream)
        {
            guard(() => connection_.onBasePlayerCreate(playerID, type, stream(pstream)));
        }

        public void monoCellPlayerCreate(int playerID, int spaceID, short spaceType, int vehicleID, IntPtr ppos, float yaw, float pitch, float roll, IntPtr pstream)
        {
            guard(() => connection_.onCellPlayerCreate(playerID, spaceID, vehicleID, vector(ppos), new Direction3D(roll, pitch, yaw), stream(pstream)));
        }

        public void monoEntityControl(int id, bool control) { guard(() => connection_.onEntityControl(id, control)); }

        public void monoEntityLeave(int id) { guard(() => connection_.onEntityLeave(id)); }

        public void monoEntityCreate(int id, short type, string templateID, int spaceID, int vehicleID, string volatilePackerType, IntPtr ppos, float yaw, float pitch, float roll, IntPtr pstream)
        {
            guard(() => connection_.onEntityCreate(id, type, spaceID, vehicleID, vector(ppos), new Direction3D(roll, pitch, yaw), stream(pstream)));
        }

        public void monoEntityProperties(int id, IntPtr pstream) { guard(() => connection_.onEntityProperties(id, stream(pstream))); }

        public void monoEntityProperty(int id, int propertyID, IntPtr pstream) { guard(() => connection_.onEntityProperty(id, propertyID, stream(pstream))); }

        public void monoNestedEntityProperty(int id, IntPtr pstream, bool isSlice) { guard(() => connection_.onNestedEntityProperty(id, stream(pstream), isSlice)); }

        public void monoEntityMethod(int id, int methodID, IntPtr pstream) { guard(() => connection_.onEntityMethod(id, methodID, stream(pstream))); }

        public int monoEntityMethodStreamSize(int id, int methodID) { return connection_.entityMethodStreamSize(id, methodID); }

        public int monoEntityPropertyStreamSize(int id, int propertyID) { return connection_.entityPropertyStreamSize(id, propertyID); }

        public void monoEntityMoveWithError(int id, int vehicleID, IntPtr ppos, IntPtr pposError, float yaw, float pitch, float roll, bool isVolatile)
        {
            guard(() => connection_.onEntityMove(id, vehicleID, vector(ppos), vector(pposError), new Direction3D(roll, pitch, yaw)));
        }

        public void monoEntityNonVolatileMove(int id, int vehicleID, IntPtr ppos, float yaw, float pitch, float roll)
        {
            guard(() => connection_.onEntityMove(id, vehicleID, vector(ppos), Vector3.zero, new Direction3D(roll, pitch, yaw)));
        }

        public void monoEntityDetailedVolatileData(int id, int vehicleID, IntPtr ppos, float yaw, float pitch, float roll)
        {
            guard(() => connection_.onEntityMove(id, vehicleID, vector(ppos), Vector3.zero, new Direction3D(roll, pitch, yaw)));
        }

        public void monoSpaceProperty(int spaceID, int propertyID, IntPtr pstream) { guard(() => connection_.onSpaceProperty(spaceID, propertyID, stream(pstream))); }

        public void monoNestedSpaceProperty(int spaceID, IntPtr pstream, bool isSlice) { guard(() => connection_.onNestedSpaceProperty(spaceID, stream(pstream), isSlice)); }

        public void monoSpaceCreate(int spaceID, short type) { guard(() => connection_.onSpaceCreate(spaceID, type)); }

        public void monoSpaceDestroy(int spaceID) { guard(() => connection_.onSpaceDestroy(spaceID)); }

        public void monoStreamComplete(ushort id, IntPtr pdesc, IntPtr pstream)
        {
            guard(() => connection_.onStreamComplete(id, Marshal.PtrToStringUTF8(pdesc), stream(pstream)));
        }

        public void monoEntitiesReset(bool keepPlayerOnBase) { guard(() => connection_.onEntitiesReset(keepPlayerOnBase)); }

        public void monoRestoreClient(int id, int spaceID, int vehicleID, IntPtr ppos, IntPtr pdir, IntPtr pstream)
        {
            guard(() => connection_.onRestoreClient(id, spaceID, vehicleID, vector(ppos), direction(pdir), stream(pstream)));
        }

        public void monoEnableEntitiesRejected() { Log.ERROR_MSG("Server rejected enabling entities"); }

        public void monoBeforeSend() { guard(() => connection_.onBeforeSend()); }
    }
}
