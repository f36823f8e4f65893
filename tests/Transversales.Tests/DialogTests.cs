using System;
using System.IO;
using Microsoft.VisualC.MFC;
using Transversales;
using Xunit;

// 006_Transversales, dialog half: the main dialog's working copies, station sets, tree indices, the import line
// readers and the message map.
public unsafe class DialogTests
{
    static int At(void* p, int offset) => *(int*)((byte*)p + offset);
    static void Set(void* p, int offset, int value) => *(int*)((byte*)p + offset) = value;

    /// <summary>A CTransversalesDlg with a window holding child controls of the given ids.</summary>
    static CTransversalesDlg* Dialog(params int[] ids)
    {
        var d = (CTransversalesDlg*)Crt.malloc((uint)sizeof(CTransversalesDlg));
        Window w = Win32.CreateWindow(0, 0);
        w.IsDialog = true;
        Mfc.Attach((CWnd*)d, (HWND__*)w.Handle);
        foreach (int id in ids) Win32.CreateWindow(w.Handle, id);
        return d;
    }

    static CTrans* Trans(CTransversalesDlg* d) => (CTrans*)((byte*)d + 33312);

    /// <summary>Configurations (id, flag at 528) into the list at 33324.</summary>
    static void Configs(CTransversalesDlg* d, params (int id, bool active)[] configs)
    {
        _CONFIGTRANS* last = null;
        foreach (var c in configs)
            last = Module1.goe(Trans(d), (_CONFIGTRANS**)((byte*)d + 33324), last, false, c.id, 0, 0, false, false, 0, (sbyte*)Crt.malloc(1), (sbyte*)Crt.malloc(1), c.active, false, 0, 0, 0);
    }

    /// <summary>A PK (flag at 8) into the list at 33320, with one section per (config id, profile height).</summary>
    static _PKTRANS* Pk(CTransversalesDlg* d, _PKTRANS* after, double pk, bool marked, params (int id, double z)[] sections)
    {
        var p = Module1.goe(Trans(d), (_PKTRANS**)((byte*)d + 33320), after, false, pk, (sbyte*)Crt.malloc(1), 0, marked, 0, 0);
        _TRANS* lastT = null;
        foreach (var s in sections)
        {
            lastT = Module1.goe(Trans(d), (_TRANS**)((byte*)p + 272), lastT, false, s.id, false, false, 0);
            double* v = stackalloc double[] { 1, 2, s.z };
            Module1.goe(Trans(d), (_PERF**)((byte*)lastT + 8), null, false, v, false, 0, 0, 0, false, 0, 0, 0, 0);
        }
        return p;
    }

    /// <summary>A copied list as text: each PK "pk:id=z,id=z" (the first profile's height at 48).</summary>
    static string Pks(void* head)
    {
        var s = "";
        for (var p = (byte*)head; p != null; p = (byte*)At(p, 280))
        {
            s += *(double*)p + ":";
            for (var t = (byte*)At(p, 272); t != null; t = (byte*)At(t, 12)) s += At(t, 0) + "=" + *(double*)((byte*)At(t, 8) + 48) + ",";
            s += " ";
        }
        return s.Trim();
    }
    static string Ids(void* head, int next)
    {
        var s = "";
        for (var c = (byte*)head; c != null; c = (byte*)At(c, next)) s += At(c, 0) + " ";
        return s.Trim();
    }

    [Fact]
    public void PrepareWorkingCopyCopiesTheFlaggedConfigurationsSectionsAndRaisesTheProfiles()
    {
        var d = Dialog();
        Module1.ged((ju*)((byte*)d + 2692), 0, 15343, 0);
        Configs(d, (1, false), (2, true), (3, true));
        Pk(d, null, 100, false, (3, 12), (1, 7), (2, 5));
        Module1.PrepareWorkingCopy(d, 0.5, null);
        Assert.Equal("2 3", Ids((void*)At(d, 3068), 1056));
        Assert.Equal("100:2=5.5,3=12.5,", Pks((void*)At(d, 3076)));
        Assert.Equal("100:3=12,1=7,2=5,", Pks((void*)At(d, 33320)));
        // a given configuration is the only one copied
        Module1.PrepareWorkingCopy(d, 0, (_CONFIGTRANS*)At(d, 33324));
        Assert.Equal("1", Ids((void*)At(d, 3068), 1056));
        Assert.Equal("100:1=7,", Pks((void*)At(d, 3076)));
    }

