/*
 * Routes named design-time commands between application domains in one process, and lets a task in
 * one domain be awaited from another. GlobalCommands finds domains through the unmanaged hosting
 * interface, caches the default domain, and keeps a designer domain chosen by its id.
 * InvokeCommand sends a command to the other side by creating a MarshalByRefObject proxy there, or
 * raises the local CommandExecuted event when there is no other domain to call. Static fields and
 * events exist separately in each domain, so handlers run only in the domain where the proxy runs.
 * RemoteTask and RemoteTaskCompletionSource carry a task's completion across a domain boundary,
 * and the extension methods make a RemoteTask awaitable.
 */
using Ipc = System.Runtime.Remoting;
using mscoree;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading.Tasks;

namespace GrapeCity.Windows.SpreadGrid.Design
{
    /// <summary>
    /// Provides a series of global commands.
    /// </summary>
    /// <remarks>
    /// Shared content for Spread and Visual Studio.
    /// </remarks>
    public static class GlobalCommands
    {
        public const string DocumentFileExtension = ".sgxml";

        /// <summary>
        /// Command names carried in GlobalCommandExecutedEventArgs.Command; the two domains share
        /// only this string, so both sides must use the same value.
        /// </summary>
        public const string NewDocumentFileNeed = "NewDocumentFileNeed";
        public const string AddDocumentFileToProject = "AddDocumentFileToProject";
        public const string DocumentPathNeeded = "DocumentPathNeeded";
        public const string DesignerClosed = "DesignerClosed";
        public const string DocumentChanged = "DocumentChanged";
        public const string ShowDesigner = "ShowDesigner";
        public const string SpreadInitialized_Command = "SpreadInitialized_Command";
        public const string ShowAboutBox = "ShowAboutBox";
        public const string OwnerHandlerNeeded = "OwnerHandlerNeeded";

        public const string VS11_Designer_Process = "XDesProc.exe";
        public const string Ipc_VSDesign_ServerPortName = "sslvsdesignpackage3";
        public const string Ipc_VSDesign_ServerURI = "ssl.vsdesign.Rem3";
        public const string Ipc_VSDesign_ClientName = "sslvsdesignpackageclient3";

        /// <summary>
        /// Assembly-qualified name resolved at run time by VS11ThreadHelperBeginInvoke, so no
        /// compile-time reference to that assembly is needed.
        /// </summary>
        public const string VS11_THREADHELPER = "Microsoft.VisualStudio.Shell.ThreadHelper, Microsoft.VisualStudio.Shell.11.0, Version=11.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
        /// <summary>
        /// Version strings in major.minor form, which GetMajorVersion turns into a number: "11.0"
        /// gives 11.
        /// </summary>
        public const string VS10_Version = "10.0";
        public const string VS11_Version = "11.0";

        /// <summary>
        /// Cached result of GetDefaultAppDomain; while the lookup finds nothing it stays null, and
        /// every access tries the lookup again.
        /// </summary>
        private static AppDomain _defaultAppDomain;

        /// <summary>
        /// Zero means no designer domain is selected; the DesignerDomainID setter resolves
        /// _designerDomain from this id.
        /// </summary>
        private static int _designerDomainID;
        private static AppDomain _designerDomain;

        public static int GetMajorVersion(string version)
        {
            // Takes the text before the first dot: for "11.0" IndexOf gives 2, Substring gives
            // "11" and the result is 11; a string with no dot or with a non-numeric prefix throws.
            return int.Parse(version.Substring(0, version.IndexOf('.')));
        }

        public static void VS11ThreadHelperBeginInvoke(Action action)
        {
            // BeginInvoke(Action) is called on the object returned by the static Generic property;
            // if either member is not found, the action is not queued and no error is raised.
            var type = Type.GetType(VS11_THREADHELPER);
            var mi = type.GetMethod("BeginInvoke", new[] { typeof(Action) });
            var pi = type.GetProperty("Generic");
            if (mi != null && pi != null)
            {
                var value = pi.GetValue(null, null);
                mi.Invoke(value, new object[] {action});
            }
        }

        public static void VS12ThreadHelperBeginInvoke(Action action)
        {
            // Queues the action on the WPF application's dispatcher and returns without waiting;
            // Application.Current must exist.
            System.Windows.Application.Current.Dispatcher.BeginInvoke(action);
        }

