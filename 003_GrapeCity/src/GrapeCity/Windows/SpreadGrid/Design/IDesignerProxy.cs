/*
 * COM-visible contract for handing a command and its event arguments to a designer proxy.
 */
using System.Runtime.InteropServices;

namespace GrapeCity.Windows.SpreadGrid.Design
{
    [ComVisible(true)]
    [Guid("65D24347-364A-4EC7-95EA-10EC9E83C856")]
    public interface IDesignerProxy
    {
        void InvokeCommand(object sender, GlobalCommandExecutedEventArgs e);
    }
}
