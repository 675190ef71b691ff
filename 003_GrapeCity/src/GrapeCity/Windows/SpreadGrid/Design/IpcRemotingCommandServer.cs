/*
 * Server side of the IPC link. StartServer publishes this object under a URI on a named IPC
 * channel, and remote clients subscribe to CommandExecuted and send command args through
 * InvokeCommand or InvokeCommandAsync. The synchronous path calls each subscriber in turn, drops
 * any whose call fails with a RemotingException, and rethrows the first other exception. The async
 * path instead gives the args a queue of continuations that chain the subscribers one after
 * another and then settle a TaskCompletionSource, which the caller receives as a RemoteTask. Both
 * paths do nothing unless the server is active and has subscribers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Runtime.Remoting;               // ObjRef
using System.Runtime.Remoting.Channels;      // ChannelServices
using System.Runtime.Remoting.Lifetime;      // ILease
using System.Runtime.Remoting.Channels.Ipc;  // IpcServerChannel
using System.Runtime.Serialization.Formatters; // TypeFilterLevel
using System.Threading.Tasks;

namespace GrapeCity.Windows.SpreadGrid.Design
{
    public class IpcRemotingCommandServer : MarshalByRefObject, ICommandServerObject
    {
        private IpcServerChannel _serverChannel;
        private ObjRef _internalRef;
        private bool _serverActive;
        private string _serverName;
        private string _portName;
        private string _serverURI;

        public event GlobalCommands.GlobalEventHandler CommandExecuted;

        public RemoteTask InvokeCommandAsync(GlobalCommandExecutedEventArgs e)
        {
            return SafeInvokeCommandExecutedAsync(e).AsRemoteTask();
        }

        /// <summary>
        /// Shared state for one async invocation: the snapshot of handlers, the index of the
        /// handler now running, the args, the exceptions gathered so far, and the completion source
        /// to settle.
        /// </summary>
        private class SafeInvokeCommandExecutedClosure : MarshalByRefObject
        {
            public IpcRemotingCommandServer Parent;
            public List<Exception> Exceptions;

            public GlobalCommands.GlobalEventHandler pGlobalCommandExecutedAsync;
            public GlobalCommands.GlobalEventHandler pLocallyHandleCommandExecuted;
            public GlobalCommandExecutedEventArgs Args;
            public TaskCompletionSource<Object> CompletionSource;
            public GlobalCommands.GlobalEventHandler[] Handlers;
            public int Index;

            public void CallGlobalCommandExecuted()
            {
                pGlobalCommandExecutedAsync(Parent, Args);
            }

            /// <summary>
            /// Charges the args' exception to the handler that just ran, then moves on and starts
            /// the next one. With handlers H0, H1 and H2, the first call records H0's outcome and
            /// runs H1, and the second records H1's outcome and runs H2.
            /// </summary>
            public void CallLocallyHandleCommandExecuted(object sender, GlobalCommandExecutedEventArgs e)
            {
                HandleError(e, Handlers[Index]);
                Index++;
                Handlers[Index](Parent, Args);
            }

            public void CompleteTask(object sender, GlobalCommandExecutedEventArgs e)
            {
                // The last handler's outcome is recorded here. Any collected non-remoting
                // exceptions fault the task; otherwise the task completes with a null result.
                HandleError(e, pLocallyHandleCommandExecuted);

                if (Exceptions == null)
                {
                    CompletionSource.SetResult(null);
                }
                else
                {
                    if (Exceptions.Count > 0)
                    {
                        CompletionSource.SetException(Exceptions);
                    }
                    else
                    {
                        CompletionSource.SetResult(null);
                    }
                }
            }

            /// <summary>
            /// Clearing matters because the same args object travels through every handler, so a
            /// leftover exception would otherwise be charged to the next handler as well.
            /// </summary>
            private void HandleError(GlobalCommandExecutedEventArgs e, GlobalCommands.GlobalEventHandler source)
            {
                // If the exception is remoting, unsubscribe.
                if (e.UnhandledException is RemotingException)
                {
                    Parent.CommandExecuted -= source;
                }
                // Log the other exceptions to throw them back to remote task.
                else if (e.UnhandledException != null)
                {
                    Exceptions.Add(e.UnhandledException);
                }

                // Clear the exception.
                e.UnhandledException = null;
            }
        }

        private async Task SafeInvokeCommandExecutedAsync(GlobalCommandExecutedEventArgs e)
        {
            if (!_serverActive || CommandExecuted == null)
            {
                return;
            }

            // The invocation list is snapshotted so that subscribers added or removed during the
            // chain do not change its length or order.
            var invocationList = CommandExecuted.GetInvocationList();
            var handlers = Array.ConvertAll(invocationList, d => (GlobalCommands.GlobalEventHandler)d);
            var completionSource = new TaskCompletionSource<Object>();

            var context = new SafeInvokeCommandExecutedClosure
            {
                Parent = this,
                CompletionSource = completionSource,
                Exceptions = new List<Exception>(),

                pGlobalCommandExecutedAsync = handlers[0],
                pLocallyHandleCommandExecuted = handlers[handlers.Length - 1],
                Handlers = handlers,

                Args = e
            };

            // The queue holds one CallLocallyHandleCommandExecuted for each handler after the
            // first, followed by CompleteTask. For 3 handlers it is [Call, Call, CompleteTask], so
            // taken in order the continuations run H1, then H2, and then settle the task.
            Queue<GlobalCommands.GlobalEventHandler> continuations =
                new Queue<GlobalCommands.GlobalEventHandler>();
            for (int i = 1; i < handlers.Length; i++)
            {
                continuations.Enqueue(context.CallLocallyHandleCommandExecuted);
            }
            continuations.Enqueue(context.CompleteTask);

            e.Continuations = continuations;
            e.Source = this;
            // Only the first handler is started here, and the queued continuations start the rest.
            // The await below ends once CompleteTask settles the completion source.
            context.CallGlobalCommandExecuted();

            await completionSource.Task;
        }

        public IpcRemotingCommandServer(string serverName, string portName, string serverURI)
        {
            _serverName = serverName;
            _portName = portName;
            _serverURI = serverURI;
        }

        /// <summary>
        /// Activates server listening for incoming messages.
        /// </summary>
        public void StartServer()
        {
            if (_serverActive)
            {
                return;
            }

            Hashtable ipcProperties = new Hashtable();
            ipcProperties["name"] = _serverName;
            ipcProperties["portName"] = _portName;

            BinaryServerFormatterSinkProvider binaryProv = new BinaryServerFormatterSinkProvider();
            binaryProv.TypeFilterLevel = TypeFilterLevel.Full;

            _serverChannel = new IpcServerChannel(ipcProperties, binaryProv);

            // If registering the channel or publishing the object throws, the error is swallowed
            // and _serverActive stays false, so every later invoke returns without calling any
            // subscriber.
            try
            {
                ChannelServices.RegisterChannel(_serverChannel, false);
                _internalRef = RemotingServices.Marshal(this, _serverURI);
                _serverActive = true;
            }
            catch (RemotingException)
            {
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stops the server process and cleans up resources.
        /// </summary>
        public void StopServer()
        {
            if (!_serverActive)
            {
                return;
            }
            // The flag is cleared before teardown so that invocations arriving from now on return
            // early even if disconnecting fails.
            _serverActive = false;
            try
            {
                RemotingServices.Disconnect(this);
                ChannelServices.UnregisterChannel(_serverChannel);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Gives the server object an infinite initial lease.
        /// Method from System.MarshalByRefObject class.
        /// </summary>
       public override object InitializeLifetimeService()
        {
            // override lifetime methods to insure that the server service class always remains alive
            // this overriding assumes homogeneous dotnet environment, otherwise the recommendation is to
            // return null for the lease.  
            ILease lease = (ILease)base.InitializeLifetimeService();

            // a zero initial lease time means infinite
            if (lease.CurrentState == LeaseState.Initial)
            {
                lease.InitialLeaseTime = TimeSpan.Zero;
            }
            return lease;
        }

        public void InvokeCommand(GlobalCommandExecutedEventArgs e)
        {
            SafeInvokeCommandExecuted(e);
        }

        private void SafeInvokeCommandExecuted(GlobalCommandExecutedEventArgs e)
        {
            if (!_serverActive || CommandExecuted == null)
            {
                return;
            }

            GlobalCommands.GlobalEventHandler temp = null;
            // Looping over a snapshot of the subscribers allows the failing one to be removed from
            // CommandExecuted inside the loop.
            Delegate[] invokeList = CommandExecuted.GetInvocationList();
            List<Exception> exceptions = new List<Exception>();
            foreach (Delegate del in invokeList)
            {
                try
                {
                    temp = (GlobalCommands.GlobalEventHandler)del;
                    temp(this, e);
                }
                catch (RemotingException)
                {
                    CommandExecuted -= temp;
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);
                }
            }

            // The remaining subscribers still run after one fails, and only the first collected
            // exception is rethrown, so two failures surface as the first one.
            if (exceptions.Count > 0)
            {
                throw exceptions[0];
            }
        }
    }
}