        /// <summary>
        /// Get the default <see cref="AppDomain"/> instance.
        /// </summary>
        public static AppDomain DefaultAppDomain
        {
            get
            {
                if (_defaultAppDomain == null)
                {
                    _defaultAppDomain = GetDefaultAppDomain();
                }
                return _defaultAppDomain;
            }
        }

        /// <summary>
        /// Store the id of current AppDomain for invoking commands.
        /// </summary>
        public static int DesignerDomainID
        {
            get { return _designerDomainID; }
            set
            {
                _designerDomainID = value;
                // Zero clears the selection; any other id is looked up among the enumerated
                // domains, and if no domain has that id, _designerDomain keeps its previous value.
                if (value == 0)
                {
                    _designerDomain = null;
                    return;
                }
                var all = GetAppDomains();
                foreach (var appDomain in all)
                {
                    if (appDomain.Id == _designerDomainID)
                    {
                        _designerDomain = appDomain;
                        break;
                    }
                }
            }
        }

        public static void InvokeCommand(object sender, GlobalCommandExecutedEventArgs args)
        {
            Type type = typeof(DesignerProxy);            
            // Handlers subscribed in another domain run only if the event is raised there, so
            // DesignerProxy is created in the target domain and its InvokeCommand raises
            // CommandExecuted inside that domain.
            if (!AppDomain.CurrentDomain.IsDefaultAppDomain())
            {
                // Call from child appdomain, Design.Common.dll is in the appdomain
                if (DefaultAppDomain == null)
                {
                    return;
                }

                // CreateInstanceAndUnwrap returns a remoting proxy because DesignerProxy derives
                // from MarshalByRefObject; args is a MarshalByRefObject too, so changes that
                // handlers make to it are visible to this caller.
                var proxyInstance = DefaultAppDomain.CreateInstanceAndUnwrap(type.Assembly.FullName, type.FullName) as DesignerProxy;
                proxyInstance.InvokeCommand(sender, args);
            }
            else
            {
                if (_designerDomain != null)
                {
                    // Design.Common.dll is not in the appdomain
                    var proxyInstance = _designerDomain.CreateInstanceAndUnwrap(type.Assembly.FullName, type.FullName) as DesignerProxy;
                    proxyInstance.InvokeCommand(sender, args);
                }
                else
                {
                    // Invoke directly
                    OnCommandExecuted(sender, args);
                }
            }
        }

        public static IServiceProvider GetServices()
        {
            Type type = typeof(DesignerProxy);
            // Services come only from the default domain, so a call made in the default domain
            // itself returns null.
            if (AppDomain.CurrentDomain.IsDefaultAppDomain())
            {
                return null;
            }

            // Call from child appdomain, Design.Common.dll is in the appdomain
            if (DefaultAppDomain == null)
            {
                return null;
            }

            var proxyInstance = DefaultAppDomain.CreateInstanceAndUnwrap(type.Assembly.FullName, type.FullName) as DesignerProxy;
            // Runs in the default domain, so it returns that domain's ServiceCatch, not the value
            // held in the calling domain.
            return proxyInstance.GetService();

        }

        public static void InvokeCommand(object sender, string command, params string[] parameters)
        {
            // Wraps the name and parameters in new event args; the args are not returned, so this
            // caller cannot read ReturnValue or Handled afterwards.
            InvokeCommand(sender, new GlobalCommandExecutedEventArgs { Command = command, Parameters = parameters });
        }

        private static AppDomain GetDefaultAppDomain()
        {
            IntPtr enumHandle = IntPtr.Zero;
            // Creates the COM class with this CLSID and uses it through ICorRuntimeHost to walk
            // the domains of the process.
            Type type = Type.GetTypeFromCLSID(new Guid("CB2F6723-AB3A-11D2-9C40-00C04FA30A3E"));
            if (type == null)
            {
                return null;
            }
            ICorRuntimeHost pHost = Activator.CreateInstance(type) as ICorRuntimeHost;
            try
            {
                // Walks until NextDomain yields null and returns the first domain that reports
                // itself as the default; the finally block closes the enumeration and releases the
                // COM object on every exit, including the early return.
                pHost.EnumDomains(out enumHandle);
                object domain = null;
                while (true)
                {
                    pHost.NextDomain(enumHandle, out domain);
                    if (domain == null)
                    {
                        break;
                    }
                    var appDomain = domain as AppDomain;
                    if (appDomain != null && appDomain.IsDefaultAppDomain())
                    {
                        return appDomain;
                    }
                }
            }
            finally
            {
                pHost.CloseEnum(enumHandle);
                Marshal.ReleaseComObject(pHost);
            }
            return null;
        }

