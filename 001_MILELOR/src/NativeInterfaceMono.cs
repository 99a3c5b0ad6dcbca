using System;
using System.Runtime.InteropServices;
using BW.Types;

namespace BW
{
	public class NativeInterfaceMono : INative
	{
		#if UNITY_IOS && !UNITY_EDITOR
		public const string DllNameMono = "__Internal";
		#else
		public const string DllNameMono = "bw_connection_marshal";
		#endif

		public class MonoPInvokeCallbackAttribute : System.Attribute {
			public MonoPInvokeCallbackAttribute( Type t ) {
			}
		}

		private static ServerConnectionMono connection_;

		private ServerConnectionHandlerMono connectionHandler {
			get {
				return connection_.connectionHandler;
			}
		}

		private ServerMessageHandlerMono messageHandler {
			get {
				return connection_.messageHandler;
			}
		}

		public NativeInterfaceMono ()
		{
		}

		public void setConnection( ServerConnectionMono connection )
		{
			connection_ = connection;
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetConnectionCallback (long handle, DConnection callback);
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr nativeGetLastError();
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern long nativeCreateDebugMessageLogger();
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool nativeDestroyDebugMessageLogger (long handle);
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern long nativeCreateConnection( string publicKeyString, string digestString, uint maxExposedClientMethodCount, uint maxExposedBaseMethodCount, uint maxExposedCellMethodCount, double minSendInterval, float updateFrequency );
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool nativeDestroyConnection (long handle);
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern long nativeGetServerMessageHandlerHandle (long handle);
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern long nativeGetServerConnectionHandlerHandle (long handle);
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool nativeLogOnTo (long handle, string serverAddress, string username, string password, string clientContext, ConnectionTransport transport);
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool nativeLogOff (long handle);
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool nativeUpdate (long handle, float dt);
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool nativeUpdateServer (long handle);
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool nativeIsLoggingIn (long handle);
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool nativeIsOnline (long handle);
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool nativeIsOffline (long handle);
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool nativeGetProcessUnreliableMessagesOutOfOrder (long handle);
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool nativeSetProcessUnreliableMessagesOutOfOrder (long handle, bool val);
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern double nativeClientTime (long handle);
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern double nativeServerTime (long handle);
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern double nativeLastMessageTime (long handle);
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr nativeServerMsg (long handle);
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool nativePushServerEntityMessage (long handle, int msgID, int entityID, bool isForBaseEntity, IntPtr pstream, int size, int reliableType, bool isImmediate);
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern bool nativeAddMove(long handle, int entityID, int spaceID, int vehicleID, ref Vector3 localPos, ref Direction3D direction, bool onGround, ref Vector3 globalPos);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DConnection(int type, int status, IntPtr pmessage);
		private DConnection callbackConnection_;

		public System.IntPtr getLastError()
		{
			return nativeGetLastError();
		}

		public long createDebugMessageLogger()
		{
			return nativeCreateDebugMessageLogger();
		}

		public bool destroyDebugMessageLogger(long handle)
		{
			return nativeDestroyDebugMessageLogger(handle);
		}

		public long createConnection( string publicKeyString, EntityDefConstants constants, BW.ServerConnectionParams connectionParams ) {
			return nativeCreateConnection( publicKeyString, constants.digest, constants.maxExposedClientMethodCount, constants.maxExposedBaseMethodCount, constants.maxExposedCellMethodCount, connectionParams.MinSendInterval, connectionParams.UpdateFrequency );
		}

		public bool destroyConnection(long handle)
		{
			return nativeDestroyConnection(handle);
		}

		public long getServerMessageHandlerHandle (long handle)
		{
			return nativeGetServerMessageHandlerHandle(handle);
		}

		public long getServerConnectionHandlerHandle (long handle)
		{
			return nativeGetServerConnectionHandlerHandle(handle);
		}

		public bool logOnTo(long handle, string serverAddress, string username, string password,  string clientContext, ConnectionTransport transport )
		{
			return nativeLogOnTo(handle, serverAddress, username, password, clientContext, transport);
		}

		public bool logOff(long handle)
		{
			return nativeLogOff(handle);
		}

		public bool update(long handle, float dt)
		{
			return nativeUpdate(handle, dt);
		}

		public bool updateServer(long handle)
		{
			return nativeUpdateServer(handle);
		}

		public bool isLoggingIn(long handle)
		{
			return nativeIsLoggingIn(handle);
		}

		public bool isOnline(long handle)
		{
			return nativeIsOnline(handle);
		}

		public bool isOffline(long handle)
		{
			return nativeIsOffline(handle);
		}

		public bool getProcessUnreliableMessagesOutOfOrder(long handle)
		{
			return nativeGetProcessUnreliableMessagesOutOfOrder(handle);
		}

		public bool setProcessUnreliableMessagesOutOfOrder(long handle, bool v)
		{
			return nativeSetProcessUnreliableMessagesOutOfOrder(handle, v);
		}

		public double clientTime(long handle)
		{
			return nativeClientTime(handle);
		}

		public double serverTime(long handle)
		{
			return nativeServerTime(handle);
		}

		public double lastMessageTime(long handle)
		{
			return nativeLastMessageTime(handle);
		}

		public string serverMsg( long handle )
		{
			return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(nativeServerMsg(handle));
		}

		public bool pushServerEntityMessage(long handle, int msgID, int entityID, bool isForBaseEntity, IntPtr pstream, int size, ReliableType reliableType, bool isImmediate)
		{
			return nativePushServerEntityMessage(handle, msgID, entityID, isForBaseEntity, pstream, size, (int)reliableType, isImmediate);
		}

		public bool addMove(long handle, int entityID, int spaceID, int vehicleID, ref Vector3 localPos, ref Direction3D direction, bool onGround, ref Vector3 globalPos)
		{
			return NativeInterfaceMono.nativeAddMove(handle, entityID, spaceID, vehicleID, ref localPos, ref direction, onGround, ref globalPos);
		}

		public void setConnectionCallback( long handle ) {
			callbackConnection_ = new DConnection(monoConnection);
			nativesetConnectionCallback(handle, callbackConnection_);
		}

		[MonoPInvokeCallback(typeof (DConnection))]
		private static void monoConnection( int type, int status, IntPtr pmessage ) {
			connection_.connectionHandler.onConnection( type, status, pmessage  );
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetBasePlayerCreate (long handle, DBasePlayerCreate callback);
		public void setBasePlayerCreate( long handle ) {
			callbackBasePlayerCreate_ = new DBasePlayerCreate(monoBasePlayerCreate);
			nativesetBasePlayerCreate(handle, callbackBasePlayerCreate_);
		}
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DBasePlayerCreate(int playerID, short type, string templateID, IntPtr stream);
		private DBasePlayerCreate callbackBasePlayerCreate_;

		[MonoPInvokeCallback(typeof (DBasePlayerCreate))]
		private static void monoBasePlayerCreate( int playerID, short type, string templateID, IntPtr pstream ) {
			connection_.messageHandler.monoBasePlayerCreate( playerID, type, templateID, pstream );
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetCellPlayerCreate (long handle, DCellPlayerCreate callback);
		public void setCellPlayerCreate( long handle ) {
			callbackCellPlayerCreate_ = new DCellPlayerCreate(monoCellPlayerCreate);
			nativesetCellPlayerCreate(handle, callbackCellPlayerCreate_);
		}
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DCellPlayerCreate(int playerID, int spaceID, short spaceType, int vehicleID, IntPtr pos, float yaw, float pitch, float roll, IntPtr pstream);
		private DCellPlayerCreate callbackCellPlayerCreate_;

		[MonoPInvokeCallback(typeof (DCellPlayerCreate))]
		private static void monoCellPlayerCreate(int playerID, int spaceID, short spaceType, int vehicleID, IntPtr ppos, float yaw, float pitch, float roll, IntPtr pstream) {
			connection_.messageHandler.monoCellPlayerCreate( playerID, spaceID, spaceType, vehicleID, ppos, yaw, pitch, roll, pstream );
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetEntityControl (long handle, DEntityControl callback);
		public void setEntityControl( long handle ) {
			callbackEntityControl_ = new DEntityControl(monoEntityControl);
			nativesetEntityControl(handle, callbackEntityControl_);
		}
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DEntityControl(int id, bool control);
		private DEntityControl callbackEntityControl_;

		[MonoPInvokeCallback(typeof (DEntityControl))]
		private static void monoEntityControl(int id, bool control) {
			connection_.messageHandler.monoEntityControl( id, control );
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetEntityLeave (long handle, DEntityLeave callback);
		public void setEntityLeave( long handle ) {
			callbackEntityLeave_ = new DEntityLeave(monoEntityLeave);
			nativesetEntityLeave(handle, callbackEntityLeave_);
		}
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DEntityLeave( int id );
		private DEntityLeave callbackEntityLeave_;

		[MonoPInvokeCallback(typeof (DEntityLeave))]
		private static void monoEntityLeave( int id ) {
			connection_.messageHandler.monoEntityLeave( id );
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetEntityCreate (long handle, DEntityCreate callback);
		public void setEntityCreate( long handle ) {
			callbackEntityCreate_ = new DEntityCreate(monoEntityCreate);
			nativesetEntityCreate(handle, callbackEntityCreate_);
		}
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DEntityCreate(int id, short type, string templateID, int spaceID, int vehicleID, string volatilePackerType, IntPtr ppos, float yaw, float pitch, float roll, IntPtr pstream);
		private DEntityCreate callbackEntityCreate_;

		[MonoPInvokeCallback(typeof (DEntityCreate))]
		private static void monoEntityCreate(int id, short type, string templateID, int spaceID, int vehicleID, string volatilePackerType, IntPtr ppos, float yaw, float pitch, float roll, IntPtr pstream) {
			connection_.messageHandler.monoEntityCreate( id, type, templateID, spaceID, vehicleID, volatilePackerType, ppos, yaw, pitch, roll, pstream );
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetEntityProperties (long handle, DEntityProperties callback);
		public void setEntityProperties( long handle ) {
			callbackEntityProperties_ = new DEntityProperties(monoEntityProperties);
			nativesetEntityProperties(handle, callbackEntityProperties_);
		}

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DEntityProperties(int id, IntPtr pstream);
		private DEntityProperties callbackEntityProperties_;

		[MonoPInvokeCallback(typeof (DEntityProperties))]
		private static void monoEntityProperties(int id, IntPtr pstream) {
			connection_.messageHandler.monoEntityProperties( id, pstream );
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetEntityProperty (long handle, DEntityProperty callback);
		public void setEntityProperty( long handle ) {
			callbackEntityProperty_ = new DEntityProperty(monoEntityProperty);
			nativesetEntityProperty(handle, callbackEntityProperty_);
		}
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DEntityProperty(int id, int messageID, IntPtr pstream);
		private DEntityProperty callbackEntityProperty_;

		[MonoPInvokeCallback(typeof (DEntityProperty))]
		private static void monoEntityProperty( int id, int messageID, IntPtr pstream ) {
			connection_.messageHandler.monoEntityProperty( id, messageID, pstream);
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetNestedEntityProperty (long handle, DNestedEntityProperty callback);
		public void setNestedEntityProperty( long handle ) {
			callbackNestedEntityProperty_ = new DNestedEntityProperty(monoNestedEntityProperty);
			nativesetNestedEntityProperty(handle, callbackNestedEntityProperty_);
		}
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DNestedEntityProperty(int id, IntPtr pstream, bool isSlice);
		private DNestedEntityProperty callbackNestedEntityProperty_;

		[MonoPInvokeCallback(typeof (DNestedEntityProperty))]
		private static void monoNestedEntityProperty( int id, IntPtr pstream, bool isSlice ) {
			connection_.messageHandler.monoNestedEntityProperty( id, pstream, isSlice);
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetEntityMethod (long handle, DEntityMethod callback);
		public void setEntityMethod( long handle ) {
			callbackEntityMethod_ = new DEntityMethod(monoEntityMethod);
			nativesetEntityMethod(handle, callbackEntityMethod_);
		}
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DEntityMethod(int objectID, int messageID, IntPtr pstream);
		private DEntityMethod callbackEntityMethod_;

		[MonoPInvokeCallback(typeof (DEntityMethod))]
		private static void monoEntityMethod( int objectID, int messageID, IntPtr pstream ) {
			connection_.messageHandler.monoEntityMethod( objectID, messageID, pstream );
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetEntityMethodStreamSize (long handle, DEntityMethodStreamSize callback);
		public void setEntityMethodStreamSize( long handle ) {
			callbackEntityMethodStreamSize_ = new DEntityMethodStreamSize(monoEntityMethodStreamSize);
			nativesetEntityMethodStreamSize(handle, callbackEntityMethodStreamSize_);
		}
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int DEntityMethodStreamSize(int id, int methodID);
		private DEntityMethodStreamSize callbackEntityMethodStreamSize_;

		[MonoPInvokeCallback(typeof (DEntityMethodStreamSize))]
		private static int monoEntityMethodStreamSize( int id, int methodID ) {
			return connection_.messageHandler.monoEntityMethodStreamSize( id, methodID );
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetEntityPropertyStreamSize (long handle, DEntityPropertyStreamSize callback);
		public void setEntityPropertyStreamSize( long handle ) {
			callbackEntityPropertyStreamSize_ = new DEntityPropertyStreamSize(monoEntityPropertyStreamSize);
			nativesetEntityPropertyStreamSize(handle, callbackEntityPropertyStreamSize_);
		}
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int DEntityPropertyStreamSize(int id, int propertyID);
		private DEntityPropertyStreamSize callbackEntityPropertyStreamSize_;

		[MonoPInvokeCallback(typeof (DEntityPropertyStreamSize))]
		private static int monoEntityPropertyStreamSize( int id, int propertyID ) {
			return connection_.messageHandler.monoEntityPropertyStreamSize( id, propertyID );
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetEntityMoveWithError (long handle, DEntityMoveWithError callback);
		public void setEntityMoveWithError( long handle ) {
			callbackEntityMoveWithError_ = new DEntityMoveWithError(monoEntityMoveWithError);
			nativesetEntityMoveWithError(handle, callbackEntityMoveWithError_);
		}
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DEntityMoveWithError(int id, int vehicleID, IntPtr ppos, IntPtr pposError, float yaw, float pitch, float roll, bool isVolatile);
		private DEntityMoveWithError callbackEntityMoveWithError_;

		[MonoPInvokeCallback(typeof (DEntityMoveWithError))]
		private static void monoEntityMoveWithError( int id, int vehicleID, IntPtr ppos, IntPtr pposError, float yaw, float pitch, float roll, bool isVolatile ) {
			connection_.messageHandler.monoEntityMoveWithError( id, vehicleID, ppos, pposError, yaw, pitch, roll, isVolatile );
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetEntityNonVolatileMove (long handle, DEntityNonVolatileMove callback);
		public void setEntityNonVolatileMove( long handle ) {
			callbackEntityNonVolatileMove_ = new DEntityNonVolatileMove(monoEntityNonVolatileMove);
			nativesetEntityNonVolatileMove(handle, callbackEntityNonVolatileMove_);
		}
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DEntityNonVolatileMove(int id, int vehicleID, IntPtr ppos, float yaw, float pitch, float roll);
		private DEntityNonVolatileMove callbackEntityNonVolatileMove_;

		[MonoPInvokeCallback(typeof (DEntityNonVolatileMove))]
		private static void monoEntityNonVolatileMove( int id, int vehicleID, IntPtr ppos, float yaw, float pitch, float roll ) {
			connection_.messageHandler.monoEntityNonVolatileMove( id, vehicleID, ppos, yaw, pitch, roll );
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetEntityDetailedVolatileData (long handle, DEntityDetailedVolatileData callback);
		public void setEntityDetailedVolatileData( long handle ){
			callbackEntityDetailedVolatileData_ = new DEntityDetailedVolatileData(monoEntityDetailedVolatileData);
			nativesetEntityDetailedVolatileData(handle, callbackEntityDetailedVolatileData_);
		}
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DEntityDetailedVolatileData(int id, int vehicleID, IntPtr ppos, float yaw, float pitch, float roll);
		private DEntityDetailedVolatileData callbackEntityDetailedVolatileData_;

		[MonoPInvokeCallback(typeof (DEntityDetailedVolatileData))]
		private static void monoEntityDetailedVolatileData( int id, int vehicleID, IntPtr ppos, float yaw, float pitch, float roll ) {
			connection_.messageHandler.monoEntityDetailedVolatileData( id, vehicleID, ppos, yaw, pitch, roll );
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetSpaceProperty (long handle, DSpaceProperty callback);
		public void setSpaceProperty( long handle ){
			callbackSpaceProperty_ = new DSpaceProperty(monoSpaceProperty);
			nativesetSpaceProperty(handle, callbackSpaceProperty_);
		}

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DSpaceProperty(int spaceID, int propertyID, IntPtr stream);
		private DSpaceProperty callbackSpaceProperty_;

		[MonoPInvokeCallback(typeof (DSpaceProperty))]
		private static void monoSpaceProperty( int spaceID, int propertyID, IntPtr pstream ) {
			connection_.messageHandler.monoSpaceProperty( spaceID, propertyID, pstream );
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetNestedSpaceProperty (long handle, DNestedSpaceProperty callback);

		public void setNestedSpaceProperty( long handle ){
			callbackNestedSpaceProperty_ = new DNestedSpaceProperty(monoNestedSpaceProperty);
			nativesetNestedSpaceProperty(handle, callbackNestedSpaceProperty_);
		}
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DNestedSpaceProperty(int spaceID, IntPtr stream, bool isSlice);
		private DNestedSpaceProperty callbackNestedSpaceProperty_;

		[MonoPInvokeCallback(typeof (DNestedSpaceProperty))]
		private static void monoNestedSpaceProperty( int spaceID, IntPtr pstream, bool isSlice ) {
			connection_.messageHandler.monoNestedSpaceProperty( spaceID, pstream, isSlice );
		}
		
		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetSpaceCreate (long handle, DSpaceCreate callback);

		public void setSpaceCreate( long handle ){
			callbackSpaceCreate_ = new DSpaceCreate(monoSpaceCreate);
			nativesetSpaceCreate(handle, callbackSpaceCreate_);
		}

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DSpaceCreate(int spaceID, short type);
		private DSpaceCreate callbackSpaceCreate_;

		[MonoPInvokeCallback(typeof (DSpaceCreate))]
		private static void monoSpaceCreate( int spaceID, short type ) {
			connection_.messageHandler.monoSpaceCreate( spaceID, type );
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetSpaceDestroy (long handle, DSpaceDestroy callback);
		public void setSpaceDestroy( long handle ) {
			callbackSpaceDestroy_ = new DSpaceDestroy(monoSpaceDestroy);
			nativesetSpaceDestroy(handle, callbackSpaceDestroy_);
		}

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DSpaceDestroy(int spaceID);
		private DSpaceDestroy callbackSpaceDestroy_;

		[MonoPInvokeCallback(typeof (DSpaceDestroy))]
		private static void monoSpaceDestroy( int spaceID ) {
			connection_.messageHandler.monoSpaceDestroy( spaceID );
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetStreamComplete (long handle, DStreamComplete callback);

		public void setStreamComplete( long handle ) {
			callbackStreamComplete_ = new DStreamComplete(monoStreamComplete);
			nativesetStreamComplete(handle, callbackStreamComplete_);
		}

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DStreamComplete(ushort id, IntPtr pdesc, IntPtr pstream);
		private DStreamComplete callbackStreamComplete_;

		[MonoPInvokeCallback(typeof (DStreamComplete))]
		private static void monoStreamComplete( ushort id, IntPtr pdesc, IntPtr pstream ) {
			connection_.messageHandler.monoStreamComplete( id, pdesc, pstream );
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetEntitiesReset (long handle, DEntitiesReset callback);

		public void setEntitiesReset( long handle ) {
			callbackEntitiesReset_ = new DEntitiesReset(monoEntitiesReset);
			nativesetEntitiesReset(handle, callbackEntitiesReset_);
		}
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DEntitiesReset(bool keepPlayerOnBase);
		private DEntitiesReset callbackEntitiesReset_;

		[MonoPInvokeCallback(typeof (DEntitiesReset))]
		private static void monoEntitiesReset( bool keepPlayerOnBase ) {
			connection_.messageHandler.monoEntitiesReset( keepPlayerOnBase );
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetRestoreClient (long handle, DRestoreClient callback);

		public void setRestoreClient( long handle ) {
			callbackRestoreClient_ = new DRestoreClient(monoRestoreClient);
			nativesetRestoreClient(handle, callbackRestoreClient_);
		}
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DRestoreClient(int id, int spaceID, int vehicleID, IntPtr ppos, IntPtr pdir, IntPtr pstream);
		private DRestoreClient callbackRestoreClient_;

		[MonoPInvokeCallback(typeof (DRestoreClient))]
		private static void monoRestoreClient(int id, int spaceID, int vehicleID, IntPtr ppos, IntPtr pdir, IntPtr pstream) {
			connection_.messageHandler.monoRestoreClient(id, spaceID, vehicleID, ppos, pdir, pstream );
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetEnableEntitiesRejected (long handle, DEnableEntitiesRejected callback);

		public void setEnableEntitiesRejected( long handle ) {
			callbackEnableEntitiesRejected_ = new DEnableEntitiesRejected(monoEnableEntitiesRejected);
			nativesetEnableEntitiesRejected(handle, callbackEnableEntitiesRejected_);
		}

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DEnableEntitiesRejected();
		private DEnableEntitiesRejected callbackEnableEntitiesRejected_;

		[MonoPInvokeCallback(typeof (DEnableEntitiesRejected))]
		private static void monoEnableEntitiesRejected() {
			connection_.messageHandler.monoEnableEntitiesRejected();
		}

		[DllImport(DllNameMono, CallingConvention = CallingConvention.Cdecl)]
		private static extern void nativesetBeforeSend (long handle, DBeforeSend callback);

		public void setBeforeSend( long handle )
		{
			callbackBeforeSend_ = new DBeforeSend(monoBeforeSend);
			nativesetBeforeSend( handle, callbackBeforeSend_);
		}

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DBeforeSend();
		private DBeforeSend callbackBeforeSend_;

		[MonoPInvokeCallback(typeof (DBeforeSend))]
		private static void monoBeforeSend()
		{
			connection_.messageHandler.monoBeforeSend();
		}
	}
}
