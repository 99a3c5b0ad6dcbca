/*
 * Client-side model of the server account entity. It records the entity and its player state and
 * re-raises server callbacks (kicks, arena entry failures, command responses, stream completions)
 * as events. It also keeps the latest PData protobuf message, which sendClientDiff supplies either
 * as a full replacement or as a diff merged field by field. Each field-like event starts with an
 * empty handler, so raising it needs no null check.
 */
using UnityEngine;
using System;

using AppModel;

using BW;
using BW.Types;
using Google.Protobuf;

using Blob = BW.Types.Blob;
using App.Game.Arena.Model;


namespace App.Game.Model
{
    public class AccountModel : EntityModelAbstract, AppModel.IAccountExtension
    {
        public PData.PData Data { get; private set; }

        public event Action<PData.PData> WhenPDataUpdated
        {
            // A new subscriber is called at once with the current data if any exists, so late
            // subscribers still see the latest state.
            add { onDataUpdated += value; if(Data!=null) value(Data); }
            remove { onDataUpdated -= value; }
        }

        public AppModel.Account ServerAccount { get; private set; }

        public bool IsPlayer { get; private set; }

        public string ServerVersion { get; private set; }

        public uint DataBaseID { get; private set; }

        public override string Type { get { return "Account"; } }

        #region Entity

        public override void EntityUpdate(Entity serverEntity)
        {
            // The entity must be an AppModel.Account; any other type leaves ServerAccount null and
            // the next line throws.
            ServerAccount = serverEntity as AppModel.Account;
            ServerVersion = ServerAccount.requiredVersion_1_0_33;

            base.EntityUpdate(serverEntity);
        }

        protected override void RegisterServerEntityEvents()
        {
            base.RegisterServerEntityEvents();

            entity.onStreamCompleteEv += OnStreamCompleted;
        }

        protected override void UnRegisterServerEntityEvents()
        {
            base.UnRegisterServerEntityEvents();

            if (entity!=null) entity.onStreamCompleteEv -= OnStreamCompleted;
        }

        void OnStreamCompleted(ushort arg1, string arg2, Blob data)
        {
            onStreamCompleted(data);
        }

        #endregion

        public override void onBecomePlayer()
        {
            base.onBecomePlayer();

            IsPlayer = true;

            onServerBecamePlayer();
        }

        public override void onBecomeNonPlayer()
        {
            base.onBecomeNonPlayer();

            IsPlayer = false;

            onServerBecameNonPlayer();
        }

        public void onKickedFromServer(string reason, ushort isBan, uint expiryTime)
        {
            onKicked(reason, isBan, expiryTime);
        }

        public void onJoinArenaFailure()
        {
            onServerArenaEnterFail();
        }

        #region Entity callback interface
        public event Action onServerBecameNonPlayer = () => { };
        public event Action onServerBecamePlayer = () => { };

        public event Action<string, ushort, uint> onKicked = (string reason, ushort isBan, uint expiryTime) => { };

        private event Action<PData.PData> onDataUpdated = (PData.PData data) => { };

        PData.PData dataDiff = null;

        public void PDataUpdate(PData.PData value, bool initial, PData.PData diff = null)
        {
            // A diff waits in dataDiff until a call passes the checks below. If value and Data are
            // both null, or a diff arrives before any full data, the diff stays pending and is
            // applied after the next full update.
            if (diff != null) dataDiff = diff;

            if (value == null && Data == null)
            {
                return;
            }

            // An unchanged value returns early and leaves any pending diff unapplied.
            if (object.Equals(value, Data)) return;

            if (!initial && Data == null) return;

            if (value != null) Data = value;

            if (dataDiff != null)
            {
                // Each changed field number is copied from the diff into Data through protobuf
                // reflection; a 3 in ChangedFields copies field 3's value.
                foreach(uint index in dataDiff.ChangedFields)
                {
                    Google.Protobuf.Reflection.FieldDescriptor fieldDesk = PData.PData.Descriptor.FindFieldByNumber((int)index);
                    fieldDesk.Accessor.SetValue(Data, fieldDesk.Accessor.GetValue(dataDiff));
                }

                dataDiff = null;
            }

            // Taken the first time stats are present; once the value is at least 1 it is never
            // overwritten.
            if (DataBaseID < 1 && Data != null && Data.Stats != null) DataBaseID = Data.Stats.DatabaseID;

            onDataUpdated(Data);
        }

        public void sendClientDiff(Blob diff, ushort isFull , ushort isBattleResults)
        {
            PData.PData diffData = PData.PData.Parser.ParseFrom(diff.buffer);

            // A non-zero isFull replaces Data entirely; zero passes the parsed message as a diff
            // with no new value.
            if (isFull > 0)
            {
                PDataUpdate(diffData, true);
            }
            else
            {
                PDataUpdate(null, false , diffData);
            }
        }

        public void onCmdResponse(short arg0, short arg1, Blob arg2)
        {
            // This response carries no extra payload, so Blob.Zero is passed as the second blob.
            onServerCommandResponse(arg0, (AccountCommands.ERRORS)arg1, arg2, Blob.Zero);
        }

        public void onCmdResponseExt(short arg0, short arg1, Blob arg2, Blob arg3)
        {
            onServerCommandResponse(arg0, (AccountCommands.ERRORS)arg1, arg2, arg3);
        }

        public event Action<short, AccountCommands.ERRORS, Blob, Blob> onServerCommandResponse = (short reqid, AccountCommands.ERRORS result, Blob arg1, Blob arg2) => { };

        public void onShowNotification(Blob notification)
        {
        }

        public event Action onServerArenaEnterFail = () => { };

        public event Action<Blob> onStreamCompleted = (Blob blob) => { };



        #endregion
    }
}