    [Fact]
    public void PrepareSelectedPksCopyCopiesTheMarkedPksWithAllSections()
    {
        var d = Dialog();
        Module1.geb((js*)((byte*)d + 2524), 0, 15344, 0);
        Configs(d, (1, false), (2, false));
        var a = Pk(d, null, 100, true, (1, 3), (2, 4));
        var b = Pk(d, a, 120, false, (1, 6));
        Pk(d, b, 140, true, (2, 8));
        Module1.PrepareSelectedPksCopy(d);
        Assert.Equal("1 2", Ids((void*)At(d, 3068), 1056));
        Assert.Equal("100:1=3,2=4, 140:2=8,", Pks((void*)At(d, 3076)));
    }

    [Fact]
    public void RegenerateRpksFromPksMeasuresFromTheOriginSortsAndFillsTheGrid()
    {
        var d = Dialog();
        Module1.gee((jv*)((byte*)d + 2776), 0, 15346, 0);
        var set = (_TRNRPKS*)Crt.malloc(276);
        TablePKs table = Module1.GetControl((jv*)((byte*)d + 2776));
        table.RActivo = set;
        *(double*)((byte*)d + 33600) = 1000;
        Pk(d, Pk(d, null, 1250, false), 1100, false);
        Module1.RegenerateRpksFromPks(d);
        var first = (byte*)At(set, 260);
        Assert.Equal((100.0, 250.0), (*(double*)first, *(double*)At(first, 36)));
        Assert.Equal(new object[] { "100.000", "250.000" }, new[] { table.dataGridView1.Rows[0].Cells[0].Value, table.dataGridView1.Rows[1].Cells[0].Value });
        Assert.Equal(1, *((byte*)d + 35952));
    }

    [Fact]
    public void DeleteActiveRpksSetRemovesItAndShowsTheSetBefore()
    {
        var d = Dialog(15338);
        Module1.gee((jv*)((byte*)d + 2776), 0, 15346, 0);
        var sets = new _TRNRPKS*[3];
        for (int i = 0; i < 3; i++)
        {
            sets[i] = (_TRNRPKS*)Crt.malloc(276);
            *((byte*)sets[i] + 4) = (byte)('A' + i);
            if (i > 0) { Set(sets[i - 1], 268, (int)sets[i]); Set(sets[i], 272, (int)sets[i - 1]); }
        }
        Set(d, 33332, (int)sets[0]);
        Module1.gks((CGeometria*)((byte*)d + 2884), (_RPKS**)((byte*)sets[2] + 260), null, false, 5, false, 8, 0, 0);
        TablePKs table = Module1.GetControl((jv*)((byte*)d + 2776));
        table.RActivo = sets[2];
        Module1.DeleteActiveRpksSet(d);
        Assert.Equal(0, At(sets[1], 268));
        Assert.True(table.RActivo == sets[1]);
        Window list = Win32.Get(Win32.GetDlgItem(((CWnd*)d)->m_hWnd, 15338));
        Assert.Equal(new[] { "A", "B" }, list.Items.ToArray());
        Assert.Equal(1, list.CurSel);
    }

