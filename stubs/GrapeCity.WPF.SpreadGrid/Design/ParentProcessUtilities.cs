// Stand-in for the spread grid's ParentProcessUtilities: finds the process that started this one
// (ntdll's process information on Windows, /proc/<pid>/stat elsewhere).
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace GrapeCity.Windows.SpreadGrid.Design
{
    public static class ParentProcessUtilities
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct ProcessBasicInformation
        {
            public IntPtr ExitStatus;
            public IntPtr PebBaseAddress;
            public IntPtr AffinityMask;
            public IntPtr BasePriority;
            public IntPtr UniqueProcessId;
            public IntPtr InheritedFromUniqueProcessId;
        }

        [DllImport("ntdll.dll")]
        private static extern int NtQueryInformationProcess(IntPtr processHandle, int processInformationClass,
            ref ProcessBasicInformation processInformation, int processInformationLength, out int returnLength);

        public static Process GetParentProcess()
        {
            return GetParentProcess(Process.GetCurrentProcess());
        }

        public static Process GetParentProcess(Process process)
        {
            int parentId;
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                var info = new ProcessBasicInformation();
                int status = NtQueryInformationProcess(process.Handle, 0, ref info, Marshal.SizeOf(info), out _);
                if (status != 0)
                {
                    throw new System.ComponentModel.Win32Exception(status);
                }
                parentId = info.InheritedFromUniqueProcessId.ToInt32();
            }
            else
            {
                // "pid (comm) state ppid ...": comm may hold spaces, so read after its closing ')'.
                string stat = File.ReadAllText("/proc/" + process.Id + "/stat");
                string[] fields = stat.Substring(stat.LastIndexOf(')') + 2).Split(' ');
                parentId = int.Parse(fields[1]);
            }
            return Process.GetProcessById(parentId);
        }
    }
}
