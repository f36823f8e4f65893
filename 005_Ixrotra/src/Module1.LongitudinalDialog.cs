using System;

using System.Windows.Forms;
using System.Runtime.InteropServices;

using Microsoft.VisualC;
using Microsoft.VisualC.MFC;

using Ixrotra;

internal unsafe partial class Module1
{
/// <summary>
/// Copies the selected grid rows of the current profile into the clipboard list at offset 18964
/// and, when borrar is true, also removes them from the profile (cut). Returns false if nothing is
/// selected or a selected row has no matching point.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static bool mah(CLongitudinalDlg* dlg, [MarshalAs(UnmanagedType.U1)] bool borrar)
{
_PERFILES* perfil;
int numero;
int fila;
bool resultado;
Transversales.TableLongitudinal tablaCelda = null;
Transversales.TableLongitudinal tablaFila = null;
Transversales.TableLongitudinal tablaSeleccion = null;
Transversales.TableLongitudinal tablaSeleccionada = null;
Transversales.TableLongitudinal tablaOrigen = null;
Transversales.TableLongitudinal tablaDestino = null;
// Every access to the grid goes through this control site, which is re-read each time. A null site
// leaves the table reference null.
Microsoft.VisualC.MFC.CWinFormsControlSite* sitio = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 1004 + 80);
if (sitio != null)
{
tablaCelda = (Transversales.TableLongitudinal)iun(sitio);
}
int filaActual;
if (tablaCelda.dataGridView1.CurrentCell == null)
{
filaActual = -1;
}
else
{
sitio = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 1004 + 80);
tablaFila = null;
if (sitio != null)
{
tablaFila = (Transversales.TableLongitudinal)iun(sitio);
}
filaActual = tablaFila.dataGridView1.CurrentCell.RowIndex;
}
// Remembers the focused row before any deletion, so the cursor can be put back near the same place
// once the rows are gone.
fila = filaActual;
sitio = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 1004 + 80);
tablaSeleccion = null;
if (sitio != null)
{
tablaSeleccion = (Transversales.TableLongitudinal)iun(sitio);
}
int seleccionadas = tablaSeleccion.dataGridView1.Rows.GetRowCount(System.Windows.Forms.DataGridViewElementStates.Selected);
if (seleccionadas == 0)
{
resultado = false;
}
else
{
// Empties the clipboard list first, so a new copy replaces the previous one instead of adding to
// it.
oaw((CLongitudinal*)((nint)dlg + 1360), (_PERFILES**)((nint)dlg + 18964));
// Profile lists are stored as 8-byte entries starting at 1408: the point count, then the head
// pointer. The index at 2848 picks the profile being shown.
perfil = (_PERFILES*)*(int*)((nint)dlg + 1408 + *(int*)((nint)dlg + 2848) * 8 + 4);
// Numbers the points 1..n in list order so that a grid row index plus one identifies its point in
// the search below.
numero = 1;
while (perfil != null)
{
*(int*)perfil = numero;
perfil = (_PERFILES*)*(int*)((nint)perfil + 60);
numero = numero + 1;
}
_PERFILES* anterior = null;
*(int*)((nint)dlg + 18964) = 0;
for (numero = 0; numero < seleccionadas; numero++)
{
sitio = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 1004 + 80);
tablaSeleccionada = null;
if (sitio != null)
{
tablaSeleccionada = (Transversales.TableLongitudinal)iun(sitio);
}
// Grid rows are zero-based and point numbers one-based. For example, row 4 is point 5.
int numeroPerfil = tablaSeleccionada.dataGridView1.SelectedRows[numero].Index + 1;
perfil = (_PERFILES*)*(int*)((nint)dlg + 1408 + *(int*)((nint)dlg + 2848) * 8 + 4);
// Points keep the numbers given before the loop, even after earlier cuts, so later lookups still
// find the right point.
while (perfil != null && *(int*)perfil != numeroPerfil)
{
perfil = (_PERFILES*)*(int*)((nint)perfil + 60);
}
if (perfil == null)
{
// Returns without redrawing or renumbering, so the clipboard and profile are left as far as the
// loop had reached.
return false;
}
// The copy gets the next selection position as its number and appends after the previous copy, so
// the clipboard keeps the order of selection.
anterior = obg((CLongitudinal*)((nint)dlg + 1360), (_PERFILES**)((nint)dlg + 18964), anterior, *(double*)((nint)perfil + 8), *(double*)((nint)perfil + 16), numero + 1, *(double*)((nint)perfil + 24), *(double*)((nint)perfil + 32), *(double*)((nint)perfil + 40), *(double*)((nint)perfil + 48), *(sbyte*)((nint)perfil + 56), *(sbyte*)((nint)perfil + 57));
if (borrar)
{
// Unlinks the point and lowers the stored count by hand, so the count stays equal to the list
// length.
oax((CLongitudinal*)((nint)dlg + 1360), (_PERFILES**)((nint)dlg + 1408 + *(int*)((nint)dlg + 2848) * 8 + 4), perfil);
*(int*)((nint)dlg + 1408 + *(int*)((nint)dlg + 2848) * 8) = *(int*)((nint)dlg + 1408 + *(int*)((nint)dlg + 2848) * 8) - 1;
}
}
// After the loop, renumbers the profile so that the gaps left by removed points close up before
// the grid is refreshed.
oay((CLongitudinal*)((nint)dlg + 1360), (_PERFILES**)((nint)dlg + 18964), false);
perfil = (_PERFILES*)*(int*)((nint)dlg + 1408 + *(int*)((nint)dlg + 2848) * 8 + 4);
numero = 1;
while (perfil != null)
{
*(int*)perfil = numero;
perfil = (_PERFILES*)*(int*)((nint)perfil + 60);
numero = numero + 1;
}
// Renumbers the clipboard 1..n and recomputes each copied point against the current display mode
// at 3032.
perfil = (_PERFILES*)*(int*)((nint)dlg + 18964);
numero = 1;
while (perfil != null)
{
*(int*)perfil = numero;
obm((CLongitudinal*)((nint)dlg + 1360), perfil, 0);
obn((CLongitudinal*)((nint)dlg + 1360), perfil, *(int*)((nint)dlg + 3032));
perfil = (_PERFILES*)*(int*)((nint)perfil + 60);
numero = numero + 1;
}
if (!borrar)
{
resultado = true;
}
else
{
perfil = (_PERFILES*)*(int*)((nint)dlg + 1408 + *(int*)((nint)dlg + 2848) * 8 + 4);
while (perfil != null)
{
obm((CLongitudinal*)((nint)dlg + 1360), perfil, 0);
obn((CLongitudinal*)((nint)dlg + 1360), perfil, *(int*)((nint)dlg + 3032));
perfil = (_PERFILES*)*(int*)((nint)perfil + 60);
}
// When the option at 18924 is on, profiles with more than 100 points go through maq and smaller
// ones through map.
if (*(byte*)((nint)dlg + 18924) != 0)
{
if (*(int*)((nint)dlg + 1408 + *(int*)((nint)dlg + 2848) * 8) > 100)
{
maq(dlg, 0u, 0);
}
else
{
map(dlg, true);
}
}
lzh(dlg);
// Clamps the saved row to the new last row. For example, cutting 3 of 5 points with row 4 focused
// moves the focus to row 1. If every point is cut, the count is 0 and fila becomes -1.
if (fila >= *(int*)((nint)dlg + 1408 + *(int*)((nint)dlg + 2848) * 8))
{
fila = *(int*)((nint)dlg + 1408 + *(int*)((nint)dlg + 2848) * 8) - 1;
}
// With -1, no cell is focused and the stored row at 816 falls back to 0.
if (fila != -1)
{
sitio = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 1004 + 80);
tablaOrigen = null;
if (sitio != null)
{
tablaOrigen = (Transversales.TableLongitudinal)iun(sitio);
}
sitio = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 1004 + 80);
tablaDestino = null;
if (sitio != null)
{
tablaDestino = (Transversales.TableLongitudinal)iun(sitio);
}
tablaDestino.dataGridView1.CurrentCell = tablaOrigen.dataGridView1.Rows[fila].Cells[0];
*(int*)((nint)dlg + 816) = fila;
}
else
{
*(int*)((nint)dlg + 816) = 0;
}
InvalidateRect((HWND__*)*(int*)((nint)dlg + 704 + 32), null, 0);
mac(dlg);
resultado = true;
}
}
return resultado;
}

