using System;
using System.IO;
using Xunit;

/// <summary>Ixrotra's property sheets run from their commands: pages shown as MFC shows them, OK saving them.</summary>
public unsafe class SheetTests
{
    [Fact]
    public void DibujarTransversalesOkSavesTheGuitarraPageShownThroughTheSheet()
    {
        double guardado = -1;
        int creadas = -1;
        Mfc.ModalRunner = d =>
        {
            var hoja = (CPropertySheet*)d;
            var guitarra = (CWnd*)((byte*)d + 480); // the sixth page added (kdz)
            Assert.Equal((int)guitarra, Mfc.PagesOf(hoja)[5]);
            Assert.Equal(1, Mfc.CPropertySheet_SetActivePage(hoja, 5)); // its window and OnInitDialog now
            fixed (char* texto = "2.5")
                Win32.SendMessageW(Win32.GetDlgItem((HWND__*)guitarra->hWnd, 9042), Win32.WM_SETTEXT, 0, texto);
            Win32.SendMessageW(hoja->hWnd, Win32.WM_COMMAND, 1, IntPtr.Zero);
            guardado = *(double*)((byte*)guitarra + 160);
            creadas = Mfc.PagesOf(hoja).FindAll(p => ((CWnd*)p)->hWnd != 0).Count;
        };
        try { Host.Run(new[] { typeof(Module1).Assembly.Location }, new StringReader("DIBUJARTRANSVERSALES\n"), new StringWriter()); }
        finally { Mfc.ModalRunner = null; }
        Assert.Equal((2.5, 2, 1), (guardado, creadas, Module1.ultimoResultado));
    }
}
