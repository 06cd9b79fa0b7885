// Stand-in for the COM persistence interfaces of the FDT 1.2 interop (Jigfdt.COMInterop) that the BCL lacks; standard Windows IIDs.
using System.Runtime.InteropServices;

namespace Jigfdt.COMInterop
{
    /// <summary>
    /// This interface lacks the GetClassID, IsDirty and GetSizeMax slots of the Windows
    /// IPersistStreamInit, so its method order differs from the real vtable.
    /// </summary>
    [ComImport, Guid("7FD52380-4E07-101B-AE2D-08002B2EC713"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface UCOMIPersistStreamInit
    {
        void Load(UCOMIStream pStm);
        void Save(UCOMIStream pStm, bool fClearDirty);
        void InitNew();
    }

    /// <summary>
    /// The IPersist GetClassID slot is missing here, unlike the Windows interface.
    /// </summary>
    [ComImport, Guid("37D84F60-42CB-11CE-8135-00AA004BB851"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface UCOMIPersistPropertyBag
    {
        void InitNew();
        void Load(UCOMIPropertyBag pPropBag, UCOMIErrorLog pErrorLog);
        void Save(UCOMIPropertyBag pPropBag, bool fClearDirty, bool fSaveAllProperties);
    }

    [ComImport, Guid("55272A00-42CB-11CE-8135-00AA004BB851"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface UCOMIPropertyBag
    {
        void Read([MarshalAs(UnmanagedType.LPWStr)] string pszPropName, out object pVar, UCOMIErrorLog pErrorLog);
        void Write([MarshalAs(UnmanagedType.LPWStr)] string pszPropName, ref object pVar);
    }

    [ComImport, Guid("3127CA40-446E-11CE-8135-00AA004BB851"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface UCOMIErrorLog
    {
        void AddError([MarshalAs(UnmanagedType.LPWStr)] string pszPropName, EXCEPINFO pExcepInfo);
    }
}