/// <summary>
/// Copy. Only runs for profile indexes 0 to 4, the ones that have lists.
/// </summary>
internal static void mai(CLongitudinalDlg* dlg)
{
if (*(int*)((nint)dlg + 2848) < 5)
{
mah(dlg, false);
}
}

/// <summary>
/// Cut. Sets the modified flag at 18904 before removing points. Only runs for profile indexes 0 to
/// 4.
/// </summary>
internal static void maj(CLongitudinalDlg* dlg)
{
if (*(int*)((nint)dlg + 2848) < 5)
{
*(sbyte*)((nint)dlg + 18904) = 1;
mah(dlg, true);
}
}

/// <summary>
/// Sets the display mode in both the saved setting at 5212 and the working value at 3032, then
/// redraws. The sibling handlers below differ only in the mode number.
/// </summary>
internal static void mam(CLongitudinalDlg* dlg)
{
*(int*)((nint)dlg + 5212) = 3;
*(int*)((nint)dlg + 3032) = 3;
map(dlg, false);
}

internal static void man(CLongitudinalDlg* dlg)
{
*(int*)((nint)dlg + 5212) = 5;
*(int*)((nint)dlg + 3032) = 5;
map(dlg, false);
}

internal static void mao(CLongitudinalDlg* dlg)
{
*(int*)((nint)dlg + 5212) = 4;
*(int*)((nint)dlg + 3032) = 4;
map(dlg, false);
}

internal static void mat(AcDbEntityReactor* reactor)
{
}

internal static void mau(CNotificadorEntidadLon* notificador)
{
}

