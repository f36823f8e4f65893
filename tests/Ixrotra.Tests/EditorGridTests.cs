/*
 * Runs the point editor and profile editor dialogs modally and drives them from inside the modal
 * loop. After each command it checks that the dialog's linked list and the grid showing it agree.
 * Point commands are sent to the dialog window as message 2050 with a command code, while profile
 * commands call the row insert, append and delete routines directly. The helpers read lists
 * through fixed offsets and append points by hand with calloc, so nodes start zeroed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ixrotra;
using Xunit;

// 005_Ixrotra, dialog files Module1.LongitudinalDrawDialogs.cs, Module1.PlanCalculationDialog.cs, Module1.LongitudinalDialog.cs, Module1.EditorConfigDialogs.cs, Module1.PointEditorDialogs.cs and Ixrotra/Module1.cs: the point editor's commands through
// lso (reached by TableEditor1's message 2050), the profile editor's row insert / append / delete.
public unsafe class EditorGridTests
{
    static int At(void* p, int offset) => *(int*)((byte*)p + offset);

    /// <summary>The x of each point of a point list (head at 4, next at 296).</summary>
    static string Xs(CPuntoProp* list)
    {
        var xs = new System.Collections.Generic.List<string>();
        // Points are walked from the head at +4 along next at +296, with x as each node's first
        // double.
        for (byte* p = (byte*)At(list, 4); p != null; p = (byte*)At(p, 296)) xs.Add((*(double*)p).ToString());
        return string.Join(" ", xs);
    }

    static void AddPoint(CPuntoProp* list, double x)
    {
        // Builds a 304-byte zeroed node and links it at the tail. Its next at +296 stays null, and
        // its prev at +300 points to the old last node, or the node becomes the head.
        byte* node = (byte*)Crt.calloc(1, 304);
        *(double*)node = x;
        byte* last = null;
        for (byte* p = (byte*)At(list, 4); p != null; p = (byte*)At(p, 296)) last = p;
        *(int*)(node + 300) = (int)last;
        if (last == null) *(int*)((byte*)list + 4) = (int)node; else *(int*)(last + 296) = (int)node;
    }

    static void Select(DataGridView grid, params int[] rows)
    {
        // The current cell is moved first, and the explicit selection that follows then covers
        // exactly the given rows.
        grid.CurrentCell = grid.Rows[rows[0]].Cells[0];
        grid.ClearSelection();
        foreach (int r in rows) grid.Rows[r].Selected = true;
    }

    /// <summary>Runs a dialog modally, doing work inside it, and closes it.</summary>
    static void Run(CDialog* dlg, Action work)
    {
        Exception failure = null;
        Mfc.ModalRunner = p =>
        {
            // An exception thrown inside the modal loop is caught and rethrown after DoModal
            // returns. EndDialog runs either way, so a failed assert cannot leave the dialog open.
            try { work(); } catch (Exception e) { failure = e; }
            Mfc.EndDialog(dlg, 1);
        };
        try { Mfc.DoModal(dlg); }
        finally { Mfc.ModalRunner = null; }
        if (failure != null) throw new Exception("inside the dialog", failure);
    }

    [Fact]
    public void PointEditorCommandsReachLsoAndKeepListAndGridInStep()
    {
        CEditorDlg* dlg = Module1.NuevoEditorDlg(null);
        CPuntoProp* list = &dlg->PuntosProp;
        foreach (double x in new[] { 1.0, 2.0, 3.0 }) AddPoint(list, x);
        var log = new System.Collections.Generic.List<string>();
        Run((CDialog*)dlg, () =>
        {
            TableEditor1 table = Module1.ltd(&dlg->editor);
            DataGridView grid = table.dataGridView3;
            // After each command, the count from nzx must equal the grid's rows, and the list's x
            // values go into the log.
            void Command(uint code) { Win32.SendMessageW(dlg->hWnd, 2050, code, IntPtr.Zero); Assert.Equal(Module1.nzx(list), grid.RowCount); log.Add(Xs(list)); }
            // Mono lays an AutoSize user control around a docked grid out at 0 x 0; the grid gets its designed size.
            table.AutoSize = false; table.Size = new System.Drawing.Size(678, 134);
            // the grid's own menu sends 2050 with code 0: insert above the current row
            Select(grid, 1);
            ((ToolStripMenuItem)typeof(TableEditor1).GetField("insertarFilatInsertToolStripMenuItem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(table)).PerformClick();
            Assert.Equal(4, grid.RowCount);
            log.Add(Xs(list));
            Select(grid, 1); Command(2);                         // delete
            Select(grid, 0, 2); Command(7);                      // copy
            Assert.Equal("1 3", Xs(&dlg->Portapapeles));
            Select(grid, 1); Command(4);                         // paste above row 1
            Command(6);                                          // paste at the end
            Select(grid, 0, 1); Command(5);                      // cut
            Command(1);                                          // append an empty point
            Select(grid, 1); Command(10);                        // mark
            log.Add(string.Join("", Enumerable.Range(0, Module1.nzx(list)).Select(i => Mark(list, i))));
            Command(11);                                         // unmark
            log.Add(string.Join("", Enumerable.Range(0, Module1.nzx(list)).Select(i => Mark(list, i))));
        });
        // Starting from 1 2 3, the log runs as follows. Insert gives 1 0 2 3, and deleting row 1
        // gives 1 2 3. Copying rows 0 and 2 leaves the list alone and puts 1 3 on the clipboard.
        // Pasting above row 1 gives 1 1 3 2 3, and pasting at the end gives 1 1 3 2 3 1 3. Cutting
        // rows 0 and 1 gives 3 2 3 1 3 and puts 1 1 on the clipboard. Append adds 0, and marking
        // row 1 sets only its flag.
        Assert.Equal(new[] { "1 0 2 3", "1 2 3", "1 2 3", "1 1 3 2 3", "1 1 3 2 3 1 3", "3 2 3 1 3", "3 2 3 1 3 0",
            "3 2 3 1 3 0", "010000", "3 2 3 1 3 0", "000000" }, log);
        Assert.Equal("1 1", Xs(&dlg->Portapapeles));
        // These edits leave modificado set.
        Assert.True(dlg->modificado);
    }

    static int Mark(CPuntoProp* list, int row)
    {
        byte* p = (byte*)At(list, 4);
        for (int i = 0; i < row; i++) p = (byte*)At(p, 296);
        // The mark flag is the byte at +32 of the row-th node.
        return p[32];
    }

    static string Chainages(CLongitudinal* lon, int profile)
    {
        var s = new System.Collections.Generic.List<string>();
        // A profile's head is at +52 + 8 · profile, with next at +60. Each node's chainage at +8
        // is formatted with three decimals, as the grid shows it.
        for (byte* p = (byte*)At(lon, 52 + 8 * profile); p != null; p = (byte*)At(p, 60)) s.Add((*(double*)(p + 8)).ToString("F3", System.Globalization.CultureInfo.InvariantCulture));
        return string.Join(" ", s);
    }

    static CLongitudinal* Profile(CLongitudinal* lon, int profile, params double[] pkz)
    {
        _PERFILES** head = (_PERFILES**)((byte*)lon + 52 + 8 * profile);
        for (int i = 0; i < pkz.Length; i += 2)
        {
            // obg links a vertex with the chainage, the elevation and the number i/2 + 1. The
            // count at +48 + 8 · profile is raised here to match the list.
            Module1.obg(lon, head, null, pkz[i], pkz[i + 1], i / 2 + 1, 0, 0, 0, 0, 0, 0);
            (*(int*)((byte*)lon + 48 + 8 * profile))++;
        }
        return lon;
    }

    [Fact]
    public void ProfileEditorRowInsertAppendAndDeleteKeepGridAndList()
    {
        CLongitudinalDlg* dlg = Module1.NuevoLongitudinalDlg(null);
        CLongitudinal* lon = &dlg->pLongitudinal;
        // Profile 0 gets vertices at 0, 100 and 200.
        Profile(lon, 0, 0, 100, 100, 102, 200, 100);
        Run((CDialog*)dlg, () =>
        {
            DataGridView grid = Module1.mdb(&dlg->bEditor).dataGridView1;
            string Grid() => string.Join(" ", Enumerable.Range(0, grid.RowCount).Select(r => (string)grid.Rows[r].Cells[0].Value));
            Assert.Equal("0.000 100.000 200.000", Grid());
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Module1.mae(dlg);                                    // insert above row 1: half way between its neighbours
            Assert.Equal("0.000 50.000 100.000 200.000", Chainages(lon, 0));
            // Each edit must redraw the grid from the list so that both read the same.
            Assert.Equal(Chainages(lon, 0), Grid());
            // The count at +48 follows the list: 3 before, 4 here, then 5 after the append and 3
            // after the delete.
            Assert.Equal(4, At(lon, 48));
            Module1.maf(dlg);                                    // append: 10 past the last
            Assert.Equal("0.000 50.000 100.000 200.000 210.000", Grid());
            Assert.Equal(Chainages(lon, 0), Grid());
            Select(grid, 0, 1);
            Module1.mag(dlg);                                    // delete the selected rows
            Assert.Equal("100.000 200.000 210.000", Chainages(lon, 0));
            Assert.Equal(Chainages(lon, 0), Grid());
            Assert.Equal(3, At(lon, 48));
        });
    }
}
