/*
 * A marshal-by-reference relay that the IPC client subscribes to the server's event. Server
 * callbacks arrive here and are raised again as a local CommandExecuted event.
 */
using System;
using System.Runtime.Remoting;

namespace GrapeCity.Windows.SpreadGrid.Design
{
    public class EventProxy : MarshalByRefObject
    {
        public event GlobalCommands.GlobalEventHandler CommandExecuted;

        public override object InitializeLifetimeService()
        {
            // returning null means lease will never expire.
            return null;
        }

        public void LocallyHandleCommandExecuted(object sender, GlobalCommandExecutedEventArgs e)
        {
            try
            {
                if (CommandExecuted != null)
                {
                    CommandExecuted(this, e);
                }
            }
            catch (Exception ex)
            {
                // A handler failure is stored on the args instead of being thrown, and the finally
                // block makes sure Complete runs in every case.
                e.UnhandledException = ex;
            }
            finally
            {
                e.Complete();
            }
        }
    }
}
