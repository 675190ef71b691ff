using System;
using System.Diagnostics;
using GrapeCity.Windows.SpreadGrid.Design;

namespace SpreadGridDesignHost
{
    // Does the designer host's part of the spread grid's command channel: starts the IPC command
    // server under the names the designer process derives from its parent's id, lets a designer
    // client connect, and exchanges a command each way; then raises a command in this domain.
    internal static class Program
    {
        private static void Main()
        {
            string pid = Process.GetCurrentProcess().Id.ToString();
            string portName = GlobalCommands.Ipc_VSDesign_ServerPortName + "." + pid;
            string serverUri = GlobalCommands.Ipc_VSDesign_ServerURI + "." + pid;

            var server = new IpcRemotingCommandServer(portName, portName, serverUri);
            server.CommandExecuted += (sender, e) =>
            {
                Console.WriteLine("host received " + e.Command);
                if (e.Command == GlobalCommands.OwnerHandlerNeeded)
                {
                    e.ReturnValue = "4242";
                }
            };
            server.StartServer();
            Console.WriteLine("server on ipc://" + portName + "/" + serverUri);

            var client = new IpcRemotingCommandClient(GlobalCommands.Ipc_VSDesign_ClientName + pid, portName, serverUri);
            client.IpcServerCallbackEventHandler += (sender, e) => Console.WriteLine("designer received " + e.Command);
            client.Connect();
            Console.WriteLine("client connected: " + client.IsConnected);

            var ownerNeeded = new GlobalCommandExecutedEventArgs { Command = GlobalCommands.OwnerHandlerNeeded };
            client.InvokeServerCommand(ownerNeeded);
            Console.WriteLine("owner handle from host: " + ownerNeeded.ReturnValue);

            server.InvokeCommand(new GlobalCommandExecutedEventArgs { Command = GlobalCommands.DocumentChanged });

            GlobalCommands.CommandExecuted += (sender, e) => Console.WriteLine("this domain received " + e.Command + " " + string.Join(",", e.Parameters));
            GlobalCommands.InvokeCommand(null, GlobalCommands.ShowDesigner, "document1.sgxml");

            client.Disconnect();
            server.StopServer();
        }
    }
}
