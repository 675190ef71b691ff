using System;
using System.IO;
using System.Reflection;
using Tests.Start;

namespace Tests.ClientJobs
{
    /// <summary>
    /// The program's classes, loaded from its build output. Mono has no WPF, so a method whose
    /// body names a WPF type (a file dialog, a message box, App.Current) cannot be compiled here:
    /// the tests run the steps such an entry point calls after its dialog, in its order.
    /// </summary>
    internal static class ClientJob
    {
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        internal static Type Model(string name)
        {
            return StartSettingsTest.Client.GetType("K_ESCOMPASS_CLIENT.Model." + name, true);
        }

        internal static object Call(object job, string method, params object[] args)
        {
            try
            {
                return job.GetType().GetMethod(method, Members).Invoke(job, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        internal static object Get(object job, string property)
        {
            return job.GetType().GetProperty(property, Members).GetValue(job);
        }

        internal static void Set(object job, string property, object value)
        {
            job.GetType().GetProperty(property, Members).SetValue(job, value);
        }

        internal static DirectoryInfo TempDir()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "clientjobs-" + Path.GetRandomFileName()));
        }
    }
}
