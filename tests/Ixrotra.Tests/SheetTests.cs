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
        string filas = null;
        double primero = 0;
        Mfc.ModalRunner = d =>
        {
            byte* pagina = (byte*)d + 472; // CLonDibujarGuitarra, the third page
            foreach (int edit in new[] { 8662, 8961 }) // the first page's values pass its DDV, so it can be left
                fixed (char* uno = "1") Win32.SendMessageW(Win32.GetDlgItem((HWND__*)((CWnd*)((byte*)d + 176))->hWnd, edit), Win32.WM_SETTEXT, 0, uno);
            Assert.Equal(1, Mfc.CPropertySheet_SetActivePage((CPropertySheet*)d, 2)); // its OnInitDialog now
            var tabla = (TableDibujarGuitarra)Mfc.GetControl((CWnd*)(pagina + 248));
            foreach (string pk in new[] { "20", "10" })
            {
                tabla.ContextMenuStrip.Items[4].PerformClick(); // "Añadir fila": 2054 / 3 to Papa (lep)
                tabla.dataGridView1.Rows[tabla.dataGridView1.RowCount - 1].Cells["cpk"].Value = pk;
            }
            tabla.ContextMenuStrip.Items[11].PerformClick(); // "Ordenar PKs": 2054 / 14 (lew: the grid into the list, sorted, shown)
            filas = string.Join(" ", tabla.dataGridView1.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["cpk"].Value));
            primero = *(double*)*(int*)(*(int*)(pagina + 332) + 216); // the list's head, in the record the sheet gives the page
        };
        try { Host.Run(new[] { typeof(Module1).Assembly.Location }, new StringReader("CONFIGURARDIBUJARLONGITUDINALES\n"), new StringWriter()); }
        finally { Mfc.ModalRunner = null; }
        Assert.Equal(("10.000 20.000", 10.0), (filas, primero));
    }
}
