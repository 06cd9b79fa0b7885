/*
 * Declares two ole32.dll COM functions through P/Invoke, plus two values they need: the in-process
 * server context flag, taken from the Com.CLSCTX enum, and the IUnknown interface id.
 */
using System;
using System.Runtime.InteropServices;

namespace FA.Fdt1Impl.CommonUtility
{
    public class Ole32Method
    {
        /// <summary>
        /// Returns the HRESULT as a uint and does not throw. The created object comes back through
        /// the out parameter, marshalled as IUnknown.
        /// </summary>
        [DllImport("ole32.dll")]
        public static extern uint CoCreateInstance(
                  ref Guid clsid,
                  [MarshalAs(UnmanagedType.IUnknown)] object inner,
                  uint context,
                  ref Guid uuid,
                  [MarshalAs(UnmanagedType.IUnknown)] out object rReturnedComObject);

        [DllImport("ole32.dll")]
        public static extern int ProgIDFromCLSID([In] ref Guid clsid, [MarshalAs(UnmanagedType.LPWStr)] out string lplpszProgID);

        public static uint CLSCTX_INPROC_SERVER
        {
            get { return (uint)Com.CLSCTX.CLSCTX_INPROC_SERVER; }
        }

        public static Guid IID_IUnknown
        {
            // A new Guid is parsed from the string each time this property is read.
            get { return new Guid("{00000000-0000-0000-C000-000000000046}"); }
        }
    }
}