/// <summary>
/// For submenu 3, ticks or clears two options from their flags. 8 is MF_CHECKED and 0 is
/// MF_UNCHECKED.
/// </summary>
internal static void maw(CLongitudinalDlg* dlg, CMenu* pPopupMenu, uint nIndex, int bSysMenu)
{
Mfc.Default((CWnd*)dlg);
if (nIndex == 3u)
{
int marcaPrimera;
if (*(byte*)((nint)dlg + 18924) != 0)
{
marcaPrimera = 8;
}
else
{
marcaPrimera = 0;
}
uint marca = (uint)marcaPrimera;
CheckMenuItem((HMENU__*)*(int*)((nint)pPopupMenu + 4), 9795u, marca);
int marcaSegunda;
if (*(byte*)((nint)dlg + 18968) != 0)
{
marcaSegunda = 8;
}
else
{
marcaSegunda = 0;
}
marca = (uint)marcaSegunda;
CheckMenuItem((HMENU__*)*(int*)((nint)pPopupMenu + 4), 9841u, marca);
}
*(sbyte*)((nint)dlg + 889) = 1;
}

/// <summary>
/// Moves the focus to the first cell when the shown profile equals the one at 6788 or is index 5.
/// The first cell is taken only when the grid has rows.
/// </summary>
internal static int maz(CLongitudinalDlg* dlg, uint mensaje, int parametro)
{
Transversales.TableLongitudinal tablaDestino;
Transversales.TableLongitudinal tablaOrigen = null;
tablaDestino = null;
Microsoft.VisualC.MFC.CWinFormsControlSite* sitioDestino;
Microsoft.VisualC.MFC.CWinFormsControlSite* sitioOrigen;
if (*(int*)((nint)dlg + 2848) == *(int*)((nint)dlg + 6788) || *(int*)((nint)dlg + 2848) == 5)
{
sitioOrigen = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 1004 + 80);
tablaOrigen = null;
if (sitioOrigen != null)
{
tablaOrigen = (Transversales.TableLongitudinal)iun(sitioOrigen);
}
sitioDestino = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 1004 + 80);
tablaDestino = null;
if (sitioDestino != null)
{
tablaDestino = (Transversales.TableLongitudinal)iun(sitioDestino);
}
if (tablaOrigen.dataGridView1.RowCount > 0)
{
tablaDestino.dataGridView1.CurrentCell = tablaOrigen.dataGridView1.Rows[0].Cells[0];
}
*(int*)((nint)dlg + 816) = 0;
lzh(dlg);
}
return 1;
}

internal static void mbc(CNotificadorPolilineaLon* notificador)
{
}

internal static void mbl(CLongitudinalDlg* dlg, uint nFlags, CPoint point)
{
*(sbyte*)((nint)dlg + 889) = 1;
Mfc.Default((CWnd*)dlg);
}

/// <summary>
/// Switches the view through mbn, resets the selected point to 0, and erases the background while
/// redrawing. mbo through mbs and mcq differ only in the code passed.
/// </summary>
internal static void mbo(CLongitudinalDlg* dlg)
{
mbn(dlg, 1);
*(sbyte*)((nint)dlg + 889) = 1;
*(int*)((nint)dlg + 816) = 0;
InvalidateRect((HWND__*)*(int*)((nint)dlg + 704 + 32), null, 1);
}

internal static void mbp(CLongitudinalDlg* dlg)
{
mbn(dlg, 2);
*(sbyte*)((nint)dlg + 889) = 1;
*(int*)((nint)dlg + 816) = 0;
InvalidateRect((HWND__*)*(int*)((nint)dlg + 704 + 32), null, 1);
}

internal static void mbq(CLongitudinalDlg* dlg)
{
mbn(dlg, 3);
*(sbyte*)((nint)dlg + 889) = 1;
*(int*)((nint)dlg + 816) = 0;
InvalidateRect((HWND__*)*(int*)((nint)dlg + 704 + 32), null, 1);
}

internal static void mbr(CLongitudinalDlg* dlg)
{
mbn(dlg, 5);
*(sbyte*)((nint)dlg + 889) = 1;
*(int*)((nint)dlg + 816) = 0;
InvalidateRect((HWND__*)*(int*)((nint)dlg + 704 + 32), null, 1);
}

internal static void mbs(CLongitudinalDlg* dlg)
{
mbn(dlg, 7);
*(sbyte*)((nint)dlg + 889) = 1;
*(int*)((nint)dlg + 816) = 0;
InvalidateRect((HWND__*)*(int*)((nint)dlg + 704 + 32), null, 1);
}

/// <summary>
/// Same pattern as above, through mbt.
/// </summary>
internal static void mbu(CLongitudinalDlg* dlg)
{
mbt(dlg, 1);
*(sbyte*)((nint)dlg + 889) = 1;
*(int*)((nint)dlg + 816) = 0;
InvalidateRect((HWND__*)*(int*)((nint)dlg + 704 + 32), null, 1);
}

internal static void mbv(CLongitudinalDlg* dlg)
{
mbt(dlg, 2);
*(sbyte*)((nint)dlg + 889) = 1;
*(int*)((nint)dlg + 816) = 0;
InvalidateRect((HWND__*)*(int*)((nint)dlg + 704 + 32), null, 1);
}

