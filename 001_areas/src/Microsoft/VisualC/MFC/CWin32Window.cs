/*
 * Exposes a native window pointer through IWin32Window: the pointer given to the constructor is
 * stored and Handle returns it as an IntPtr.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualC;

namespace Microsoft.VisualC.MFC
{
    public class CWin32Window : IWin32Window
    {
        public unsafe CWin32Window(NativeWindowHandle* hWnd)
        {
            this.m_hWnd = hWnd;
        }

        public virtual unsafe IntPtr Handle
        {
            get
            {
                return new IntPtr((void*)this.m_hWnd);
            }
        }

        private unsafe NativeWindowHandle* m_hWnd;
    }
}
