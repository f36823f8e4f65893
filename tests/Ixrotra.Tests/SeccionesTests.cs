/*
 * Runs the host on a command script that first imports cross sections from a temporary text file
 * and then opens a viewing or volume dialog. Inside each dialog it reads the grids and fields
 * before pressing button 1. The imported file holds sections at stations 20, 0 and 40 in that
 * order. The tests check that they show sorted, that a typed station lands whole, and which cut
 * and fill volumes come out.
 */
using System;
using System.IO;
using Microsoft.VisualC.MFC;
using Xunit;

/// <summary>Cross sections through the commands: imported from a text file, shown by TRANSVERSALES, their volumes by CALCULOVOLUMEN and VERVOLUMEN.</summary>
public unsafe class SeccionesTests
{
    /// <summary>Runs the host (StartTests.Host_) on IMPORTARTRANSVERSALES (the file typed into 8828, OK), then the command given, to show.</summary>
    static void ImportarY(string comando, Action<IntPtr> mostrar)
    {
        string fichero = Path.GetTempFileName();
        // Station 20 comes first in the file, and stations 0 and 40 follow under quoted headers
        // with a * line between them. The grid must list them as 0, 20, 40.
        File.WriteAllText(fichero, "20,3\r\n-10,102\r\n0,100\r\n10,98\r\n\"EJE\",0\r\n-10,101\r\n0,100\r\n10,99\r\n*fin\r\n\"EJE\",40\r\n-10,100\r\n10,100\r\n");
        try
        {
            StartTests.Host_("IMPORTARTRANSVERSALES\n" + comando + "\n", d =>
            {
                // The host calls this for every dialog it opens. The import dialog gets the file
                // name typed into control 8828, and any other dialog goes to mostrar. Both are
                // then closed with button 1.
                if (Mfc.ClassOf((void*)d).Name == "CImportarTransversales")
                    fixed (char* texto = fichero) Win32.SetWindowTextW(Win32.GetDlgItem((HWND__*)((CWnd*)d)->hWnd, 8828), texto);
                else mostrar(d);
                StartTests.Click(d, 1);
            });
        }
        finally { File.Delete(fichero); }
    }

    static string Pks(CTransversales* dlg)
    {
        string s = "";
        // Collects the station grid's first column, each value followed by a comma, with empty
        // cells adding nothing.
        foreach (System.Windows.Forms.DataGridViewRow fila in ((Ixrotra.TablePKs)Mfc.GetControl((CWnd*)&dlg->pTablePKs)).dataGridView1.Rows) s += fila.Cells[0].Value + ",";
        return s;
    }

    static string Filas(System.Windows.Forms.DataGridView grid)
    {
        string s = "";
        foreach (System.Windows.Forms.DataGridViewRow fila in grid.Rows)
            foreach (System.Windows.Forms.DataGridViewCell celda in fila.Cells) s += celda.Value + " ";
        return s.Trim();
    }

    [Fact]
    public void ImportedSectionsShowInTransversales()
    {
        string pks = null, puntos = null;
        ImportarY("TRANSVERSALES", d =>
        {
            var dlg = (CTransversales*)d;
            pks = Pks(dlg);
            puntos = Filas(((Ixrotra.TableTransversales)Mfc.GetControl((CWnd*)&dlg->pTableEnteros)).dataGridView1);
        });
        Assert.Equal("0.000,20.000,40.000,", pks);
        // The points grid starts on the first row, station 0, showing -10/101, 0/100 and 10/99.
        Assert.Equal("-10.000 101.000 0.000 100.000 10.000 99.000", puntos);
    }

    [Fact]
    public void ChainageGridShowsTheEnteredSectionAndInsertsOneAboveIt()
    {
        string puntos = null, pks = null;
        ImportarY("TRANSVERSALES", d =>
        {
            var dlg = (CTransversales*)d;
            var tabla = (Ixrotra.TablePKs)Mfc.GetControl((CWnd*)&dlg->pTablePKs);
            tabla.dataGridView1.CurrentCell = tabla.dataGridView1.Rows[1].Cells[0]; // 9
            // Moving to row 1 switches the points grid to the section at station 20.
            puntos = Filas(((Ixrotra.TableTransversales)Mfc.GetControl((CWnd*)&dlg->pTableEnteros)).dataGridView1);
            ((System.Windows.Forms.ToolStripMenuItem)typeof(Ixrotra.TablePKs).GetField("insertarFilatInsertToolStripMenuItem",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(tabla)).PerformClick(); // 2
            pks = Pks(dlg) + tabla.dataGridView1.CurrentCell.RowIndex;
        });
        Assert.Equal("-10.000 102.000 0.000 100.000 10.000 98.000", puntos);
        // Insertion adds an empty station above row 1 and keeps row 1 current, hence the blank
        // between the commas and the trailing 1.
        Assert.Equal("0.000,,20.000,40.000,1", pks);
    }

    [Fact]
    public void ChainageTypedWithThePointerOnTheCellLandsWhole()
    {
        double pk = 0;
        ImportarY("TRANSVERSALES", d =>
        {
            var tabla = (Ixrotra.TablePKs)Mfc.GetControl((CWnd*)&((CTransversales*)d)->pTablePKs);
            CommandJobTests.TypeWithThePointerOnTheCell(tabla, tabla.dataGridView1, "dataGridView1_MouseLeave", 1, 0, "30");
            pk = *(double*)*(int*)((byte*)Module1.seccionesLeidas + 12); // the second section's station
        });
        // 30 must be stored as typed while the pointer sits on the cell.
        Assert.Equal(30, pk);
    }

    [Fact]
    public void VolumesOfImportedSectionsByAverageEndAreas()
    {
        string desmonte = null, terraplen = null, tabla = null;
        ImportarY("CALCULOVOLUMEN\nVERVOLUMEN", d =>
        {
            if (Mfc.ClassOf((void*)d).Name == "CVerVolumen")
                tabla = Filas(((Ixrotra.TableVerVolumen)Mfc.GetControl((CWnd*)&((CVerVolumen*)d)->plblobs)).dataGridView1);
            else
            {
                // Controls 8619 and 8613 hold the cut and fill totals.
                desmonte = Win32.Get(Win32.GetDlgItem((HWND__*)((CWnd*)d)->hWnd, 8619)).Text;
                terraplen = Win32.Get(Win32.GetDlgItem((HWND__*)((CWnd*)d)->hWnd, 8613)).Text;
            }
        });
        // areas against the axis level: 0: 5 / 5, 20: 10 / 10, 40: 0 / 0
        Assert.Equal(("Desmonte 250.000", "Terraplén 250.000"), (desmonte, terraplen));
        // Average end areas over a spacing of 20 give (5 + 10) / 2 · 20 = 150 up to station 20,
        // then (10 + 0) / 2 · 20 = 100 more, for 250 at station 40. Cut and fill come out the
        // same. Each row is the station, then the cumulative cut, then the cumulative fill.
        Assert.Equal("0.000 0.000 0.000 20.000 150.000 150.000 40.000 250.000 250.000", tabla);
    }
}