internal static void mbw(CLongitudinalDlg* dlg)
{
mbt(dlg, 3);
*(sbyte*)((nint)dlg + 889) = 1;
*(int*)((nint)dlg + 816) = 0;
InvalidateRect((HWND__*)*(int*)((nint)dlg + 704 + 32), null, 1);
}

internal static void mbx(CLongitudinalDlg* dlg)
{
mbt(dlg, 4);
*(sbyte*)((nint)dlg + 889) = 1;
*(int*)((nint)dlg + 816) = 0;
InvalidateRect((HWND__*)*(int*)((nint)dlg + 704 + 32), null, 1);
}

internal static void mby(CLongitudinalDlg* dlg)
{
mbt(dlg, 5);
*(sbyte*)((nint)dlg + 889) = 1;
*(int*)((nint)dlg + 816) = 0;
InvalidateRect((HWND__*)*(int*)((nint)dlg + 704 + 32), null, 1);
}

internal static void mbz(CLongitudinalDlg* dlg)
{
mbt(dlg, 7);
*(sbyte*)((nint)dlg + 889) = 1;
*(int*)((nint)dlg + 816) = 0;
InvalidateRect((HWND__*)*(int*)((nint)dlg + 704 + 32), null, 1);
}

/// <summary>
/// Sets the modified flag before anything else. The grid is refilled only for profile indexes below
/// 6. The first cell is focused only if rows exist, since Rows[0] would throw on an empty grid.
/// </summary>
internal static int mcj(CLongitudinalDlg* dlg, uint mensaje, int parametro)
{
Transversales.TableLongitudinal tablaDestino;
Transversales.TableLongitudinal tablaOrigen;
Transversales.TableLongitudinal tabla = null;
tablaOrigen = null;
tablaDestino = null;
*(sbyte*)((nint)dlg + 18904) = 1;
Microsoft.VisualC.MFC.CWinFormsControlSite* sitioDestino;
Microsoft.VisualC.MFC.CWinFormsControlSite* sitioOrigen;
Microsoft.VisualC.MFC.CWinFormsControlSite* sitio;
if (*(int*)((nint)dlg + 2848) < 6)
{
sitio = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 1004 + 80);
tabla = null;
if (sitio != null)
{
tabla = (Transversales.TableLongitudinal)iun(sitio);
}
if (tabla.dataGridView1.RowCount > 0)
{
sitioOrigen = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 1004 + 80);
tablaOrigen = null;
if (sitioOrigen != null)
{
tablaOrigen = (Transversales.TableLongitudinal)iun(sitioOrigen);
}
sitioDestino = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 1004 + 80);
tablaDestino = null;
if (sitioDestino != null)
{
tablaDestino = (Transversales.TableLongitudinal)iun(sitioDestino);
}
tablaDestino.dataGridView1.CurrentCell = tablaOrigen.dataGridView1.Rows[0].Cells[0];
}
lzh(dlg);
}
*(sbyte*)((nint)dlg + 889) = 1;
*(int*)((nint)dlg + 816) = 0;
InvalidateRect((HWND__*)*(int*)((nint)dlg + 704 + 32), null, 1);
return 1;
}

internal static void mcl(CLongitudinalDlg* dlg)
{
// Message 327 is CB_GETCURSEL, so this stores the selected combo index, which may be -1 (CB_ERR).
HWND__* combo = (HWND__*)*(int*)((nint)GetDlgItem((CWnd*)dlg, 9098) + 32);
*(int*)((nint)dlg + 18304) = SendMessageW(combo, 327u, 0u, 0);
*(sbyte*)((nint)dlg + 18904) = 1;
}

/// <summary>
/// The grid removed row: its point goes too (obp), and the point now at that row and its previous
/// (offset 64) and next (offset 60) neighbours are recomputed and their three grid rows rewritten.
/// A -1 row is ignored.
/// </summary>
internal static void mcn(CLongitudinalDlg* dlg, int row)
{
if (row != -1)
{
*(sbyte*)((nint)dlg + 18906) = 1;
_PERFILES* perfil = obp((CLongitudinal*)((nint)dlg + 1360), *(int*)((nint)dlg + 2848), row, *(int*)((nint)dlg + 3032));
if (*(byte*)((nint)dlg + 18924) != 0)
{
// Here the split is under 3 points (maq) against 3 or more (map), not the 100 used when cutting.
if (*(int*)((nint)dlg + 1408 + *(int*)((nint)dlg + 2848) * 8) < 3)
{
maq(dlg, 0u, 0);
}
else
{
map(dlg, true);
}
}
// When the last point went, obp gives the one before it, which now stands on the last row.
if (row >= *(int*)((nint)dlg + 1408 + *(int*)((nint)dlg + 2848) * 8))
{
row = *(int*)((nint)dlg + 1408 + *(int*)((nint)dlg + 2848) * 8) - 1;
}
// An empty profile or a missing point only resets the selection and redraws.
if (*(int*)((nint)dlg + 1408 + *(int*)((nint)dlg + 2848) * 8) == 0 || perfil == null)
{
*(int*)((nint)dlg + 816) = 0;
InvalidateRect((HWND__*)*(int*)((nint)dlg + 704 + 32), null, 0);
*(sbyte*)((nint)dlg + 18906) = 0;
}
else
{
obn((CLongitudinal*)((nint)dlg + 1360), perfil, *(int*)((nint)dlg + 3032));
obn((CLongitudinal*)((nint)dlg + 1360), (_PERFILES*)*(int*)((nint)perfil + 64), *(int*)((nint)dlg + 3032));
obn((CLongitudinal*)((nint)dlg + 1360), (_PERFILES*)*(int*)((nint)perfil + 60), *(int*)((nint)dlg + 3032));
// Row values are cast to short. Row 0 passes -1 for its previous neighbour, which may be null.
lzf(dlg, (_PERFILES*)*(int*)((nint)perfil + 64), (short)(row - 1));
lzf(dlg, perfil, (short)row);
lzf(dlg, (_PERFILES*)*(int*)((nint)perfil + 60), (short)(row + 1));
*(int*)((nint)dlg + 816) = row;
InvalidateRect((HWND__*)*(int*)((nint)dlg + 704 + 32), null, 0);
mac(dlg);
*(sbyte*)((nint)dlg + 18906) = 0;
}
}
}