        public static IList<AppDomain> GetAppDomains()
        {
            IntPtr enumHandle = IntPtr.Zero;
            Type type = Type.GetTypeFromCLSID(new Guid("CB2F6723-AB3A-11D2-9C40-00C04FA30A3E"));
            if (type == null)
            {
                return null;
            }
            ICorRuntimeHost pHost = Activator.CreateInstance(type) as ICorRuntimeHost;
            var lst = new List<AppDomain>();

            try
            {
                pHost.EnumDomains(out enumHandle);
                object domain = null;
                
                while (true)
                {
                    pHost.NextDomain(enumHandle, out domain);
                    if (domain == null)
                    {
                        break;
                    }
                    // Any exception during the walk, including a failed cast, makes the method
                    // return null instead of a partial list, and the finally block still closes
                    // the enumeration.
                    var appDomain = (AppDomain)domain;
                    lst.Add(appDomain);
                }
                return lst;
            }
            catch
            {
                return null;
            }
            finally
            {
                pHost.CloseEnum(enumHandle);
                Marshal.ReleaseComObject(pHost);
            }
        }

        /// <summary>
        /// Raised only in the domain that InvokeCommand finally reaches; subscribers in other
        /// domains are not called.
        /// </summary>
        public static event GlobalEventHandler<GlobalCommandExecutedEventArgs> CommandExecuted;

        private static void OnCommandExecuted(object sender, GlobalCommandExecutedEventArgs e)
        {
            // The local copy keeps the null check and the call on the same delegate, even if a
            // handler unsubscribes in between.
            var handler = CommandExecuted;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// The non-generic form types Continuations and ICommandServerObject.CommandExecuted; the
        /// generic form below types this class's CommandExecuted.
        /// </summary>
        public delegate void GlobalEventHandler(object sender, GlobalCommandExecutedEventArgs e);

        public delegate void GlobalEventHandler<TEventArgs>(object sender, TEventArgs e);

        /// <summary>
        /// Created in the target domain and called through a remoting proxy, so OnCommandExecuted
        /// and ServiceCatch use the static state of that domain.
        /// </summary>
        [Guid("57B8E3E5-B1DA-49B7-BD10-3721DF20854D"), ComVisible(true)]
        private class DesignerProxy : MarshalByRefObject, IDesignerProxy, ICustomQueryInterface
        {
            public void InvokeCommand(object sender, GlobalCommandExecutedEventArgs e)
            {
                OnCommandExecuted(sender, e);
                Handled = Handled;
            }

            public bool Handled { get; set; }

            public IServiceProvider GetService()
            {
                return ServiceCatch;
            }

            /// <summary>
            /// Only this one interface id is refused with Failed; every other id returns
            /// NotHandled, so the runtime's default query handling applies.
            /// </summary>
            CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
            {
                // 失敗させて無理やり VB.NET にアンカウントバージョンのインタフェースを使わせる。
                if (iid == new Guid("C3FCC19E-A970-11d2-8B5A-00A0C9B7C9C4"))
                {
                    ppv = IntPtr.Zero;
                    return CustomQueryInterfaceResult.Failed;
                }
                ppv = IntPtr.Zero;
                return CustomQueryInterfaceResult.NotHandled;
            }
        }

        /// <summary>
        /// Each domain holds its own value; GetServices called in a child domain returns the value
        /// held by the default domain.
        /// </summary>
        public static IServiceProvider ServiceCatch;
    }

