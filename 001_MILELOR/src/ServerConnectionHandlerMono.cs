/*
 * Routes connection callbacks from native code to a managed IServerConnectionHandler. setHandler
 * must run first. It stores the handle, registers that handle on the native side through INative,
 * and binds delegates to the handler's three methods. onConnection then maps an integer callback
 * type to one of those delegates. For a failure, it first turns the message pointer into a String.
 */
using System;
using System.Runtime.InteropServices;
using Types = BW.Types;
using UnityEngine;

namespace BW
{
    public class ServerConnectionHandlerMono
    {
        /**
		 * This enumeration defines the callback-type cookies
		 * used for connection-related callbacks.
		 */
        enum CallbackTypes
        {
            CT_LOGGED_ON = 0,
            CT_LOGGED_OFF,
            CT_LOG_ON_FAILURE
        }

        private Int64 handle_ = 0;

        /**
		 * Delegate types mirroring the callbacks of IServerConnectionHandler.
		 * Their names are the handler member names prefixed with 'D'.
		 */
        private delegate void DLoggedOn();
        private delegate void DLoggedOff();
        private delegate void DLogOnFailure(Int32 status, String message);

        /**
		 * Instances of the above delegates, bound to the handler's members.
		 */
        private DLoggedOn onLoggedOn;
        private DLoggedOff onLoggedOff;
        private DLogOnFailure onLogOnFailure;

        public ServerConnectionHandlerMono()
        {
        }

        public void setHandler(Int64 handle, IServerConnectionHandler handler, INative native)
        {
            handle_ = handle;
            // With a zero handle it returns here, so no native callback is registered and all
            // three delegates stay unbound.
            if (handle_ == 0)
                return;

            native.setConnectionCallback(handle_);
            onLoggedOn = new DLoggedOn(handler.onLoggedOn);
            onLoggedOff = new DLoggedOff(handler.onLoggedOff);
            onLogOnFailure = new DLogOnFailure(handler.onLogOnFailure);
        }

        /// <summary>
        /// Requires an earlier setHandler call with a non-zero handle so the delegates exist.
        /// </summary>
        public void onConnection(Int32 type, Int32 status, IntPtr pmessage)
        {
            // Type values outside 0 to 2 reach the default case and are ignored.
            switch (type)
            {
                case (Int32)CallbackTypes.CT_LOGGED_ON:
                    onLoggedOn();
                    break;
                case (Int32)CallbackTypes.CT_LOGGED_OFF:
                    onLoggedOff();
                    break;
                case (Int32)CallbackTypes.CT_LOG_ON_FAILURE:
                    // Only this case uses status and pmessage. For example, type 2 reads the ANSI
                    // text at pmessage and passes it with status to the handler.
                    String message = Marshal.PtrToStringAnsi(pmessage);
                    onLogOnFailure(status, message);
                    break;
                default:
                    break;
            }
        }
    };
}