internal static void mcp(CLongitudinalDlg* dlg, uint nState, CWnd* pWndOther, int bMinimized)
{
Transversales.TableLongitudinal tablaDestino;
Transversales.TableLongitudinal tablaFilas;
Transversales.TableLongitudinal tablaCelda;
Transversales.TableLongitudinal tablaActual;
Transversales.TableLongitudinal tablaEdicion;
Transversales.TableLongitudinal tabla = null;
tablaEdicion = null;
tablaActual = null;
tablaCelda = null;
tablaFilas = null;
tablaDestino = null;
Microsoft.VisualC.MFC.CWinFormsControlSite* sitioDestino;
Microsoft.VisualC.MFC.CWinFormsControlSite* sitioFilas;
Microsoft.VisualC.MFC.CWinFormsControlSite* sitioCelda;
int columna;
Microsoft.VisualC.MFC.CWinFormsControlSite* sitioEdicion;
Microsoft.VisualC.MFC.CWinFormsControlSite* sitioActual;
Microsoft.VisualC.MFC.CWinFormsControlSite* sitio = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 1004 + 80);
tabla = null;
if (sitio != null)
{
tabla = (Transversales.TableLongitudinal)iun(sitio);
}
// On activation, if an edit is under way and the profile has points, moves the focus to the other
// column of the same row: column 1 when editando is 0, otherwise column 0.
if (tabla.editando >= 0 && *(int*)((nint)dlg + 1408 + *(int*)((nint)dlg + 2848) * 8 + 4) != 0)
{
sitioActual = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 1004 + 80);
tablaActual = null;
if (sitioActual != null)
{
tablaActual = (Transversales.TableLongitudinal)iun(sitioActual);
}
if (tablaActual.dataGridView1.CurrentCell != null)
{
sitioEdicion = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 1004 + 80);
tablaEdicion = null;
if (sitioEdicion != null)
{
tablaEdicion = (Transversales.TableLongitudinal)iun(sitioEdicion);
}
if (tablaEdicion.editando == 0)
{
columna = 1;
}
else
{
columna = 0;
}
sitioCelda = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 1004 + 80);
tablaCelda = null;
if (sitioCelda != null)
{
tablaCelda = (Transversales.TableLongitudinal)iun(sitioCelda);
}
sitioFilas = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 1004 + 80);
tablaFilas = null;
if (sitioFilas != null)
{
tablaFilas = (Transversales.TableLongitudinal)iun(sitioFilas);
}
sitioDestino = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 1004 + 80);
tablaDestino = null;
if (sitioDestino != null)
{
tablaDestino = (Transversales.TableLongitudinal)iun(sitioDestino);
}
tablaDestino.dataGridView1.CurrentCell = tablaFilas.dataGridView1.Rows[tablaCelda.dataGridView1.CurrentCell.RowIndex].Cells[columna];
}
}
Mfc.Default((CWnd*)dlg);
}

internal static void mcq(CLongitudinalDlg* dlg)
{
mbn(dlg, 6);
*(sbyte*)((nint)dlg + 889) = 1;
*(int*)((nint)dlg + 816) = 0;
InvalidateRect((HWND__*)*(int*)((nint)dlg + 704 + 32), null, 1);
}

