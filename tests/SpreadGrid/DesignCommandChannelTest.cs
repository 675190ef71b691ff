/*
 * Runs the design-time command channel inside one test process. An IpcRemotingCommandServer plays
 * the host, whose CommandExecuted handler answers commands, and an IpcRemotingCommandClient plays
 * the designer, whose callback records every command it is sent. Commands travel as
 * GlobalCommandExecutedEventArgs, and the handler's ReturnValue comes back on the same object the
 * caller passed. Each test starts the server before the client connects, and in finally it
 * disconnects the client before stopping the server. One test runs code in a second AppDomain
 * named as the designer, so that the designer-side helper finds the host's channel by process id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid.Design;
using Xunit;

namespace Tests.SpreadGrid
{
    public class DesignCommandChannelTest
    {
        private static IpcRemotingCommandServer StartServer(out IpcRemotingCommandClient client, List<string> designerReceived,
            GlobalCommands.GlobalEventHandler hostHandler)
        {
            // A fresh id in the port, URI and client names keeps concurrent tests and runs off
            // each other's channels.
            string id = Guid.NewGuid().ToString("N");
            string portName = GlobalCommands.Ipc_VSDesign_ServerPortName + "." + id;
            string serverUri = GlobalCommands.Ipc_VSDesign_ServerURI + "." + id;
            var server = new IpcRemotingCommandServer(portName, portName, serverUri);
            // The handler is attached before the server starts, so no command can arrive while it
            // is missing.
            server.CommandExecuted += hostHandler;
            server.StartServer();
            client = new IpcRemotingCommandClient(GlobalCommands.Ipc_VSDesign_ClientName + id, portName, serverUri);
            client.IpcServerCallbackEventHandler += (sender, e) => designerReceived.Add(e.Command);
            client.Connect();
            return server;
        }

        [Fact]
        public void DesignerAndHostExchangeCommandsOverTheIpcChannel()
        {
            var designerReceived = new List<string>();
            var server = StartServer(out var client, designerReceived, (sender, e) =>
            {
                if (e.Command == GlobalCommands.OwnerHandlerNeeded) { e.ReturnValue = "4242"; }
            });
            try
            {
                Assert.True(client.IsConnected);
                var ownerNeeded = new GlobalCommandExecutedEventArgs { Command = GlobalCommands.OwnerHandlerNeeded };
                // The designer's list also receives OwnerHandlerNeeded, so a command the client
                // sends reaches the designer's callback as well as the host.
                client.InvokeServerCommand(ownerNeeded);
                Assert.Equal("4242", ownerNeeded.ReturnValue);

                // A command raised on the host side reaches the designer's callback, after the
                // earlier one.
                server.InvokeCommand(new GlobalCommandExecutedEventArgs { Command = GlobalCommands.DocumentChanged });
                Assert.Equal(new[] { GlobalCommands.OwnerHandlerNeeded, GlobalCommands.DocumentChanged }, designerReceived);
            }
            finally
            {
                client.Disconnect();
                server.StopServer();
            }
        }

        // The asynchronous form runs the host's handler first and the designer's only when the host
        // completes the command; the task ends after both.
        [Fact]
        public async Task AsyncCommandCompletesAfterTheHostCompletesIt()
        {
            var designerReceived = new List<string>();
            var server = StartServer(out var client, designerReceived, (sender, e) =>
            {
                e.ReturnValue = "done";
                e.Complete();
            });
            try
            {
                var args = new GlobalCommandExecutedEventArgs { Command = GlobalCommands.ShowDesigner };
                // The test finishes only if the host's Complete call ends the awaited operation.
                await client.InvokeServerCommandAsync(args).AsTask();
                Assert.Equal("done", args.ReturnValue);
                Assert.Equal(new[] { GlobalCommands.ShowDesigner }, designerReceived);
            }
            finally
            {
                client.Disconnect();
                server.StopServer();
            }
        }

        // With the host as the only subscriber (no designer connected), the asynchronous form still
        // ends when the host completes the command.
        [Fact]
        public async Task AsyncCommandCompletesWithTheHostAsOnlySubscriber()
        {
            string id = Guid.NewGuid().ToString("N");
            string portName = GlobalCommands.Ipc_VSDesign_ServerPortName + "." + id;
            var server = new IpcRemotingCommandServer(portName, portName, GlobalCommands.Ipc_VSDesign_ServerURI + "." + id);
            server.CommandExecuted += (sender, e) =>
            {
                e.ReturnValue = "done";
                e.Complete();
            };
            server.StartServer();
            try
            {
                var args = new GlobalCommandExecutedEventArgs { Command = GlobalCommands.ShowDesigner };
                // No client is connected here, so completion has to come from the host's handler
                // alone.
                await server.InvokeCommandAsync(args).AsTask();
                Assert.Equal("done", args.ReturnValue);
            }
            finally
            {
                server.StopServer();
            }
        }

        // A failing subscriber does not stop the others; its exception reaches the caller afterwards.
        [Fact]
        public void HostFailureReachesTheDesignerAfterEverySubscriberRan()
        {
            var designerReceived = new List<string>();
            var server = StartServer(out var client, designerReceived, (sender, e) => throw new InvalidOperationException("host failed"));
            try
            {
                var args = new GlobalCommandExecutedEventArgs { Command = GlobalCommands.DocumentChanged };
                // The exception's type and message reach the client's caller intact, and the list
                // below shows the designer's callback still ran.
                var ex = Assert.Throws<InvalidOperationException>(() => client.InvokeServerCommand(args));
                Assert.Equal("host failed", ex.Message);
                Assert.Equal(new[] { GlobalCommands.DocumentChanged }, designerReceived);
            }
            finally
            {
                client.Disconnect();
                server.StopServer();
            }
        }

        // The designer process (XDesProc.exe, a child of the host) asks the host for the owner of its
        // dialogs over the channel named after the host's process id.
        [Fact]
        public void DesignerDomainGetsTheDialogOwnerFromTheHost()
        {
            // The channel is named after the parent process id, which matches the host that the
            // designer-side helper looks for from this process.
            string hostId = ParentProcessUtilities.GetParentProcess().Id.ToString();
            string portName = GlobalCommands.Ipc_VSDesign_ServerPortName + "." + hostId;
            var server = new IpcRemotingCommandServer(portName, portName, GlobalCommands.Ipc_VSDesign_ServerURI + "." + hostId);
            server.CommandExecuted += (sender, e) =>
            {
                if (e.Command == GlobalCommands.OwnerHandlerNeeded) { e.ReturnValue = "4242"; }
            };
            server.StartServer();
            // The new domain is named as the designer process and reuses this domain's setup, so
            // it can load the same test assembly.
            AppDomain designer = AppDomain.CreateDomain(GlobalCommands.VS11_Designer_Process, null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // AskOwner is static, so no instance crosses into the other domain; it stores the
                // handle as a long in that domain's data, read back here, where 4242 matches the
                // host's string reply.
                designer.DoCallBack(AskOwner);
                Assert.Equal(4242L, (long)designer.GetData("owner"));
            }
            finally
            {
                // The designer domain is unloaded before the server stops, so the designer side
                // ends first.
                AppDomain.Unload(designer);
                server.StopServer();
            }
        }

        private static void AskOwner()
        {
            AppDomain.CurrentDomain.SetData("owner", DialogOwnerHelper.GetOwnerHandler().ToInt64());
        }

        [Fact]
        public void DesignerResourceStringsAreEmbedded()
        {
            // Both lookups must return text, which shows the resource strings are present in the
            // assembly.
            Assert.False(string.IsNullOrEmpty(DesignerResources.SpreadDesigner));
            Assert.False(string.IsNullOrEmpty(DesignerResources.InvalidDocument));
        }
    }
}
