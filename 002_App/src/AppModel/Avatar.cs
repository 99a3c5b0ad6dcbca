using System;
using BW;
using BW.Types;
using AppModel.CellMB;
using BaseAvatar = AppModel.BaseMB.Avatar;
using CellAvatar = AppModel.CellMB.Avatar;

namespace AppModel
{
    public class Avatar : BW.Entity
    {
        public Avatar(BW.ConnectionWithModel connection):
            base(connection)
        {
            cell_ = new CellAvatar(this);
            base_ = new BaseAvatar(this);
        }

        public override string entityTypeName { get { return "Avatar"; } }

        /* UInt16Property */
        protected ushort blobTypeID_ = (ushort)0;
        public ushort blobTypeID { get { return blobTypeID_; } }

        /* UInt16Property */
        protected ushort teamID_ = (ushort)0;
        public ushort teamID { get { return teamID_; } }

        /* ArrayProperty */
        protected StreamList<ConsumableInfo> consumables_ = new StreamList<ConsumableInfo>();
        public StreamList<ConsumableInfo> consumables { get { return consumables_; } }

        /* ArrayProperty */
        protected StreamList<ActiveExtra> activeExtras_ = new StreamList<ActiveExtra>();
        public StreamList<ActiveExtra> activeExtras { get { return activeExtras_; } }

        /* FloatProperty */
        protected float scoreMultiplier_ = 0f;
        public float scoreMultiplier { get { return scoreMultiplier_; } }

        /* UInt16Property */
        protected ushort arenaTypeID_ = (ushort)0;
        public ushort arenaTypeID { get { return arenaTypeID_; } }

        /* Int32Property */
        protected int mainBlobID_ = (int)0;
        public int mainBlobID { get { return mainBlobID_; } }

        /* ArrayProperty */
        protected StreamList<PlayerMarker> killerMarkers_ = new StreamList<PlayerMarker>();
        public StreamList<PlayerMarker> killerMarkers { get { return killerMarkers_; } }

        /* ArrayProperty */
        protected StreamList<ushort> incompleteTutorial_ = new StreamList<ushort>();
        public StreamList<ushort> incompleteTutorial { get { return incompleteTutorial_; } }


        CellAvatar cell_;
        public CellAvatar cellMB { get { return cell_; } }

        BaseAvatar base_;
        public BaseAvatar baseMB { get { return base_; } }

        protected

            /*
              sync with baseplayer 

              Auto-generated. Do not edit!
            */
            override bool

        initBasePlayerFromStream(BinaryIStream stream)
        {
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
            stream.read(ref blobTypeID_);
            stream.read(ref teamID_);
            stream.read(consumables_);
            stream.read(activeExtras_);
            stream.read(ref scoreMultiplier_);
            stream.read(ref arenaTypeID_);
            stream.read(ref mainBlobID_);
            stream.read(killerMarkers_);
            stream.read(incompleteTutorial_);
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
                    stream.read(ref blobTypeID_);
                    if (shouldCallback) callPropertyChange("blobTypeID");
                    break;
                case 1:
                    stream.read(ref teamID_);
                    if (shouldCallback) callPropertyChange("teamID");
                    break;
                case 5:
                    stream.read(consumables_);
                    if (shouldCallback) callPropertyChange("consumables");
                    break;
                case 6:
                    stream.read(activeExtras_);
                    if (shouldCallback) callPropertyChange("activeExtras");
                    break;
                case 3:
                    stream.read(ref scoreMultiplier_);
                    if (shouldCallback) callPropertyChange("scoreMultiplier");
                    break;
                case 2:
                    stream.read(ref arenaTypeID_);
                    if (shouldCallback) callPropertyChange("arenaTypeID");
                    break;
                case 4:
                    stream.read(ref mainBlobID_);
                    if (shouldCallback) callPropertyChange("mainBlobID");
                    break;
                case 7:
                    stream.read(killerMarkers_);
                    if (shouldCallback) callPropertyChange("killerMarkers");
                    break;
                case 8:
                    stream.read(incompleteTutorial_);
                    if (shouldCallback) callPropertyChange("incompleteTutorial");
                    break;
                default:
                    break;
            };
        }