/// <summary>
/// Undo. The current history slot is at 1720 and the number of redo steps at 1716. Each slot is 40
/// bytes, five lists of 8 bytes.
/// </summary>
internal static void mcs(CLongitudinalDlg* dlg)
{
// Slot 0 is the oldest state, so undo stops there.
if (*(int*)((nint)dlg + 1720) >= 1)
{
*(int*)((nint)dlg + 1720) = *(int*)((nint)dlg + 1720) - 1;
*(int*)((nint)dlg + 1716) = *(int*)((nint)dlg + 1716) + 1;
_PERFILES* perfil;
for (int lista = 0; lista < 5; lista++)
{
// Each live list is freed and rebuilt as a copy, so the history slot keeps its own nodes.
oaw((CLongitudinal*)((nint)dlg + 1360), (_PERFILES**)((nint)dlg + 1408 + lista * 8 + 4));
*(int*)((nint)dlg + 1408 + lista * 8) = *(int*)((nint)dlg + 1724 + *(int*)((nint)dlg + 1720) * 40 + lista * 8);
perfil = (_PERFILES*)*(int*)((nint)dlg + 1724 + *(int*)((nint)dlg + 1720) * 40 + lista * 8 + 4);
_PERFILES* ultimo = null;
for (int i = 0; i < *(int*)((nint)dlg + 1724 + *(int*)((nint)dlg + 1720) * 40 + lista * 8); i++)
{
ultimo = obg((CLongitudinal*)((nint)dlg + 1360), (_PERFILES**)((nint)dlg + 1408 + lista * 8 + 4), ultimo, *(double*)((nint)perfil + 8), *(double*)((nint)perfil + 16), *(int*)perfil, *(double*)((nint)perfil + 24), *(double*)((nint)perfil + 32), *(double*)((nint)perfil + 40), *(double*)((nint)perfil + 48), *(sbyte*)((nint)perfil + 56), *(sbyte*)((nint)perfil + 57));
perfil = (_PERFILES*)*(int*)((nint)perfil + 60);
}
}
*(sbyte*)((nint)dlg + 1713) = 1;
lzh(dlg);
*(sbyte*)((nint)dlg + 1713) = 0;
*(sbyte*)((nint)dlg + 18904) = 1;
*(int*)((nint)dlg + 816) = 0;
*(sbyte*)((nint)dlg + 889) = 1;
InvalidateRect((HWND__*)*(int*)((nint)dlg + 704 + 32), null, 1);
}
}

/// <summary>
/// Redo. Works like undo in the other direction and only runs while redo steps remain.
/// </summary>
internal static void mct(CLongitudinalDlg* dlg)
{
if (*(int*)((nint)dlg + 1716) != 0)
{
*(int*)((nint)dlg + 1720) = *(int*)((nint)dlg + 1720) + 1;
*(int*)((nint)dlg + 1716) = *(int*)((nint)dlg + 1716) - 1;
_PERFILES* perfil;
for (int lista = 0; lista < 5; lista++)
{
oaw((CLongitudinal*)((nint)dlg + 1360), (_PERFILES**)((nint)dlg + 1408 + lista * 8 + 4));
*(int*)((nint)dlg + 1408 + lista * 8) = *(int*)((nint)dlg + 1724 + *(int*)((nint)dlg + 1720) * 40 + lista * 8);
perfil = (_PERFILES*)*(int*)((nint)dlg + 1724 + *(int*)((nint)dlg + 1720) * 40 + lista * 8 + 4);
_PERFILES* ultimo = null;
for (int i = 0; i < *(int*)((nint)dlg + 1724 + *(int*)((nint)dlg + 1720) * 40 + lista * 8); i++)
{
ultimo = obg((CLongitudinal*)((nint)dlg + 1360), (_PERFILES**)((nint)dlg + 1408 + lista * 8 + 4), ultimo, *(double*)((nint)perfil + 8), *(double*)((nint)perfil + 16), *(int*)perfil, *(double*)((nint)perfil + 24), *(double*)((nint)perfil + 32), *(double*)((nint)perfil + 40), *(double*)((nint)perfil + 48), *(sbyte*)((nint)perfil + 56), *(sbyte*)((nint)perfil + 57));
perfil = (_PERFILES*)*(int*)((nint)perfil + 60);
}
}
*(sbyte*)((nint)dlg + 1713) = 1;
lzh(dlg);
*(sbyte*)((nint)dlg + 1713) = 0;
*(sbyte*)((nint)dlg + 18904) = 1;
*(int*)((nint)dlg + 816) = 0;
*(sbyte*)((nint)dlg + 889) = 1;
InvalidateRect((HWND__*)*(int*)((nint)dlg + 704 + 32), null, 1);
}
}

