using Ixrotra;

// CLonDibujarGuitarra's OnInitDialog, which the code lacks: its grid (at 248) answers to the page (Papa, read by the
// grid's menu) and reads the guitar list whose head is at 216 of the settings record the page keeps at 332 (Gtr, read
// by its Insert / Ctrl+Add keys; the same head lew sorts), then the list into the grid (leh, which OK / leaving the page
// read back with lei) and the page's controls enabled while it has a record (ldr); nothing else calls leh or ldr.
internal unsafe partial class Module1
{
    internal static int GuitarraOnInitDialog(CLonDibujarGuitarra* page)
    {
        Mfc.CDialog_OnInitDialog((CDialog*)page);
        TableDibujarGuitarra tabla = Guitarra(page);
        tabla.Papa = (CWnd*)page;
        int registro = *(int*)((byte*)page + 332);
        tabla.Gtr = registro == 0 ? null : (_GUITARRA**)(registro + 216);
        leh(page);
        ldr(page);
        return 1;
    }
}
