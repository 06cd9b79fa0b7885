// Stand-in for the FDT 1.2 COM interfaces (Jigfdt.Fdt100), written from this repo's callers as COM interfaces.
using System;
using System.Runtime.InteropServices;

namespace Jigfdt.Fdt100
{
    [ComImport, Guid("2D747969-000F-4C58-9C4C-9F40F88841C1"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDtm
    {
    }
}
