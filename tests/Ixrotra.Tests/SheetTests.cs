using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ixrotra;
using Xunit;

/// <summary>Ixrotra's property sheets run from their commands: pages shown as MFC shows them, OK saving them.</summary>
public unsafe class SheetTests
{
    [Fact]
    public void ConfigurarDibujarLongitudinalesGuitarraGridSortsTheListThroughItsPage()
    {
        int* registro = (int*)Crt.calloc(1, 220); // the settings record the page keeps at 332: the list's head at 216
        foreach (double pk in new[] { 10.0, 20.0 }) // each node at the head: the list reads 20, 10
        {
            byte* g = (byte*)Crt.calloc(1, 228);
            *(double*)g = pk;
            *(int*)(g + 220) = registro[54];
            if (registro[54] != 0) *(int*)(registro[54] + 224) = (int)g;
            registro[54] = (int)g;
        }
        string filas = null;
        double primero = 0;
        Mfc.ModalRunner = d =>
        {
            byte* pagina = (byte*)d + 472; // CLonDibujarGuitarra, the third page
            *(int*)(pagina + 332) = (int)registro;
            foreach (int edit in new[] { 8662, 8961 }) // the first page's values pass its DDV, so it can be left
                fixed (char* uno = "1") Win32.SendMessageW(Win32.GetDlgItem((HWND__*)((CWnd*)((byte*)d + 176))->hWnd, edit), Win32.WM_SETTEXT, 0, uno);
            Assert.Equal(1, Mfc.CPropertySheet_SetActivePage((CPropertySheet*)d, 2)); // its OnInitDialog now
            var tabla = (TableDibujarGuitarra)Mfc.GetControl((CWnd*)(pagina + 248));
            typeof(TableDibujarGuitarra).GetMethod("ordenarPKsToolStripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(tabla, new object[] { null, EventArgs.Empty }); // 2054 / 14 to Papa: lew
            filas = string.Join(" ", tabla.dataGridView1.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["cpk"].Value));
            primero = *(double*)registro[54];
        };
        try { Host.Run(new[] { typeof(Module1).Assembly.Location }, new StringReader("CONFIGURARDIBUJARLONGITUDINALES\n"), new StringWriter()); }
        finally { Mfc.ModalRunner = null; }
        Assert.Equal(("10.000 20.000", 10.0), (filas, primero)); // the grid shows the list (leh), both sorted together
    }
}
