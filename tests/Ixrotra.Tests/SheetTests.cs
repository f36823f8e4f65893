using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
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

    /// <summary>
    /// BUSCARINTERSECCIONES as a user meets it: the sheet's Form shown (no ModalRunner); the pointer clicks into the
    /// first page's fields 8539 and 8374 (range 0.001..1000000, 0 at first) and keys are typed there, through the X
    /// server as a user's; then OK saves the page and ends the sheet.
    /// </summary>
    [Fact]
    public void BuscarInterseccionesFirstPageTakesTypingInTheShownSheet()
    {
        var timer = new Timer { Interval = 800 };
        int step = 0;
        (double, double) saved = (0, 0);
        bool ended = false;
        timer.Tick += (s, e) =>
        {
            Form sheet = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "CBuscarIntersecciones" && f.Visible);
            if (sheet == null) return;
            Control[] all = Descendants(sheet).ToArray();
            TextBox Edit(string id) => all.OfType<Label>().First(l => l.Text == id).Parent.Controls.OfType<TextBox>().First();
            if (step < 2) { User.Type(Edit(step == 0 ? "8539" : "8374"), "2.5"); step++; return; }
            timer.Stop();
            var page = (byte*)Win32.Get(((DialogView)sheet.Tag).Handle).Object + 176; // CInterseccion1
            all.OfType<Button>().Last(b => b.Text == "OK").PerformClick();
            saved = (*(double*)(page + 224), *(double*)(page + 232));
            ended = Win32.Get(((DialogView)sheet.Tag).Handle)?.Ended ?? true;
            if (!ended) sheet.Close();
        };
        timer.Start();
        try { Host.Run(new[] { typeof(Module1).Assembly.Location }, new StringReader("BUSCARINTERSECCIONES\n"), new StringWriter()); }
        finally { timer.Stop(); }
        Assert.Equal(((2.5, 2.5), true), (saved, ended));
    }

    static System.Collections.Generic.IEnumerable<Control> Descendants(Control c) =>
        c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));
}

/// <summary>A user's pointer and keys through the X server (XTest), as xdotool gives them.</summary>
static class User
{
    [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
    [DllImport("libX11.so.6")] static extern int XFlush(IntPtr display);
    [DllImport("libX11.so.6")] static extern IntPtr XStringToKeysym(string name);
    [DllImport("libX11.so.6")] static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
    [DllImport("libXtst.so.6")] static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, uint delay);
    [DllImport("libXtst.so.6")] static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool press, uint delay);
    [DllImport("libXtst.so.6")] static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, bool press, uint delay);
    static IntPtr display;

    /// <summary>Clicks into the control, selects its text (End, then Backspace over it) and types text.</summary>
    public static void Type(Control c, string text)
    {
        if (display == IntPtr.Zero) display = XOpenDisplay(IntPtr.Zero);
        System.Drawing.Point p = c.PointToScreen(new System.Drawing.Point(c.Width / 2, c.Height / 2));
        XTestFakeMotionEvent(display, -1, p.X, p.Y, 0);
        XTestFakeButtonEvent(display, 1, true, 0);
        XTestFakeButtonEvent(display, 1, false, 0);
        var keys = new System.Collections.Generic.List<string> { "End" };
        keys.AddRange(Enumerable.Repeat("BackSpace", c.Text.Length));
        keys.AddRange(text.Select(ch => ch == '.' ? "period" : ch.ToString()));
        foreach (string k in keys)
        {
            uint code = XKeysymToKeycode(display, XStringToKeysym(k));
            XTestFakeKeyEvent(display, code, true, 20);
            XTestFakeKeyEvent(display, code, false, 20);
        }
        XFlush(display);
    }
}
