/*
 * Client side of a .NET Remoting IPC link. The constructor registers a channel that can both call
 * out and receive callbacks. Connect then gets a proxy to the server object and subscribes an
 * EventProxy to its CommandExecuted event, and the invoke methods forward command args to that
 * proxy. Server callbacks pass from EventProxy.CommandExecuted to eventProxy_CommandExecuted and
 * then to IpcServerCallbackEventHandler. Calls made before Connect succeeds, or after Disconnect,
 * are silently skipped.
 */
using System;
using System.Collections;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;

namespace GrapeCity.Windows.SpreadGrid.Design
{
    public class IpcRemotingCommandClient
    {
        private ICommandServerObject _remoteServerObject;
        private EventProxy _eventProxy;
        private IpcChannel _ipcChannel;
        private BinaryClientFormatterSinkProvider _clientProv;
        private BinaryServerFormatterSinkProvider _serverProv;
        private string _serverPortName;
        private string _serverURI;
        private string _serverObjectURI;
        private bool _connected;
        private string _ipcClientName;

        public IpcRemotingCommandClient(string ipcClientName, string serverPortName, string serverURI)
        {
            _ipcClientName = ipcClientName;
            _serverPortName = serverPortName;
            _serverURI = serverURI;
            _serverObjectURI = "ipc://" + _serverPortName + "/" + _serverURI;
            InitializeRemotingClient();
        }

        public bool IsConnected
        {
            get { return _connected; }
        }

        private void InitializeRemotingClient()
        {
            _clientProv = new BinaryClientFormatterSinkProvider();
            _serverProv = new BinaryServerFormatterSinkProvider();
            // Full type filtering lets incoming calls carry object references and delegates, which
            // the server needs in order to call back into the EventProxy.
            _serverProv.TypeFilterLevel = TypeFilterLevel.Full;
            _eventProxy = new EventProxy();
            _eventProxy.CommandExecuted += eventProxy_CommandExecuted;

            Hashtable ipcProperties = new Hashtable();
            ipcProperties["name"] = _ipcClientName;
            // Because a server sink provider is supplied, this channel also listens, so the server
            // can reach _eventProxy over it.
            _ipcChannel = new IpcChannel(ipcProperties, _clientProv, _serverProv);
            ChannelServices.RegisterChannel(_ipcChannel, false);
        }

        public void Connect()
        {
            if (_connected)
            {
                return;
            }
            try
            {
                // GetObject only builds a proxy, so the event subscription below is the first real
                // remote call. An unreachable server therefore fails there, and _connected stays
                // false.
                _remoteServerObject = (ICommandServerObject)Activator.GetObject(typeof(ICommandServerObject), _serverObjectURI);
                _remoteServerObject.CommandExecuted += _eventProxy.LocallyHandleCommandExecuted;
                _connected = true;
            }
            catch (Exception)
            {
                _connected = false;
            }
        }

        public void Disconnect()
        {
            if (!_connected)
            {
                return;
            }
            try
            {
                 _remoteServerObject.CommandExecuted -= _eventProxy.LocallyHandleCommandExecuted;
                // Unsubscribing or unregistering may throw, but the client is marked disconnected
                // either way.
                ChannelServices.UnregisterChannel(_ipcChannel);
                _connected = false;
            }
            catch (Exception)
            {
                _connected = false;
            }
        }

        public void InvokeServerCommand(GlobalCommandExecutedEventArgs e)
        {
            if (!_connected)
            {
                return;
            }
            _remoteServerObject.InvokeCommand(e);
        }

        public RemoteTask InvokeServerCommandAsync(GlobalCommandExecutedEventArgs e)
        {
            if (!_connected)
            {
                // When not connected, an already completed task is returned so that awaiting
                // callers continue at once.
                return RemoteTask.CompletedTask;
            }
            return _remoteServerObject.InvokeCommandAsync(e);
        }

        private void eventProxy_CommandExecuted(object sender, GlobalCommandExecutedEventArgs e)
        {
            RaiseCallbackEvent(e);
        }

        public event GlobalCommands.GlobalEventHandler IpcServerCallbackEventHandler;

        private void RaiseCallbackEvent(GlobalCommandExecutedEventArgs e)
        {
            if (IpcServerCallbackEventHandler != null)
            {
                IpcServerCallbackEventHandler(this, e);
            }
        }
    }
}