/// <summary>
/// Saves the five live lists as a new history state. Any redo steps are dropped first.
/// </summary>
internal static void mcu(CLongitudinalDlg* dlg)
{
*(int*)((nint)dlg + 1716) = 0;
_PERFILES* perfil;
_PERFILES* ultimo;
// The history holds ten slots (0 to 9). When slot 9 is in use, slot 0 is freed and slots 1 to 9
// each move down one, so the newest state is written to slot 9 again.
if (*(int*)((nint)dlg + 1720) == 9)
{
for (int lista = 0; lista < 5; lista++)
{
*(int*)((nint)dlg + 1724 + lista * 8) = 0;
oaw((CLongitudinal*)((nint)dlg + 1360), (_PERFILES**)((nint)dlg + 1724 + lista * 8 + 4));
}
for (int estado = 1; estado < 10; estado++)
{
for (int lista = 0; lista < 5; lista++)
{
*(int*)((nint)dlg + 1724 + (estado - 1) * 40 + lista * 8) = *(int*)((nint)dlg + 1724 + estado * 40 + lista * 8);
perfil = (_PERFILES*)*(int*)((nint)dlg + 1724 + estado * 40 + lista * 8 + 4);
ultimo = null;
for (int i = 0; i < *(int*)((nint)dlg + 1724 + estado * 40 + lista * 8); i++)
{
ultimo = obg((CLongitudinal*)((nint)dlg + 1360), (_PERFILES**)((nint)dlg + 1724 + (estado - 1) * 40 + lista * 8 + 4), ultimo, *(double*)((nint)perfil + 8), *(double*)((nint)perfil + 16), *(int*)perfil, *(double*)((nint)perfil + 24), *(double*)((nint)perfil + 32), *(double*)((nint)perfil + 40), *(double*)((nint)perfil + 48), *(sbyte*)((nint)perfil + 56), *(sbyte*)((nint)perfil + 57));
perfil = (_PERFILES*)*(int*)((nint)perfil + 60);
}
*(int*)((nint)dlg + 1724 + estado * 40 + lista * 8) = 0;
oaw((CLongitudinal*)((nint)dlg + 1360), (_PERFILES**)((nint)dlg + 1724 + estado * 40 + lista * 8 + 4));
}
}
}
else
{
*(int*)((nint)dlg + 1720) = *(int*)((nint)dlg + 1720) + 1;
for (int lista = 0; lista < 5; lista++)
{
*(int*)((nint)dlg + 1724 + *(int*)((nint)dlg + 1720) * 40 + lista * 8) = 0;
oaw((CLongitudinal*)((nint)dlg + 1360), (_PERFILES**)((nint)dlg + 1724 + *(int*)((nint)dlg + 1720) * 40 + lista * 8 + 4));
}
}
for (int lista = 0; lista < 5; lista++)
{
*(int*)((nint)dlg + 1724 + *(int*)((nint)dlg + 1720) * 40 + lista * 8) = *(int*)((nint)dlg + 1408 + lista * 8);
perfil = (_PERFILES*)*(int*)((nint)dlg + 1408 + lista * 8 + 4);
ultimo = null;
for (int i = 0; i < *(int*)((nint)dlg + 1408 + lista * 8); i++)
{
ultimo = obg((CLongitudinal*)((nint)dlg + 1360), (_PERFILES**)((nint)dlg + 1724 + *(int*)((nint)dlg + 1720) * 40 + lista * 8 + 4), ultimo, *(double*)((nint)perfil + 8), *(double*)((nint)perfil + 16), *(int*)perfil, *(double*)((nint)perfil + 24), *(double*)((nint)perfil + 32), *(double*)((nint)perfil + 40), *(double*)((nint)perfil + 48), *(sbyte*)((nint)perfil + 56), *(sbyte*)((nint)perfil + 57));
perfil = (_PERFILES*)*(int*)((nint)perfil + 60);
}
}
}

/// <summary>
/// Empties the history. -1 means no state is saved, so the first save goes to slot 0 and undo stays
/// disabled until two states exist.
/// </summary>
internal static void mcv(CLongitudinalDlg* dlg)
{
*(int*)((nint)dlg + 1720) = -1;
*(int*)((nint)dlg + 1716) = 0;
for (int estado = 0; estado < 10; estado++)
{
for (int lista = 0; lista < 5; lista++)
{
*(int*)((nint)dlg + 1724 + estado * 40 + lista * 8) = 0;
oaw((CLongitudinal*)((nint)dlg + 1360), (_PERFILES**)((nint)dlg + 1724 + estado * 40 + lista * 8 + 4));
}
}
}

/// <summary>
/// Creates the control on first data exchange if it has no window yet. Throws if it cannot be
/// created.
/// </summary>
internal static void mcz(CDataExchange* pDX, int nIDC, ry* control)
{
if (*(int*)((nint)control + 32) == 0 && Mfc.GetControlUnknown((CWnd*)control) == null && mdc(control, 0u, nIDC, (CWnd*)*(int*)((nint)pDX + 4)) == 0)
{
AfxThrowNotSupportedException();
}
}

internal static Transversales.TableLongitudinal mdb(ry* control)
{
Transversales.TableLongitudinal tabla = null;
Microsoft.VisualC.MFC.CWinFormsControlSite* sitio = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)control + 80);
tabla = null;
if (sitio != null)
{
tabla = (Transversales.TableLongitudinal)iun(sitio);
}
return tabla;
}

/// <summary>
/// Dereferences the table without a null check, so the control site must exist.
/// </summary>
internal static HWND__* mdd(ry* control)
{
Transversales.TableLongitudinal tabla = null;
Microsoft.VisualC.MFC.CWinFormsControlSite* sitio = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)control + 80);
tabla = null;
if (sitio != null)
{
tabla = (Transversales.TableLongitudinal)iun(sitio);
}
return (HWND__*)tabla.Handle.ToPointer();
}

internal static void mdg(CMD5Checksum* checksum, uint* A, uint B, uint C, uint D, uint X, uint S, uint T)
{
uint valor;
uint funcion = C ^ (B | ~D);
*A = *A + funcion + X + T;
valor = *A;
*A = (valor << (int)S) | (valor >> (32 - (int)S));
*A = *A + B;
}

