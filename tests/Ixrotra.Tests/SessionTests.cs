/*
 * Runs the host on a LONGITUDINAL or CALCULOPLANTA command that names a temporary file, so the
 * session reads that file and hands it to the dialog. Inside the dialog, the grid is driven with
 * key presses and menu clicks, and its columns are recorded into one string that is checked
 * afterwards. The profile test also checks what OK writes back to the file.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;
using Xunit;

/// <summary>The files a command names are read for the session and handed to its dialog: LONGITUDINAL, CALCULOPLANTA.</summary>
public unsafe class SessionTests
{
    /// <summary>
    /// Calls the grid's protected OnKeyDown through reflection, so the key reaches the grid's
    /// handlers without a focused window or real input.
    /// </summary>
    static void Key(DataGridView grid, Keys keys) =>
        typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(grid, new object[] { new KeyEventArgs(keys) });

    /// <summary>
    /// Joins the cell values of one named column with spaces.
    /// </summary>
    static string Column(DataGridView grid, string column) =>
        string.Join(" ", Enumerable.Range(0, grid.RowCount).Select(r => grid.Rows[r].Cells[column].Value));

    [Fact]
    public void LongitudinalEditsTheNamedProfileFileThroughItsGridAndSavesItOnOk()
    {
        string file = Path.GetTempFileName();
        // There are two profiles, 0 and 1, each with two vertices, so the dialog has two tabs and
        // the grid shows profile 0.
        File.WriteAllText(file, "PERFIL 0 2\n1 0 100 0 0 0 0 0 0\n2 100 102 2 0 0 0 0 0\nPERFIL 1 2\n1 0 50 0 0 0 0 0 0\n2 80 54 5 0 0 0 0 0\n");
        string seen = "";
        try
        {
            StartTests.Host_("LONGITUDINAL " + file + "\n", d =>
            {
                var dlg = (CLongitudinalDlg*)d;
                DataGridView grid = Module1.mdb(&dlg->bEditor).dataGridView1;
                seen = Win32.SendMessageW(dlg->progreso.m_hWnd, 0x1304 /* TCM_GETITEMCOUNT */, 0, 0) + " tabs: " + Column(grid, "cdistancia");
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Key(grid, Keys.Insert);                            // mae: a vertex half way
                seen += " | " + Column(grid, "cdistancia");
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                Key(grid, Keys.Delete);                            // mcn: its vertex removed
                seen += " | " + Column(grid, "cdistancia");
                Key(grid, Keys.Control | Keys.Z);                  // mcs: back to the state before
                seen += " | " + Column(grid, "cdistancia");
                grid.ClearSelection();
                grid.Rows[2].Selected = true;
                Key(grid, Keys.Delete);                            // the last one: the one before it stays on its row
                seen += " | " + Column(grid, "cdistancia");
                StartTests.Click(d, 1);
            });
            // Insert adds 50, deleting row 1 removes it, Ctrl+Z restores it, and deleting row 2
            // leaves 0 and 50.
            Assert.Equal("2 tabs: 0.000 100.000 | 0.000 50.000 100.000 | 0.000 100.000 | 0.000 50.000 100.000 | 0.000 50.000", seen);
            // OK saves profile 0 with its two remaining vertices, ahead of profile 1.
            Assert.StartsWith("PERFIL 0 2\n1 0 100 0 0 0 0 0 0\n0 50 100 0 0 0 0 0 0\nPERFIL 1 2\n", File.ReadAllText(file));
        }
        finally { File.Delete(file); }
    }

    [Fact]
    public void CalculoPlantaShowsARowPerElementOfTheNamedPlanFileAndItsGridAddsRows()
    {
        string file = Path.GetTempFileName();
        // There are two plan elements whose cxfinal values show as 100 and 170.
        File.WriteAllText(file, "0 0 0 0 0 0 100 0 0 0 0 0 0 0\n100 1 1 100 0 0 170 30 0 100 100 0 100 0\n");
        string seen = "";
        try
        {
            StartTests.Host_("CALCULOPLANTA " + file + "\n", d =>
            {
                // The plan grid control sits at +128 of the dialog.
                DataGridView grid = Module1.lnx((pj*)((byte*)d + 128)).dataGridView1;
                seen = Column(grid, "cpk") + " / " + Column(grid, "ctipo") + " / " + Column(grid, "celemento") + " / " + Column(grid, "cxfinal");
                Key(grid, Keys.Insert);                            // lmg: a row above the current one
                seen += " | " + grid.RowCount;
                grid.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "Nueva planta").PerformClick(); // lmb
                seen += " | " + grid.RowCount;
                StartTests.Click(d, 2);
            });
            // Insert raises the grid to 3 rows, Nueva planta empties it, and button 2 then closes
            // the dialog.
            Assert.Equal("0.000 100.000 / Fijo Acoplado / Recta Arco / 100.000 170.000 | 3 | 0", seen);
        }
        finally { File.Delete(file); }
    }
}
