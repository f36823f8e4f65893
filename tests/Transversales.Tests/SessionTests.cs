using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;
using Transversales;
using Xunit;
using static StartTests;

/// <summary>The session's data through the host's commands: IMPORTAR, TRANSVERSALES, TIPOTALUDES and the volume viewers.</summary>
public unsafe class SessionTests
{
    /// <summary>Runs the host on a script (StartTests.Host_); each modal dialog goes to the next runner.</summary>
    static void Host_(string script, params Action<IntPtr>[] runners)
    {
        int n = 0;
        StartTests.Host_(script, d => runners[n++](d));
        Assert.Equal(runners.Length, n);
    }

    /// <summary>IMPORTAR's runner: the file named in 13000, then OK.</summary>
    static Action<IntPtr> Importar(string texto)
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, texto);
        return d => { Item(d, 13000).Text = file; Click(d, 1); };
    }

    static string[] Hijos(Window tree, int item) => tree.Tree[item].Children.Select(i => tree.Tree[i].Text).ToArray();

    [Fact]
    public void ImportedSectionsShowInTransversalesTabsAndTrees()
    {
        string[] tabs = null, pks = null, grid = null;
        Host_("IMPORTAR\nTRANSVERSALES\n",
            Importar("* three sections\n2050,2\n-5,104\n5,105\n\"S1\",2010\n-5,100\n5,101\n\"S2\",2030\n-5,102\n5,103\n"),
            d =>
            {
                tabs = Item(d, 15011).Tabs.ToArray();
                pks = Hijos(Win32.Get(At<int>(d, 1688)), At<int>(d, 33260));
                grid = Module1.GetControl((js*)((byte*)d + 2524)).dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
                Click(d, 2);
            });
        Assert.Equal(3, tabs.Length);
        Assert.Contains("S1", pks);
        Assert.Contains("S2", pks);
        Assert.Contains("2050", pks);
        Assert.Contains((2030.0).ToString("0.000"), grid);
    }

    [Fact]
    public void ImportarKeepsItsDialogWhenTheFileCannotBeOpened()
    {
        bool terminado = true;
        Host_("IMPORTAR\n", d =>
        {
            Item(d, 13000).Text = Path.Combine(Path.GetTempPath(), "no-such-dir", "secciones.txt");
            Click(d, 1);
            terminado = Win32.Get(Dlg(d)).Ended;
            Click(d, 2);
        });
        Assert.False(terminado);
    }

    [Fact]
    public void AnEditedPkStaysInItsSetAfterReopening()
    {
        string[] despues = null;
        Host_("IMPORTAR\nTRANSVERSALES\nTRANSVERSALES\n",
            Importar("\"A\",3100\n-5,100\n5,100\n"),
            d =>
            {
                var tabla = Module1.GetControl((jv*)((byte*)d + 2776));
                int fila = tabla.dataGridView1.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == (3100.0).ToString("0.000")).Index;
                tabla.dataGridView1.Rows[fila].Cells[0].Value = "3105";
                typeof(TableBase).GetMethod("dataGridView1_CellEndEdit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(tabla, new object[] { null, new DataGridViewCellEventArgs(0, fila) });
                Click(d, 2);
            },
            d =>
            {
                despues = Module1.GetControl((jv*)((byte*)d + 2776)).dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
                Click(d, 2);
            });
        Assert.Contains((3105.0).ToString("0.000"), despues);
        Assert.DoesNotContain((3100.0).ToString("0.000"), despues);
    }

    [Fact]
    public void TipoTaludesAppendsARowToTheTypeChosenInItsCombo()
    {
        int filas = -1, nodos = -1;
        Host_("TIPOTALUDES\n", d =>
        {
            Assert.Equal(0, Item(d, 15226).CurSel);
            var tabla = Module1.euc((gt*)((byte*)d + 208));
            int antes = tabla.dataGridView1.RowCount;
            Click(d, 12537);
            filas = tabla.dataGridView1.RowCount - antes;
            nodos = Module1.goc(0, (_STPTALUDGRID*)*(int*)((byte*)tabla.Activo + 280)) - antes;
            Click(d, 1);
        });
        Assert.Equal((1, 1), (filas, nodos));
    }

    [Fact]
    public void TransportViewerPagesThroughTheVolumesAndTheTransportPage()
    {
        int primera = 0, ultima = 0;
        Host_("IMPRIMIRTRANSPORTETIERRAS\n", d =>
        {
            primera = At<int>(d, 468);
            Click(d, 15139);
            ultima = At<int>(d, 468);
            Click(d, 1);
        });
        Assert.Equal((1, 2), (primera, ultima));
    }

    [Fact]
    public void CutAndFillAreasOfASectionAgainstTheTerrain()
    {
        Host_("IMPORTAR\nIMPORTAR\n",
            Importar("\"T\",5000\n-10,100\n10,100\n\"T\",5020\n-10,100\n10,100\n"),
            Importar("\"D\",5000\n-10,101\n0,100\n10,99\n\"D\",5020\n-10,101\n10,101\n"));
        List<string> listado = Module1.ListadoVolumenes();
        // 5000: the section crosses the terrain at 0, 5 of fill on the left and 5 of cut on the right; 5020: 20 of fill.
        Assert.Contains("5000.000 5.000 5.000", listado);
        Assert.Contains("5020.000 0.000 20.000", listado);
        Assert.Contains("Total: desmonte 50.000 terraplén 250.000", listado);
    }
}
