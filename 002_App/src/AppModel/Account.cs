using BW;
using BW.Types;
using AppModel.CellMB;
using BaseAccount = AppModel.BaseMB.Account;

namespace AppModel
{
    public class Account : BW.Entity
    {
        public Account(BW.ConnectionWithModel connection):
            base(connection)
        {
            base_ = new BaseAccount(this);
        }

        public override string entityTypeName { get { return "Account"; } }

        /* StringProperty */
        protected string requiredVersion_1_0_33_;
        public string requiredVersion_1_0_33 { get { return requiredVersion_1_0_33_; } }


        BaseAccount base_;
        public BaseAccount baseMB { get { return base_; } }

        protected

            /*
              sync with baseplayer 

              Auto-generated. Do not edit!
            */
            override bool

        initBasePlayerFromStream(BinaryIStream stream)
        {
            stream.read(ref requiredVersion_1_0_33_);
            return !stream.error;
        }

        protected

            /*
            sync with cellplayer 

            Auto-generated. Do not edit!
          */
            override bool

        initCellPlayerFromStream(BinaryIStream stream)
        {
            return !stream.error;
        }

        protected override void createExtension(BW.EntityExtensionFactoryBase factory)
        {
            EntityExtensionFactory factoryEx = factory as EntityExtensionFactory;
            if (factoryEx == null)
                return;

            IEntityExtension e = factoryEx.createForEntity(this);
            if (e != null && factory.slot >= 0)
                setExtension(e, factory.slot);
        }

        protected override void

        onProperty(int propertyID, BinaryIStream stream, bool shouldCallback)

        {
            switch (propertyID)
            {
                case 0:
                    stream.read(ref requiredVersion_1_0_33_);
                    if (shouldCallback) callPropertyChange("requiredVersion_1_0_33");
                    break;
                default:
                    break;
            };
        }

        protected override void onMethod(int methodID, BinaryIStream stream)
        {
            switch (methodID)
            {
                case 1: { // onCmdResponse
                        short cmdID = default(short);
                        stream.read(ref cmdID);
                        short status = default(short);
                        stream.read(ref status);
                        BW.Types.Blob data = default(BW.Types.Blob);
                        stream.read(ref data);
                        onCmdResponse(cmdID, status, data);
                        break;
                    }

                case 2: { // onCmdResponseExt
                        short cmdID = default(short);
                        stream.read(ref cmdID);
                        short status = default(short);
                        stream.read(ref status);
                        BW.Types.Blob data = default(BW.Types.Blob);
                        stream.read(ref data);
                        BW.Types.Blob dataEx = default(BW.Types.Blob);
                        stream.read(ref dataEx);
                        onCmdResponseExt(cmdID, status, data, dataEx);
                        break;
                    }

                case 5: { // sendClientDiff
                        BW.Types.Blob pdata = default(BW.Types.Blob);
                        stream.read(ref pdata);
                        ushort isFull = default(ushort);
                        stream.read(ref isFull);
                        ushort isBattleResults = default(ushort);
                        stream.read(ref isBattleResults);
                        sendClientDiff(pdata, isFull, isBattleResults);
                        break;
                    }

                case 3: { // onKickedFromServer
                        string reason = default(string);
                        stream.read(ref reason);
                        ushort argsSize = default(ushort);
                        stream.read(ref argsSize);
                        uint postID = default(uint);
                        stream.read(ref postID);
                        onKickedFromServer(reason, argsSize, postID);
                        break;
                    }

                case 0: { // onJoinArenaFailure
                        onJoinArenaFailure();
                        break;
                    }

                case 4: { // onShowNotification
                        BW.Types.Blob notification = default(BW.Types.Blob);
                        stream.read(ref notification);
                        onShowNotification(notification);
                        break;
                    }

                default:
                    Log.ERROR_MSG("Account.onMethod: Unknown method " + methodID);
                    break;
            };
        }

