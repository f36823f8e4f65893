using System;
using System.IO;
using System.Text;
using Xunit;

// 005_Ixrotra, dialog files Module1.cs, Module1.TabsAndRecordLists.cs, Module1.SectionTypeCalcDialog.cs, Module1.SuperelevationDialogs.cs and Module1.CrossSectionDialogs.cs: the profile and plan file dialogs (CLON / CPla), the
// typical-section lists, the superelevation lookup, the cross-section text import and CEditarPeraltes' message map.
public unsafe class AlignmentDialogTests
{
    static void* Zeroed(int size) { void* p = Crt.malloc((uint)size); Crt.memset(p, 0, (uint)size); return p; }
    static int At(void* p, int offset) => *(int*)((byte*)p + offset);
    static sbyte* Ansi(string s) { byte[] b = Encoding.ASCII.GetBytes(s + "\0"); sbyte* p = (sbyte*)Crt.malloc((uint)b.Length); for (int i = 0; i < b.Length; i++) p[i] = (sbyte)b[i]; return p; }
    static string TempFile(string text) { string f = Path.GetTempFileName(); File.WriteAllText(f, text); return f; }

    /// <summary>The keys of a list (key at 0, next at nextOffset), checking each node's prev (at prevOffset).</summary>
    static string Keys(void* head, int nextOffset, int prevOffset)
    {
        var s = new StringBuilder();
        void* prev = null;
        for (byte* p = (byte*)head; p != null; p = (byte*)At(p, nextOffset))
        {
            Assert.Equal((int)prev, At(p, prevOffset));
            s.Append(*(double*)p).Append(' ');
            prev = p;
        }
        return s.ToString().Trim();
    }

    [Fact]
    public void IntervalsAreInsertedSortedAndFreed()
    {
        var st = (CSeccionTipo*)Zeroed(sizeof(CSeccionTipo));
        var head = (_INTERVALO**)((byte*)st + 1112 + 44);
        _INTERVALO* last = null;
        foreach (double key in new[] { 30.0, 10.0, 20.0, 10.0 })
            last = Module1.izt((int)st, head, last, key);
        Assert.Equal("30 10 20 10", Keys(*head, 48, 52));
        Module1.izo(st, head);
        Assert.Equal("10 10 20 30", Keys(*head, 48, 52));

        // superelevations (key 0, next 24, prev 28) at 1516
        var peraltes = (_PERALTES**)((byte*)st + 1516);
        byte* prevP = null;
        foreach (double key in new[] { 5.0, -1.0, 3.0 })
        {
            var p = (byte*)Zeroed(sizeof(_PERALTES));
            *(double*)p = key;
            *(int*)(p + 28) = (int)prevP;
            if (prevP == null) *(int*)peraltes = (int)p; else *(int*)(prevP + 24) = (int)p;
            prevP = p;
        }
        Module1.izp(st, peraltes);
        Assert.Equal("-1 3 5", Keys(*peraltes, 24, 28));

        Module1.izn(st);
        Assert.Equal(0, *(int*)head);
        Assert.Equal(0, *(int*)peraltes);
    }

    [Fact]
    public void PeralteIsTakenFromTheFirstNodeNotCloserThanTheDistance()
    {
        Assert.Equal(2.0, Module1.EditarPeraltesGetPeralte(null, null, 10));
        byte* first = null, prev = null;
        foreach (var (d, v) in new[] { (0.0, 1.0), (50.0, 2.0), (100.0, 3.0) })
        {
            var p = (byte*)Zeroed(sizeof(CTPeraltes));
            *(double*)(p + 8) = d; *(double*)(p + 16) = v;
            if (prev == null) first = p; else *(int*)(prev + 24) = (int)p;
            prev = p;
        }
        Assert.Equal(2.0, Module1.EditarPeraltesGetPeralte(null, (CTPeraltes*)first, 10));
        Assert.Equal(3.0, Module1.EditarPeraltesGetPeralte(null, (CTPeraltes*)first, -60));
        Assert.Equal(3.0, Module1.EditarPeraltesGetPeralte(null, (CTPeraltes*)first, 150));
    }

