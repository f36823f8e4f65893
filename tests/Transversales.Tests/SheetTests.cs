using System;
using System.IO;
using Xunit;

/// <summary>Transversales' property sheets run from their commands: pages shown as MFC shows them, OK saving them.</summary>
public unsafe class SheetTests
{
    [Fact]
    public void DibujarTransversalesOkSavesTheTransversal1PageButRefusesAnOutOfRangeValue()
    {
        double guardado = -1;
        int cerrada = -1;
        Mfc.ModalRunner = d =>
        {
            var hoja = (CPropertySheet*)d;
            var pagina = (CWnd*)((byte*)d + 848); // the second page added (DibujarTransversalesAddPages)
            Mfc.CPropertySheet_SetActivePage(hoja, 1);
            HWND__* edit = Win32.GetDlgItem((HWND__*)pagina->hWnd, 13000);
            fixed (char* texto = "0") Win32.SendMessageW(edit, Win32.WM_SETTEXT, 0, texto);
            Win32.SendMessageW(hoja->hWnd, Win32.WM_COMMAND, 1, IntPtr.Zero); // DDV 0.0001..1e7: the sheet stays
            cerrada = Win32.Get(hoja->hWnd).Ended ? 1 : 0;
            fixed (char* texto = "7.25") Win32.SendMessageW(edit, Win32.WM_SETTEXT, 0, texto);
            Win32.SendMessageW(hoja->hWnd, Win32.WM_COMMAND, 1, IntPtr.Zero);
            guardado = *(double*)((byte*)pagina + 144);
        };
        try { Host.Run(new[] { typeof(Module1).Assembly.Location }, new StringReader("DIBUJARTRANSVERSALES\n"), new StringWriter()); }
        finally { Mfc.ModalRunner = null; }
        Assert.Equal((0, 7.25, 1), (cerrada, guardado, Module1.ultimoResultado));
    }
}
