// Stand-in for MFC's Windows Forms hosting (CWinFormsControl<T>, CWinFormsControlSite, CWinFormsEventsHelper,
// DDX_ManagedControl): the real WinForms control is created, kept by a GCHandle in the site's m_pDataEventsHelper
// (through a CWinFormsEventsHelper whose m_pControl is the control), and shown in its dialog's Form.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;

namespace Microsoft.VisualC.MFC
{
    /// <summary>The native window handle type of MFC's managed wrappers (an HWND).</summary>
    public struct NativeWindowHandle { public int unused; }

    /// <summary>CWinFormsControlSite (x86, as the parts read it): m_hWnd 4, m_pDataEventsHelper 8 (a GCHandle), m_nID 12.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 244)]
    public struct CWinFormsControlSite
    {
        /// <summary>The same GCHandle where the x86 site keeps its events helper (005 and 006 read it at 240).</summary>
        [FieldOffset(240)] public int m_gcEventHelper;
        [FieldOffset(0)] public int vfptr;
        [FieldOffset(4)] public int m_hWnd;
        [FieldOffset(8)] public int m_pDataEventsHelper;
        [FieldOffset(12)] public int m_nID;
        /// <summary>The hosted control (CWinFormsControlSite::get_Control).</summary>
        public Control Control => ((CWinFormsEventsHelper)GCHandle.FromIntPtr((IntPtr)m_pDataEventsHelper).Target).m_pControl;
    }

    /// <summary>CControlCreationInfoEx (x86): m_nHandleType 0, m_hHandle 4 (a GCHandle).</summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct CControlCreationInfoEx { [FieldOffset(0)] public int m_nHandleType; [FieldOffset(4)] public int m_hHandle; [FieldOffset(4)] public int m_tempControlGCHandle; }

    /// <summary>The managed helper that holds the hosted control.</summary>
    public class CWinFormsEventsHelper
    {
        public Control m_pControl;
    }
}

public static unsafe partial class Mfc
{
    /// <summary>
    /// CWinFormsControl&lt;T&gt;::CreateManagedControl: creates a T, gives it a child window nID of pParentWnd (its
    /// CWnd, the control object at ctl, gets m_hWnd and the site at m_pCtrlSite, offset 80), and adds it to the
    /// dialog's Form. Returns 1.
    /// </summary>
    public static int CreateManagedControl(CWnd* ctl, Type type, uint dwStyle, int nID, CWnd* pParentWnd)
    {
        Control control = (Control)Activator.CreateInstance(type);
        // A grid sized by AutoSize around a docked child lays out at 0x0 under Mono: keep it at its own size, at least 560x200.
        control.AutoSize = false;
        control.Size = new System.Drawing.Size(Math.Max(control.Width, 560), Math.Max(control.Height, 200));
        Window parent = Win32.Get(pParentWnd == null ? 0 : pParentWnd->hWnd);
        Window w = Win32.CreateWindow(parent == null ? 0 : parent.Handle, nID);
        w.Hosted = control;
        CWinFormsControlSite* site = (CWinFormsControlSite*)Crt.malloc((uint)sizeof(CWinFormsControlSite));
        site->m_hWnd = w.Handle;
        site->m_nID = nID;
        IntPtr gc = GCHandle.ToIntPtr(GCHandle.Alloc(new CWinFormsEventsHelper { m_pControl = control }));
        site->m_pDataEventsHelper = checked((int)(long)gc);
        site->m_gcEventHelper = site->m_pDataEventsHelper;
        Attach(ctl, (HWND__*)w.Handle);
        ctl->m_pCtrlSite = site;
        parent?.Hosted?.Controls.Add(control);
        return 1;
    }

    /// <summary>CWinFormsControl&lt;T&gt;::GetControl: the hosted control of a control object, or null.</summary>
    public static Control GetControl(CWnd* ctl) => ctl->pCtrlSite == 0 ? null : ctl->m_pCtrlSite->Control;

    /// <summary>DDX_ManagedControl: creates the hosted control on the first exchange.</summary>
    public static void DDX_ManagedControl(CDataExchange* pDX, int nIDC, CWnd* control, Type type)
    {
        if (control->hWnd == 0 && control->pCtrlSite == 0 && CreateManagedControl(control, type, 0, nIDC, pDX->m_pDlgWnd) == 0)
            AfxThrowNotSupportedException();
    }
}