/// <summary>
/// Packs bytes into 32-bit words in little-endian order. For example, 01 02 03 04 becomes
/// 0x04030201. nLength must be a multiple of 4, or the last pass reads past it.
/// </summary>
internal static void mdh(CMD5Checksum* checksum, uint* Output, byte* Input, uint nLength)
{
uint posicion;
uint indice = 0;
for (posicion = 0; posicion < nLength; posicion = posicion + 4)
{
Output[indice] = (uint)(Input[posicion] | (Input[posicion + 1] << 8) | (Input[posicion + 2] << 16) | (Input[posicion + 3] << 24));
indice = indice + 1;
}
}

/// <summary>
/// Reverse of mdh: writes each word out as four bytes, low byte first, with the same multiple-of-4
/// length rule.
/// </summary>
internal static void mdk(CMD5Checksum* checksum, byte* Output, uint* Input, uint nLength)
{
uint posicion;
uint indice = 0;
for (posicion = 0; posicion < nLength; posicion = posicion + 4)
{
Output[posicion] = (byte)(Input[indice] & (uint)0xFF);
Output[posicion + 1] = (byte)((Input[indice] >> 8) & (uint)0xFF);
Output[posicion + 2] = (byte)((Input[indice] >> 16) & (uint)0xFF);
Output[posicion + 3] = (byte)((Input[indice] >> 24) & (uint)0xFF);
indice = indice + 1;
}
}

[return: MarshalAs(UnmanagedType.U1)]
internal static bool mdn(CMD5Checksum* checksum, sbyte* st)
{
return true;
}

internal static CRuntimeClass* mds()
{
return Mfc.CDialog_GetThisClass();
}

internal static void mdx(Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableTransversales>* control)
{
Mfc.CWnd_Destruct((CWnd*)control);
}

internal static void mdy(Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TablePKs>* control)
{
Mfc.CWnd_Destruct((CWnd*)control);
}

internal static void mea(CTransversales* trans, CDataExchange* pDX)
{
DDX_Control(pDX, 10392, (CWnd*)((nint)trans + 144));
DDX_Control(pDX, 8372, (CWnd*)((nint)trans + 360));
mha(pDX, 9534, (Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableTransversales>*)((nint)trans + 444));
mhb(pDX, 9536, (Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TablePKs>*)((nint)trans + 528));
}

internal static AFX_MSGMAP* meb(CTransversales* trans)
{
return mec();
}

/// <summary>
/// Returns nonzero only while the global ConservarFocus is set.
/// </summary>
internal static int med(CTransversales* trans, uint paso, int vengo)
{
int conservar;
if (ConservarFocus != 0)
{
conservar = 1;
}
else
{
conservar = 0;
}
return conservar;
}

internal static void mef(CTransversales* trans)
{
}

/// <summary>
/// Message 4875 is TCM_GETCURSEL. After a tab change, the grid is reloaded only if the table was
/// marked as changed at 616 and the tab is not 5. The mark is always cleared afterwards.
/// </summary>
internal static void meq(CTransversales* trans, tagNMHDR* pNMHDR, int* pResult)
{
int pestana = SendMessageW((HWND__*)*(int*)((nint)trans + 360 + 32), 4875u, 0u, 0);
if (*(byte*)((nint)trans + 616) != 0 && pestana != 5)
{
mew(trans, pestana, true);
}
*(sbyte*)((nint)trans + 616) = 0;
*pResult = 0;
}

/// <summary>
/// Adds an empty row to the grid for the current tab (ignored on tab 5), fills it through mex,
/// focuses its first cell, and sets the changed flags at 616 and 804.
/// </summary>
internal static void mfb(CTransversales* trans)
{
int fila;
Ixrotra.TableTransversales tablaDestino;
Ixrotra.TableTransversales tablaOrigen;
Ixrotra.TableTransversales tabla = null;
tablaOrigen = null;
tablaDestino = null;
Microsoft.VisualC.MFC.CWinFormsControlSite* sitioDestino;
Microsoft.VisualC.MFC.CWinFormsControlSite* sitioOrigen;
Microsoft.VisualC.MFC.CWinFormsControlSite* sitio;
short pestana = (short)SendMessageW((HWND__*)*(int*)((nint)trans + 360 + 32), 4875u, 0u, 0);
if (pestana != 5)
{
sitio = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)trans + 444 + 80);
tabla = null;
if (sitio != null)
{
tabla = (Ixrotra.TableTransversales)iun(sitio);
}
fila = tabla.dataGridView1.Rows.Add();
mex(trans, (short)fila, (short)fila, pestana);
sitioOrigen = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)trans + 444 + 80);
tablaOrigen = null;
if (sitioOrigen != null)
{
tablaOrigen = (Ixrotra.TableTransversales)iun(sitioOrigen);
}
sitioDestino = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)trans + 444 + 80);
tablaDestino = null;
if (sitioDestino != null)
{
tablaDestino = (Ixrotra.TableTransversales)iun(sitioDestino);
}
tablaDestino.dataGridView1.CurrentCell = tablaOrigen.dataGridView1.Rows[fila].Cells[0];
*(sbyte*)((nint)trans + 616) = 1;
*(sbyte*)((nint)trans + 804) = 1;
}
}
}
