using System;
using System.Windows.Forms;

namespace FA.Fdt1Impl.Environment.FrameObjectManagement
{
    /// <summary>
    /// A native window handle as the owner of a WinForms dialog.
    /// </summary>
    internal class WindowWrapper : IWin32Window
    {
        public WindowWrapper(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; private set; }
    }
}
