// Stand-in for Infragistics.Windows.Controls: the message-box icon the client passes and the
// arguments of an executed pane command.
using System;
using System.Windows.Input;

namespace Infragistics.Windows.Controls
{
    public enum MessageBoxIcon
    {
        Warning,
    }
}

namespace Infragistics.Windows.Controls.Events
{
    public class ExecutedCommandEventArgs : EventArgs
    {
        public ExecutedCommandEventArgs(ICommand command) { Command = command; }
        public ICommand Command { get; }
    }
}