        protected override void onMethod(int methodID, BinaryIStream stream)
        {
            switch (methodID)
            {
                case 9: { // onCmdResponse
                        short cmdID = default(short);
                        stream.read(ref cmdID);
                        short status = default(short);
                        stream.read(ref status);
                        BW.Types.Blob data = default(BW.Types.Blob);
                        stream.read(ref data);
                        onCmdResponse(cmdID, status, data);
                        break;
                    }

                case 10: { // onCmdResponseExt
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

                case 0: { // onLowPlayersCount
                        onLowPlayersCount();
                        break;
                    }

                case 3: { // updateJointInfo
                        short jointIdx = default(short);
                        stream.read(ref jointIdx);
                        ushort direction = default(ushort);
                        stream.read(ref direction);
                        updateJointInfo(jointIdx, direction);
                        break;
                    }

                case 14: { // updateArena
                        BW.Types.Blob message = default(BW.Types.Blob);
                        stream.read(ref message);
                        updateArena(message);
                        break;
                    }

                case 1: { // pong
                        pong();
                        break;
                    }

                case 2: { // showBanner
                        ushort bannerTypeID = default(ushort);
                        stream.read(ref bannerTypeID);
                        showBanner(bannerTypeID);
                        break;
                    }

                case 11: { // showEarnings
                        Vector2 position = default(Vector2);
                        stream.read(ref position);
                        StreamList<Earning> earnings = new StreamList<Earning>();
                        stream.read(earnings);
                        showEarnings(position, earnings);
                        break;
                    }

                case 12: { // askForContinue
                        BW.Types.Blob request = default(BW.Types.Blob);
                        stream.read(ref request);
                        askForContinue(request);
                        break;
                    }

                case 7: { // continuePlayingRes
                        ushort success = default(ushort);
                        stream.read(ref success);
                        short sessionTimeLeft = default(short);
                        stream.read(ref sessionTimeLeft);
                        short maxTimeLimit = default(short);
                        stream.read(ref maxTimeLimit);
                        continuePlayingRes(success, sessionTimeLeft, maxTimeLimit);
                        break;
                    }

                case 8: { // showEmotion
                        int avatarID = default(int);
                        stream.read(ref avatarID);
                        ushort emotionTypeID = default(ushort);
                        stream.read(ref emotionTypeID);
                        showEmotion(avatarID, emotionTypeID);
                        break;
                    }

                case 4: { // showNewAchievement
                        ushort achievementTypeID = default(ushort);
                        stream.read(ref achievementTypeID);
                        ushort percents = default(ushort);
                        stream.read(ref percents);
                        showNewAchievement(achievementTypeID, percents);
                        break;
                    }

                case 5: { // showCompletedMission
                        ushort missionTypeID = default(ushort);
                        stream.read(ref missionTypeID);
                        ushort percents = default(ushort);
                        stream.read(ref percents);
                        showCompletedMission(missionTypeID, percents);
                        break;
                    }

                case 6: { // showCompletedQuest
                        ushort questTypeID = default(ushort);
                        stream.read(ref questTypeID);
                        ushort percents = default(ushort);
                        stream.read(ref percents);
                        showCompletedQuest(questTypeID, percents);
                        break;
                    }

                case 13: { // updateLeftTime
                        BW.Types.Blob message = default(BW.Types.Blob);
                        stream.read(ref message);
                        updateLeftTime(message);
                        break;
                    }

                default:
                    Log.ERROR_MSG("Avatar.onMethod: Unknown method " + methodID);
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
                case 9: //onCmdResponse
                    return -1;
                case 10: //onCmdResponseExt
                    return -1;
                case 0: //onLowPlayersCount
                    return 0;
                case 3: //updateJointInfo
                    return 4;
                case 14: //updateArena
                    return -2;
                case 1: //pong
                    return 0;
                case 2: //showBanner
                    return 2;
                case 11: //showEarnings
                    return -1;
                case 12: //askForContinue
                    return -1;
                case 7: //continuePlayingRes
                    return 6;
                case 8: //showEmotion
                    return 6;
                case 4: //showNewAchievement
                    return 4;
                case 5: //showCompletedMission
                    return 4;
                case 6: //showCompletedQuest
                    return 4;
                case 13: //updateLeftTime
                    return -1;
                default:
                    Log.ERROR_MSG("Avatar.getMethodStreamSize: Unknown method " + methodID);
                    return 0;
            };
        }
        protected override int getPropertyStreamSize(int propertyID)
        {
            switch (propertyID)
            {
                case 0: // blobTypeID
                    return 2;
                case 1: // teamID
                    return 2;
                case 5: // consumables
                    return -1;
                case 6: // activeExtras
                    return -1;
                case 3: // scoreMultiplier
                    return 4;
                case 2: // arenaTypeID
                    return 2;
                case 4: // mainBlobID
                    return 4;
                case 7: // killerMarkers
                    return -1;
                case 8: // incompleteTutorial
                    return -1;
                default:
                    Log.ERROR_MSG("Avatar.getPropertyStreamSize: Unknown property " + propertyID);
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
        IAvatarExtension[] callableExtensions_ = new IAvatarExtension[8];
        void refreshCallableExtensions()  {
            callableExtensionsNum_ = 0;
            foreach (IEntityExtension ext in extensions_) {
                if (ext is IAvatarExtension) {
                    callableExtensions_[callableExtensionsNum_++] = ext as IAvatarExtension;
                }
            }
        }
        void onCmdResponse(short arg0, short arg1, BW.Types.Blob arg2) {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAvatarExtension callee = callableExtensions_[ i ];
                callee.onCmdResponse(arg0, arg1, arg2);
            }
        }
        void onCmdResponseExt(short arg0, short arg1, BW.Types.Blob arg2, BW.Types.Blob arg3) {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAvatarExtension callee = callableExtensions_[ i ];
                callee.onCmdResponseExt(arg0, arg1, arg2, arg3);
            }
        }
        void onLowPlayersCount() {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAvatarExtension callee = callableExtensions_[ i ];
                callee.onLowPlayersCount();
            }
        }
        void updateJointInfo(short jointIdx, ushort direction) {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAvatarExtension callee = callableExtensions_[ i ];
                callee.updateJointInfo(jointIdx, direction);
            }
        }
        void updateArena(BW.Types.Blob message) {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAvatarExtension callee = callableExtensions_[ i ];
                callee.updateArena(message);
            }
        }
        void pong() {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAvatarExtension callee = callableExtensions_[ i ];
                callee.pong();
            }
        }
        void showBanner(ushort bannerTypeID) {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAvatarExtension callee = callableExtensions_[ i ];
                callee.showBanner(bannerTypeID);
            }
        }
        void showEarnings(Vector2 position, StreamList<Earning> earnings) {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAvatarExtension callee = callableExtensions_[ i ];
                callee.showEarnings(position, earnings);
            }
        }
        void askForContinue(BW.Types.Blob request) {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAvatarExtension callee = callableExtensions_[ i ];
                callee.askForContinue(request);
            }
        }
        void continuePlayingRes(ushort success, short sessionTimeLeft, short maxTimeLimit) {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAvatarExtension callee = callableExtensions_[ i ];
                callee.continuePlayingRes(success, sessionTimeLeft, maxTimeLimit);
            }
        }
        void showEmotion(int avatarID, ushort emotionTypeID) {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAvatarExtension callee = callableExtensions_[ i ];
                callee.showEmotion(avatarID, emotionTypeID);
            }
        }
        void showNewAchievement(ushort achievementTypeID, ushort percents) {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAvatarExtension callee = callableExtensions_[ i ];
                callee.showNewAchievement(achievementTypeID, percents);
            }
        }
        void showCompletedMission(ushort missionTypeID, ushort percents) {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAvatarExtension callee = callableExtensions_[ i ];
                callee.showCompletedMission(missionTypeID, percents);
            }
        }
        void showCompletedQuest(ushort questTypeID, ushort percents) {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAvatarExtension callee = callableExtensions_[ i ];
                callee.showCompletedQuest(questTypeID, percents);
            }
        }
        void updateLeftTime(BW.Types.Blob message) {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAvatarExtension callee = callableExtensions_[ i ];
                callee.updateLeftTime(message);
            }
        }
        void callPropertyChange(string propertyName) {
            for (int i = 0; i < callableExtensionsNum_; ++i) {
                IAvatarExtension callee = callableExtensions_[ i ];
                callee.onPropertyChange(propertyName);
            }
        }
        void onSinglePropertyChange(BinaryIStream stream, bool shouldCallback)
        {
            NestedPropertyChange change = new NestedPropertyChange(NestedPropertyChange.ChangeType.Set, stream);
            int propertyIndex = (int)change.readNextIndex((uint)9);
            if (change.isFinished) {
                onProperty(propertyIndex, stream, false);
                return;
            }
            switch (propertyIndex) {
                case 5: {
                    Object obj = consumables_;
                    if (!change.apply(ref obj)) {
                        Log.ERROR_MSG("Failed to set %s from stream\nAvatar.consumables");
                        return;
                    }
                    if (shouldCallback)
                        callPropertyChange("consumables");
                    break;}
                case 6: {
                    Object obj = activeExtras_;
                    if (!change.apply(ref obj)) {
                        Log.ERROR_MSG("Failed to set %s from stream\nAvatar.activeExtras");
                        return;
                    }
                    if (shouldCallback)
                        callPropertyChange("activeExtras");
                    break;}
                case 7: {
                    Object obj = killerMarkers_;
                    if (!change.apply(ref obj)) {
                        Log.ERROR_MSG("Failed to set %s from stream\nAvatar.killerMarkers");
                        return;
                    }
                    if (shouldCallback)
                        callPropertyChange("killerMarkers");
                    break;}
                case 8: {
                    Object obj = incompleteTutorial_;
                    if (!change.apply(ref obj)) {
                        Log.ERROR_MSG("Failed to set %s from stream\nAvatar.incompleteTutorial");
                        return;
                    }
                    if (shouldCallback)
                        callPropertyChange("incompleteTutorial");
                    break;}
                default:
                    Log.ERROR_MSG("Invalid property change on Avatar, index = " + propertyIndex);
                    break;
            };
        }
        void onSlicedPropertyChange(BinaryIStream stream, bool shouldCallback)
        {
            NestedPropertyChange change = new NestedPropertyChange(NestedPropertyChange.ChangeType.Slice, stream);
            int propertyIndex = (int)change.readNextIndex((uint)9);
            switch (propertyIndex) {
                case 5: {
                    Object obj = consumables_;
                    if (!change.apply(ref obj)) {
                        Log.ERROR_MSG(@"Failed to set slice for %s from stream Avatar.consumables");
                        return;
                    }
                    if (shouldCallback)
                        callPropertyChange("consumables");
                    break;}
                case 6: {
                    Object obj = activeExtras_;
                    if (!change.apply(ref obj)) {
                        Log.ERROR_MSG(@"Failed to set slice for %s from stream Avatar.activeExtras");
                        return;
                    }
                    if (shouldCallback)
                        callPropertyChange("activeExtras");
                    break;}
                case 7: {
                    Object obj = killerMarkers_;
                    if (!change.apply(ref obj)) {
                        Log.ERROR_MSG(@"Failed to set slice for %s from stream Avatar.killerMarkers");
                        return;
                    }
                    if (shouldCallback)
                        callPropertyChange("killerMarkers");
                    break;}
                case 8: {
                    Object obj = incompleteTutorial_;
                    if (!change.apply(ref obj)) {
                        Log.ERROR_MSG(@"Failed to set slice for %s from stream Avatar.incompleteTutorial");
                        return;
                    }
                    if (shouldCallback)
                        callPropertyChange("incompleteTutorial");
                    break;}
                default:
                    Log.ERROR_MSG("Invalid sliced property change on Avatar, index = " + propertyIndex);
                    break;
            };
        }
    }
} //namespace AppModel