    /// <summary>
    /// Represent parameters for command executed event.
    /// </summary>
    public class GlobalCommandExecutedEventArgs:MarshalByRefObject
    {
        /// <summary>
        /// Because the args derive from MarshalByRefObject, one instance is shared by reference
        /// across domains, so values set by a handler reach the caller.
        /// </summary>
        public bool Handled { get; set; }
        public string Command { get; set; }
        public string[] Parameters { get; set; }
        public string ReturnValue { get; set; }
        public Queue<GlobalCommands.GlobalEventHandler> Continuations { get; set; }
        public object Source { get; set; }
        public Exception UnhandledException { get; set; }
        /// <summary>
        /// Runs one queued continuation with Source as sender: with two queued, the first two calls
        /// run them in order and return true, a third returns false, and a null or empty queue also
        /// returns false.
        /// </summary>
        public bool Complete()
        {
            if (Continuations == null || Continuations.Count < 1)
            {
                return false;
            }
            var handler = Continuations.Dequeue();
            handler(Source, this);
            return true;
        }
    }

    public static class RemoteTaskExtensions
    {
        public static async Task AsTask(this RemoteTask remoteTask)
        {
            // The source is created in the awaiting domain and reaches the remote task as a proxy,
            // so the remote continuation completes a task that lives here.
            RemoteTaskCompletionSource<object> completionSourceProxy = new RemoteTaskCompletionSource<object>();
            remoteTask.OnCompleteSynchronizeState(completionSourceProxy);
            // A fault arrives as the inner task's AggregateException; because TrySetResult can
            // resume this method on the completing thread, Task.Yield reschedules the rest of the
            // caller's code.
            await completionSourceProxy.Task;
            await Task.Yield();
        }

        public static TaskAwaiter GetAwaiter(this RemoteTask remoteTask)
        {
            // Lets await be applied directly to a RemoteTask.
            return remoteTask.AsTask().GetAwaiter();
        }


        public static RemoteTask AsRemoteTask(this Task localTask)
        {
            return new RemoteTask(localTask);
        }

    }


    /// <summary>
    /// A proxy object that represents a <see cref="Task"/> running on a remote <see cref="AppDomain"/>.
    /// This class exists because <see cref="Task"/> cannot flow across <see cref="AppDomain"/> boundaries.
    /// </summary>
    public class RemoteTask : MarshalByRefObject
    {
        private readonly Task _innerTask;

        public RemoteTask(Task innerTask)
        {
            _innerTask = innerTask;
        }

        /// <summary>
        /// Each access returns a new, already completed instance.
        /// </summary>
        public static RemoteTask CompletedTask => new RemoteTask(Task.FromResult((object)null));

        /// <summary>
        /// Adds a continuation to the inner <see cref="Task"/> that propagates its state to the out-of-process <see cref="RemoteTaskCompletionSource{T}"/>
        /// when it has transitioned to a completion state.
        /// </summary>
        public void OnCompleteSynchronizeState(RemoteTaskCompletionSource<object> completionSourceProxy)
        {
            // ExecuteSynchronously runs the callback on the thread that finishes the inner task;
            // faults are checked before cancellation, and success sets a null result.
            _innerTask.ContinueWith(
                t =>
                    {
                        if (t.IsFaulted)
                            completionSourceProxy.TrySetException(t.Exception);
                        else if (t.IsCanceled)
                            completionSourceProxy.TrySetCancelled();
                        else
                            completionSourceProxy.TrySetResult(null);
                    },
                TaskContinuationOptions.ExecuteSynchronously);
        }
    }

    /// <summary>
    /// An alternative to <see cref="TaskCompletionSource{T}"/> which can flow across <see cref="AppDomain"/> boundaries.
    /// </summary>
    public class RemoteTaskCompletionSource<T> : MarshalByRefObject
    {
        /// <summary>
        /// Each Try method returns false once the task has completed, so only the first outcome is
        /// kept.
        /// </summary>
        public bool TrySetResult(T result)
        {
            return _completionSource.TrySetResult(result);
        }

        public bool TrySetCancelled()
        {
            return _completionSource.TrySetCanceled();
        }

        public bool TrySetException(Exception ex)
        {
            return _completionSource.TrySetException(ex);
        }

        public Task<T> Task => _completionSource.Task;

        private readonly TaskCompletionSource<T> _completionSource = new TaskCompletionSource<T>();
    }
}
