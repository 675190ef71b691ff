/*
 * Contract for an object that raises command events and runs commands either synchronously or as a
 * RemoteTask.
 */
namespace GrapeCity.Windows.SpreadGrid.Design
{
    public interface ICommandServerObject
    {
        event GlobalCommands.GlobalEventHandler CommandExecuted;

        RemoteTask InvokeCommandAsync(GlobalCommandExecutedEventArgs e);

        void InvokeCommand(GlobalCommandExecutedEventArgs e);
    }
}
