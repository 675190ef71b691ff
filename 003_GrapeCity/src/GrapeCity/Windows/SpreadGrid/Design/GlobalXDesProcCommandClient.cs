/*
 * Holds the process-wide IPC client used inside the XDesProc.exe domain, which the static
 * constructor creates once. Callers such as DialogOwnerHelper reach it through InvokeServerCommand
 * and its async form. Outside that domain no client is created, and both invoke methods do
 * nothing.
 */
using System;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Threading.Tasks;

namespace GrapeCity.Windows.SpreadGrid.Design
{
    public static class GlobalXDesProcCommandClient
    {
        private static IpcRemotingCommandClient _xdesProcIpcCommandClient = null;

        static GlobalXDesProcCommandClient()
        {
            // only if this method is called from XDesProc.exe.
            if (AppDomain.CurrentDomain.FriendlyName == "XDesProc.exe")
            {
                InitClient();
            }
        }

        public static IpcRemotingCommandClient XDesProcCommandClient
        {
            get
            {
                return _xdesProcIpcCommandClient;
            }
        }

        private static void InitClient()
        {
            // If building the client throws, the exception is swallowed and XDesProcCommandClient
            // stays null.
            try
            {
                Process proc = ParentProcessUtilities.GetParentProcess();

                string ipcClientName = "sslvsdesignpackageclient3" + proc.Id.ToString();
                string ipcServerName = "sslvsdesignpackage3." + proc.Id.ToString();
                string ipcServerUri = "ssl.vsdesign.Rem3." + proc.Id.ToString();

                _xdesProcIpcCommandClient = new IpcRemotingCommandClient(ipcClientName, ipcServerName, ipcServerUri);
            }
            catch (Exception)
            {
            }
        }

        public static void InvokeServerCommand(GlobalCommandExecutedEventArgs args)
        {
            if (AppDomain.CurrentDomain.FriendlyName == "XDesProc.exe")
            {
                try
                {
                    // A RemotingException from the server is swallowed, so the caller just sees
                    // whatever ReturnValue the args already held.
                    _xdesProcIpcCommandClient.InvokeServerCommand(args);
                }
                catch (RemotingException)
                {
                }
            }
        }

        public static async Task InvokeServerCommandAsync(GlobalCommandExecutedEventArgs args)
        {
            if (AppDomain.CurrentDomain.FriendlyName == "XDesProc.exe")
            {
                try
                {
                    await _xdesProcIpcCommandClient.InvokeServerCommandAsync(args);
                }
                catch (RemotingException)
                {
                }
            }
        }
    }
}