        protected override void onNestedProperty(BinaryIStream stream, bool isSlice, bool shouldCallback)
        {
            if (isSlice)
                onSlicedPropertyChange(stream, shouldCallback);
            else
                onSinglePropertyChange(stream, shouldCallback);
        }
        protected override int getMethodStreamSize(int methodID)
        {
            switch (methodID)
            {
                case 1: //onCmdResponse
                    return -1;
                case 2: //onCmdResponseExt
                    return -1;
                case 5: //sendClientDiff
                    return -4;
                case 3: //onKickedFromServer
                    return -1;
                case 0: //onJoinArenaFailure
                    return 0;
                case 4: //onShowNotification
                    return -1;
                default:
                    Log.ERROR_MSG("Account.getMethodStreamSize: Unknown method " + methodID);
                    return 0;
            };
        }
        protected override int getPropertyStreamSize(int propertyID)
        {
            switch (propertyID)
            {
                case 0: // requiredVersion_1_0_33
                    return -1;
                default:
                    Log.ERROR_MSG("Account.getPropertyStreamSize: Unknown property " + propertyID);
                    return 0;
            };
        }
        protected override void onExtensionAdded(int slot, BW.IEntityExtension ext) {
            refreshCallableExtensions();
        }
        protected override void onExtensionRemoved(int slot, BW.IEntityExtension ext) {
            refreshCallableExtensions();
        }
        protected override void onExtensionsCleared() {
            callableExtensionsNum_ = 0;
        }
        
        int callableExtensionsNum_ = 0;
        IAccountExtension[] callableExtensions_ = new IAccountExtension[8];
        void refreshCallableExtensions()  {
            callableExtensionsNum_ = 0;
            foreach (IEntityExtension ext in extensions_) {
                if (ext is IAccountExtension) {
                    callableExtensions_[callableExtensionsNum_++] = ext as IAccountExtension;
                }
            }
        }
        void onCmdResponse(short arg0, short arg1, BW.Types.Blob arg2) {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAccountExtension callee = callableExtensions_[ i ];
                callee.onCmdResponse(arg0, arg1, arg2);
            }
        }
        void onCmdResponseExt(short arg0, short arg1, BW.Types.Blob arg2, BW.Types.Blob arg3) {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAccountExtension callee = callableExtensions_[ i ];
                callee.onCmdResponseExt(arg0, arg1, arg2, arg3);
            }
        }
        void sendClientDiff(BW.Types.Blob pdata, ushort isFull, ushort isBattleResults) {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAccountExtension callee = callableExtensions_[ i ];
                callee.sendClientDiff(pdata, isFull, isBattleResults);
            }
        }
        void onKickedFromServer(string arg0, ushort arg1, uint arg2) {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAccountExtension callee = callableExtensions_[ i ];
                callee.onKickedFromServer(arg0, arg1, arg2);
            }
        }
        void onJoinArenaFailure() {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAccountExtension callee = callableExtensions_[ i ];
                callee.onJoinArenaFailure();
            }
        }
        void onShowNotification(BW.Types.Blob notification) {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAccountExtension callee = callableExtensions_[ i ];
                callee.onShowNotification(notification);
            }
        }
        void callPropertyChange(string propertyName) {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAccountExtension callee = callableExtensions_[ i ];
                callee.onPropertyChange(propertyName);
            }
        }
        void onSinglePropertyChange(BinaryIStream stream, bool shouldCallback)
        {
            NestedPropertyChange change = new NestedPropertyChange(NestedPropertyChange.ChangeType.Set, stream);
            int propertyIndex = (int)change.readNextIndex((uint)1);
            if (change.isFinished) {
                onProperty(propertyIndex, stream, false);
                return;
            }
            switch (propertyIndex) {
                default:
                    Log.ERROR_MSG("Invalid property change on Account, index = " + propertyIndex);
                    break;
            };
        }
        void onSlicedPropertyChange(BinaryIStream stream, bool shouldCallback)
        {
            NestedPropertyChange change = new NestedPropertyChange(NestedPropertyChange.ChangeType.Slice, stream);
            int propertyIndex = (int)change.readNextIndex((uint)1);
            switch (propertyIndex) {
                default:
                    Log.ERROR_MSG("Invalid sliced property change on Account, index = " + propertyIndex);
                    break;
            };
        }
    }
} //namespace AppModel
