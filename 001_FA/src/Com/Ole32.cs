using System;
using System.Runtime.InteropServices;

namespace Com
{
    /// <summary>
    /// ole32.dll entry points and ids used to reach the component categories manager.
    /// </summary>
    public class Ole32
    {
        public static Guid CLSID_StdComponentCategoriesMgr = new Guid("0002E005-0000-0000-C000-000000000046");

        public static Guid IID_ICatInformation = new Guid("0002E013-0000-0000-C000-000000000046");

        [DllImport("ole32.dll")]
        public static extern uint CoCreateInstance(ref Guid rclsid, IntPtr pUnkOuter, CLSCTX dwClsContext, ref Guid riid, ref IntPtr ppv);
    }
}
