/*
 * Asks the designer's host for the native window handle that dialogs should use as their owner. It
 * sends an "OwnerHandlerNeeded" command and reads the reply from the same args object. Inside the
 * XDesProc.exe domain the command goes over the shared IPC client, which is connected first if
 * needed; elsewhere it is raised in-process through GlobalCommands. The synchronous and async
 * methods are the same apart from awaiting the remote call.
 */
using System;
using System.Threading.Tasks;

namespace GrapeCity.Windows.SpreadGrid.Design
{
    public static class DialogOwnerHelper
    {
        public static IntPtr GetOwnerHandler()
        {
            var getOwnerHandlerNeed = new GlobalCommandExecutedEventArgs();
            getOwnerHandlerNeed.Command = "OwnerHandlerNeeded";

            if (AppDomain.CurrentDomain.FriendlyName != "XDesProc.exe")
            {
                GlobalCommands.InvokeCommand(null, getOwnerHandlerNeed);
            }
            else
            {
                if (!GlobalXDesProcCommandClient.XDesProcCommandClient.IsConnected)
                {
                    GlobalXDesProcCommandClient.XDesProcCommandClient.Connect();
                }
                GlobalXDesProcCommandClient.InvokeServerCommand(getOwnerHandlerNeed);
            }
            // The responder writes the handle into ReturnValue as a decimal string, so "65812"
            // becomes new IntPtr(65812); null, empty or non-numeric text falls through to
            // IntPtr.Zero.
            if (!string.IsNullOrEmpty(getOwnerHandlerNeed.ReturnValue))
            {
                long handle;
                if (long.TryParse(getOwnerHandlerNeed.ReturnValue, out handle))
                {
                    return new IntPtr(handle);
                }
            }
            return IntPtr.Zero;
        }

        public static async Task<IntPtr> GetOwnerHandlerAsync()
        {
            var getOwnerHandlerNeed = new GlobalCommandExecutedEventArgs();
            getOwnerHandlerNeed.Command = "OwnerHandlerNeeded";

            if (AppDomain.CurrentDomain.FriendlyName != "XDesProc.exe")
            {
                GlobalCommands.InvokeCommand(null, getOwnerHandlerNeed);
            }
            else
            {
                if (!GlobalXDesProcCommandClient.XDesProcCommandClient.IsConnected)
                {
                    GlobalXDesProcCommandClient.XDesProcCommandClient.Connect();
                }
                await GlobalXDesProcCommandClient.InvokeServerCommandAsync(getOwnerHandlerNeed);
            }
            if (!string.IsNullOrEmpty(getOwnerHandlerNeed.ReturnValue))
            {
                long handle;
                if (long.TryParse(getOwnerHandlerNeed.ReturnValue, out handle))
                {
                    return new IntPtr(handle);
                }
            }
            return IntPtr.Zero;
        }
    }
}
