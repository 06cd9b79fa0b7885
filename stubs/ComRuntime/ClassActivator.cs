// Stand-in for COM in-process class activation: creates the managed class the ole32 stand-in found registered for a CLSID.
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace ComRegistry
{
    /// <summary>
    /// Called by the ole32 stand-in (libole32.so) through Mono's embedding API.
    /// </summary>
    public static class ClassActivator
    {
        /// <summary>
        /// Creates type (UTF-8 name) of the assembly at path and writes its interface iid (a GUID pointer) to ppv; returns the HRESULT.
        /// </summary>
        public static int CreateInstance(IntPtr path, IntPtr type, IntPtr iid, IntPtr ppv)
        {
            try
            {
                object instance = Activator.CreateInstance(Assembly.LoadFrom(Marshal.PtrToStringAnsi(path)).GetType(Marshal.PtrToStringAnsi(type), true));
                Guid id = (Guid)Marshal.PtrToStructure(iid, typeof(Guid));
                IntPtr unknown = Marshal.GetIUnknownForObject(instance), itf;
                int hr = Marshal.QueryInterface(unknown, ref id, out itf);
                Marshal.Release(unknown);
                Marshal.WriteIntPtr(ppv, itf);
                return hr;
            }
            catch (Exception e)
            {
                // ppv stays unwritten here; COM's CoCreateInstance sets it to null on failure.
                return Marshal.GetHRForException(e);
            }
        }
    }
}