    [Fact]
    public void CrossSectionsAreImportedFromATextFile()
    {
        string file = TempFile("\"PK\",200\r\n3.5,12.25\r\n*comment\r\n100,2\r\n-5,10\r\n5,11\r\n" + new string('7', 5000));
        try
        {
            var d = (CImportarTransversales*)Zeroed(sizeof(CImportarTransversales));
            *(int*)((byte*)d + 488) = (int)Crt.fopen(Ansi(file), Ansi("r"));
            var line = (sbyte*)Zeroed(Module1.LongitudLineaFichero + 5000);
            double station = 1000000000;
            var codes = new StringBuilder();
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(5100, Module1.khe(d, line));
                codes.Append(Module1.khg(d, line, &station)).Append(' ');
            }
            Assert.Equal("5100 5100 20", codes.ToString().Trim());
            Assert.Equal(200.0, station);
            Assert.Equal(5100, Module1.khe(d, line));
            Assert.Equal(5100, Module1.khh(d, line));
            // A line longer than the buffer fills it and no more.
            Assert.Equal(5100, Module1.khe(d, line));
            Assert.Equal(Module1.LongitudLineaFichero - 1, new string(line).Length);
            Crt.fclose((_iobuf*)At(d, 488));

            var s = new StringBuilder();
            for (byte* t = (byte*)At(d, 484); t != null; t = (byte*)At(t, 12))
            {
                s.Append(*(double*)t).Append(':');
                for (byte* p = (byte*)At(t, 8); p != null; p = (byte*)At(p, 36)) s.Append(*(double*)p).Append('/').Append(*(double*)(p + 16)).Append(' ');
            }
            Assert.Equal("200:3.5/12.25 100:-5/10 5/11", s.ToString().Trim());
        }
        finally { File.Delete(file); }
    }

    [Fact]
    public void ProfileFileIsReadAndWrittenBackThroughClon()
    {
        // CLON kind 0 (at 16): the profile (CLongitudinal) at 12 and the file name at 8; ixs reads it, ixy writes it.
        string text = "PERFIL 0 2\n1 0 100 2 0 0 0 0 0\n2 200 104 -2 100 2500 0.5 1 0\nPERFIL 1 0\nPERFIL 2 0\nPERFIL 3 0\nPERFIL 4 0\n";
        string input = TempFile(text), output = Path.GetTempFileName();
        try
        {
            var clon = (CLON*)Zeroed(sizeof(CLON));
            *(int*)((byte*)clon + 12) = (int)Zeroed(sizeof(CLongitudinal));
            *(int*)((byte*)clon + 8) = (int)Ansi(input);
            Assert.True(Module1.ixs(clon));
            *(int*)((byte*)clon + 8) = (int)Ansi(output);
            Assert.True(Module1.ixy(clon));
            Assert.Equal(text, File.ReadAllText(output));
            File.WriteAllText(input, "PERFIL 0 1\n1 2 3\n");            // a vertex line short of its fields
            *(int*)((byte*)clon + 8) = (int)Ansi(input);
            Assert.False(Module1.ixs(clon));
            *(int*)((byte*)clon + 16) = 4;
            Assert.False(Module1.ixs(clon));
        }
        finally { File.Delete(input); File.Delete(output); }
    }

    [Fact]
    public void PlanFileIsReadThroughCPla()
    {
        // CPla kind 0 (at 24): the file name at 8 into the Planta list at 12 (next 104), the count at 16, add flag 20.
        string file = TempFile("1 0 1 0 0 0 10 0 0 20 0 0 5 6\n2 1 0 20 0 0 30 0 0 40 0 0 7 8\n");
        try
        {
            var pla = (CPla*)Zeroed(sizeof(CPla));
            *(int*)((byte*)pla + 8) = (int)Ansi(file);
            Assert.True(Module1.iyk(pla));
            Assert.Equal(2, At(pla, 16));
            var second = (byte*)At((void*)At(pla, 12), 104);
            Assert.Equal(2.0, *(double*)second);
            Assert.Equal(8.0, *(double*)(second + 96));
            *(int*)((byte*)pla + 24) = 4;
            Assert.False(Module1.iyk(pla));
        }
        finally { File.Delete(file); }
    }

    [Fact]
    public void TableSeccionTipo3CommandReachesEditarPeraltes()
    {
        var d = Module1.NewEditarPeraltes(null);
        int rows = -1;
        Mfc.ModalRunner = p =>
        {
            var table = (Ixrotra.TableSeccionTipo3)Mfc.GetControl((CWnd*)((byte*)d + 116)); // answers to d (OnInitDialog)
            table.ContextMenuStrip.Items[0].PerformClick(); // add row: 2056, code 3
            table.ContextMenuStrip.Items[0].PerformClick();
            rows = table.dataGridView1.Rows.Count;
            Win32.SendMessageW(At(d, 32), Win32.WM_COMMAND, 1, IntPtr.Zero);
        };
        try { Assert.Equal(1, Mfc.DoModal((CDialog*)d)); }
        finally { Mfc.ModalRunner = null; }
        Assert.Equal(2, rows);
    }

    [Fact]
    public void ValoresClotoideMovesTheEditToTheOtherColumnOnActivate()
    {
        var d = Module1.NewValoresClotoide(null);
        int column = -1;
        Mfc.ModalRunner = p =>
        {
            var table = (Ixrotra.TableClotoide)Mfc.GetControl((CWnd*)((byte*)d + 116));
            table.dataGridView1.Rows.Add(2);
            table.dataGridView1.CurrentCell = table.dataGridView1.Rows[1].Cells[0];
            table.editando = 0;
            Win32.SendMessageW(At(d, 32), Win32.WM_ACTIVATE, 1, IntPtr.Zero);
            column = table.dataGridView1.CurrentCell.ColumnIndex * 10 + table.dataGridView1.CurrentCell.RowIndex;
            Win32.SendMessageW(At(d, 32), Win32.WM_COMMAND, 2, IntPtr.Zero);
        };
        try { Assert.Equal(2, Mfc.DoModal((CDialog*)d)); }
        finally { Mfc.ModalRunner = null; }
        Assert.Equal(11, column);
    }
}