    [Fact]
    public void GetTreeSelectionIndicesGivesListPositionsFromTheTree()
    {
        var d = Dialog(15045);
        var tree = (CTreeCtrl*)Mfc.GetDlgItem((CWnd*)d, 15045);
        char* t = stackalloc char[] { 'x', '\0' };
        _TREEITEM* Item(_TREEITEM* parent) => Mfc.CTreeCtrl_InsertItem(tree, t, parent, null);
        var configRoot = Item(null); var optionsRoot = Item(null);
        Set(d, 33256, (int)configRoot); Set(d, 33276, (int)optionsRoot);
        Configs(d, (1, false), (2, false));
        var c = (byte*)At(d, 33324);
        Set(c, 1052, (int)Item(configRoot)); Set((void*)At(c, 1056), 1052, (int)Item(configRoot));
        for (int i = 0; i < 4; i++) Set(d, 33288 + 4 * i, (int)Item(optionsRoot));
        (int, int) Indices(int tab, int item)
        {
            int papa = 9, index = 9;
            var parent = (_TREEITEM*)Win32.SendMessageW(tree->m_hWnd, 4362, 3, item);
            Assert.True(Module1.GetTreeSelectionIndices(d, tab, parent, (_TREEITEM*)item, &papa, &index));
            return (papa, index);
        }
        Assert.Equal((0, 1), Indices(0, At((void*)At(c, 1056), 1052)));
        Assert.Equal((1, 2), Indices(0, At(d, 33296)));
        Assert.Equal((-1, 1), Indices(0, (int)optionsRoot));
        Assert.Equal((-1, -1), Indices(0, 0));
        // tab 1: a section under a PK gives the PK's position
        var pkRoot = Item(null); Set(d, 33260, (int)pkRoot);
        var pk = Pk(d, Pk(d, null, 0, false), 20, false);
        Set(pk, 276, (int)Item(pkRoot));
        Assert.Equal((0, 1), Indices(1, (int)Item((_TREEITEM*)At(pk, 276))));
        Assert.Equal((-1, 0), Indices(1, (int)pkRoot));
    }

    [Fact]
    public void ImportLineReadersSplitAFileIntoLines()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "abc\r\ndef\nghijkl");
        sbyte* name = (sbyte*)Crt.malloc(1024), mode = (sbyte*)Crt.malloc(4), line = (sbyte*)Crt.malloc(100);
        for (int i = 0; i < path.Length; i++) name[i] = (sbyte)path[i];
        mode[0] = (sbyte)'r';
        var reader = (CLeerLineaFichero*)Crt.malloc(8);
        Set(reader, 4, (int)Crt.fopen(name, mode));
        Assert.True(Module1.LeerLinea(reader, line, 100));
        Assert.Equal("abc", new string(line));
        var dlg = (CImportarDlg*)Crt.malloc(140);
        Set(dlg, 136, At(reader, 4));
        Assert.Equal(5100, Module1.ekz(dlg, line));
        Assert.Equal("def", new string(line));
        // max counts the terminating zero: 4 leaves three characters
        Assert.True(Module1.LeerLinea(reader, line, 4));
        Assert.Equal("ghi", new string(line));
        Assert.True(Module1.LeerLinea(reader, line, 100));
        Assert.Equal("jkl", new string(line));
        Crt.fclose((_iobuf*)At(reader, 4));
        File.Delete(path);
    }

    [Fact]
    public void ChoosingAVolumeInItsTreeListsItsSubvolumes()
    {
        Module1.acrxEntryPoint(AcRx.AppMsgCode.kInitAppMsg, null);
        var d = Module1.NuevoDialogo<CTransversalesDlg>();
        _VOL* Volume(_VOL* prev, int subvolumes)
        {
            var v = Module1.InitVol((_VOL*)Crt.malloc(528));
            for (int i = 0; i < subvolumes; i++)
            {
                var s = Module1.InitSubVol((_SUBVOL*)Crt.malloc(120));
                Set(s, 112, At(v, 512));
                Set(v, 512, (int)s);
            }
            Set(prev == null ? (void*)((byte*)d + 33328) : (byte*)prev + 520, 0, (int)v);
            return v;
        }
        var second = Volume(Volume(null, 2), 1);
        int listed = -1;
        Mfc.ModalRunner = h =>
        {
            // the user's click on volume 2: TVN_SELCHANGING reaches the map's handler (fzo lists the subvolumes)
            int tree = (int)Win32.GetDlgItem((HWND__*)((CWnd*)d)->hWnd, 15051);
            Assert.Equal(1, Win32.SendMessageW(tree, 0x110B, 9, At(second, 516)));
            listed = Win32.SendMessageW((int)Win32.GetDlgItem((HWND__*)((CWnd*)d)->hWnd, 15336), 0x018B, 0, 0);
            Mfc.EndDialog((CDialog*)h, 2);
        };
        try { Mfc.DoModal((CDialog*)d); }
        finally { Mfc.ModalRunner = null; Module1.acrxEntryPoint(AcRx.AppMsgCode.kUnloadAppMsg, null); }
        Assert.Equal(1, listed);
    }
}
