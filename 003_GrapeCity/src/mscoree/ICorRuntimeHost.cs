/*
 * Declares a managed COM view of the runtime's unmanaged hosting interface, which GlobalCommands
 * uses to enumerate application domains in the process.
 */
using System;
using System.Runtime.InteropServices;
#pragma warning disable 1591

namespace mscoree
{
    /// <summary>
    /// With ComImport and an IUnknown layout, the methods map to vtable slots in declaration order,
    /// so no member may be reordered, removed or inserted, even one that is never called.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("CB2F6722-AB3A-11D2-9C40-00C04FA30A3E")]
    [TypeIdentifier]
    public interface ICorRuntimeHost
    {
        void CreateLogicalThreadState();
        void DeleteLogicalThreadState();
        void SwitchInLogicalThreadState([In] ref System.UInt32 fiberCookie);
        void SwitchOutLogicalThreadState([Out] out System.UInt32 fiberCookie);
        void LocksHeldByLogicalThread([Out] out System.UInt32 locksHeld);
        void MapFile([In] IntPtr hFile, [Out] out IntPtr hMapAddress);
        void GetConfiguration();
        void Start();
        void Stop();
        void CreateDomain([In] [MarshalAs(UnmanagedType.LPWStr)] System.String friendlyName, [In] [MarshalAs(UnmanagedType.IUnknown)] object identityArray, [Out] [MarshalAs(UnmanagedType.IUnknown)] out object appDomain);
        void GetDefaultDomain([Out] [MarshalAs(UnmanagedType.IUnknown)] out object pAppDomain);
        /// <summary>
        /// EnumDomains opens a handle that NextDomain advances; GlobalCommands treats a null domain
        /// as the end and always passes the handle to CloseEnum.
        /// </summary>
        void EnumDomains(out IntPtr hEnum);
        void NextDomain([In] IntPtr hEnum, [Out] [MarshalAs(UnmanagedType.IUnknown)] out object pAppDomain);
        void CloseEnum([In] IntPtr hEnum);
        void CreateDomainEx([In] [MarshalAs(UnmanagedType.LPWStr)] System.String friendlyName, [In] [MarshalAs(UnmanagedType.IUnknown)] object setup, [In] [MarshalAs(UnmanagedType.IUnknown)] object Evidence, [Out] [MarshalAs(UnmanagedType.IUnknown)] out object appDomain);
        void CreateDomainSetup([Out] [MarshalAs(UnmanagedType.IUnknown)] out System.Object pAppDomainSetup);
        void CreateEvidence([Out] [MarshalAs(UnmanagedType.IUnknown)] out System.Object pEvidence);
        void UnloadDomain([In] [MarshalAs(UnmanagedType.IUnknown)] object pAppDomain);
        void CurrentDomain([Out][MarshalAs(UnmanagedType.IUnknown)] out object pAppDomain);
    }
}
#pragma warning restore 1591
