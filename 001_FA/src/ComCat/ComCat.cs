/*
 * Declares COM interop views of the component categories manager: ICatInformation lists categories
 * and the classes that implement or require them, and hands results back through IEnumCATEGORYINFO
 * and IEnumGUID enumerators.
 */
using System;
using System.Runtime.InteropServices;

namespace ComCat
{
    /// <summary>
    /// Describes a component category.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct CATEGORYINFO
    {
        public Guid catid;
        public uint lcid;
        /// <summary>
        /// Inline fixed buffer of 128 UTF-16 characters, matching the native struct so the
        /// sequential layout lines up field for field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szDescription;
    }

    /// <summary>
    /// Enumerates GUIDs (category or class ids).
    /// </summary>
    [ComImport, Guid("0002E000-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumGUID
    {
        /// <summary>
        /// With ref Guid only one element fits, so celt must be 1; the uint result takes the
        /// fetched count, which drops to 0 at the end of the list.
        /// </summary>
        uint Next(uint celt, ref Guid rgelt);
        void Skip(uint celt);
        void Reset();
    }

    /// <summary>
    /// Enumerates the component categories registered on the system.
    /// </summary>
    [ComImport, Guid("0002E011-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumCATEGORYINFO
    {
        uint Next(uint celt, ref CATEGORYINFO rgelt);
        void Skip(uint celt);
        void Reset();
    }

    /// <summary>
    /// Reads the component categories and the classes that implement or require them.
    /// </summary>
    [ComImport, Guid("0002E013-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICatInformation
    {
        /// <summary>
        /// Members map to vtable slots by declaration order, so they must stay in the native
        /// interface's order.
        /// </summary>
        IEnumCATEGORYINFO EnumCategories(uint lcid);

        [return: MarshalAs(UnmanagedType.LPWStr)]
        string GetCategoryDesc(ref Guid rcatid, uint lcid);

        /// <summary>
        /// SizeParamIndex makes each count argument set the marshalled length of the array after
        /// it, so the counts must match the array lengths.
        /// </summary>
        IEnumGUID RemoteEnumClassesOfCategories(uint cImplemented, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] Guid[] rgcatidImpl,
                                                uint cRequired, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] Guid[] rgcatidReq);

        void RemoteIsClassOfCategories(ref Guid rclsid, uint cImplemented, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] Guid[] rgcatidImpl,
                                       uint cRequired, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Guid[] rgcatidReq);

        IEnumGUID EnumImplCategoriesOfClass(ref Guid rclsid);

        IEnumGUID EnumReqCategoriesOfClass(ref Guid rclsid);
    }
}
