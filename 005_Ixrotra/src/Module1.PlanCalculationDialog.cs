/*
 * Implements handlers and data-exchange routines for several MFC dialogs and property pages that
 * host WinForms grids, working on the native objects through raw byte offsets. Most handlers reach
 * a hosted grid by reading the CWinFormsControlSite pointer stored 80 bytes past the hosting
 * member and converting it with iun, and they repeat that lookup before each grid access. The
 * CCalculoPlanta routines keep a linked list of Planta nodes aligned with the TablePlanta rows, so
 * row i shows node i; the head pointer sits at +468 and each node's next pointer at +104. lmb, lmf
 * and lmg set the byte at +472 to 1, lmh calls lle and clears it while it is set, and all four
 * zero the int at +476. The CEditorDlg routines move a row cursor, enable controls from a combo
 * selection, and read or clear an edit field.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.VisualC.MFC;
using Ixrotra;
using Transversales;

internal partial class Module1
{
	/// <summary>
	/// Dialog initialisation: runs the base CDialog initialisation before touching the grid, then
	/// sizes the grid to the twelve captions and writes one caption per row header before lhi runs.
	/// </summary>
	internal unsafe static int lhh(CLonDibujarTextos* a)
	{
		// Row header captions in row order; their count fixes the grid's row count.
		string[] titulos = new string[]
		{
			"Títulos de la guitarra",
			"Textos de la guitarra",
			"Cotas del perfil",
			"P.Ks. del perfil",
			"Datos de parábolas",
			"Tangentes E/S",
			"Pendientes",
			"Escalas",
			"Textos diagramas",
			"Líneas en general",
			"Recuadro de guitarra",
			"Rayitas de la guitarra"
		};

		Mfc.CDialog_OnInitDialog((CDialog*)a);
		// The grid site pointer lives 80 bytes into the hosting member at +140, so 220 bytes into
		// the dialog.
		CWinFormsControlSite* ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 140 + 80);
		TableTextosGuitarra tabla = null;
		if (ctl != null)
		{
			tabla = (TableTextosGuitarra)Module1.iun(ctl);
		}
		// Setting RowCount before the loop makes every index 0 to 11 valid for the header writes
		// below.
		tabla.dataGridView1.RowCount = titulos.Length;
		for (int fila = 0; fila < titulos.Length; fila++)
		{
			ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 140 + 80);
			tabla = null;
			if (ctl != null)
			{
				tabla = (TableTextosGuitarra)Module1.iun(ctl);
			}
			tabla.dataGridView1.Rows[fila].HeaderCell.Value = titulos[fila];
		}
		Module1.lhi(a);
		// Returning 1 follows the MFC OnInitDialog convention that lets the framework place the
		// initial focus.
		return 1;
	}

	/// <summary>
	/// OK handler: lhj runs before the base CPropertyPage OnOK handling.
	/// </summary>
	internal unsafe static void lhk(CLonDibujarTextos* a)
	{
		Module1.lhj(a);
		Mfc.CPropertyPage_OnOK((CPropertyPage*)a);
	}

	/// <summary>
	/// Page activation: lhi runs before the base OnSetActive, whose result is returned unchanged.
	/// </summary>
	internal unsafe static int lhl(CLonDibujarTextos* a)
	{
		Module1.lhi(a);
		return Mfc.CPropertyPage_OnSetActive((CPropertyPage*)a);
	}

	/// <summary>
	/// Activation handler with the OnActivate parameter shape, whose arguments are ignored: while
	/// the grid reports editando &gt;= 0 and has a current cell, it moves the current cell within
	/// the same row, then forwards the message with Default.
	/// </summary>
	internal unsafe static void lho(CLonDibujarTextos* a, uint nState, CWnd* pWndOther, int bMinimized)
	{
		CWinFormsControlSite* ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 140 + 80);
		TableTextosGuitarra tabla = null;
		if (ctl != null)
		{
			tabla = (TableTextosGuitarra)Module1.iun(ctl);
		}
		if (tabla.editando >= 0)
		{
			ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 140 + 80);
			TableTextosGuitarra tablaActual = null;
			if (ctl != null)
			{
				tablaActual = (TableTextosGuitarra)Module1.iun(ctl);
			}
			if (tablaActual.dataGridView1.CurrentCell != null)
			{
				ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 140 + 80);
				TableTextosGuitarra tablaModo = null;
				if (ctl != null)
				{
					tablaModo = (TableTextosGuitarra)Module1.iun(ctl);
				}
				// editando 0 selects column 1 and any other non-negative value selects column 0;
				// for example editando 0 with the current cell on row 5 moves it to row 5, column
				// 1.
				int columna = (tablaModo.editando == 0) ? 1 : 0;
				ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 140 + 80);
				TableTextosGuitarra tablaFila = null;
				if (ctl != null)
				{
					tablaFila = (TableTextosGuitarra)Module1.iun(ctl);
				}
				ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 140 + 80);
				TableTextosGuitarra tablaCeldas = null;
				if (ctl != null)
				{
					tablaCeldas = (TableTextosGuitarra)Module1.iun(ctl);
				}
				ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 140 + 80);
				TableTextosGuitarra tablaDestino = null;
				if (ctl != null)
				{
					tablaDestino = (TableTextosGuitarra)Module1.iun(ctl);
				}
				tablaDestino.dataGridView1.CurrentCell = tablaCeldas.dataGridView1.Rows[tablaFila.dataGridView1.CurrentCell.RowIndex].Cells[columna];
			}
		}
		Mfc.Default((CWnd*)a);
	}

	/// <summary>
	/// Managed-control data exchange for control nIDC: lht is called only when the handle at +32 is
	/// zero and no control IUnknown exists, and a zero result from lht raises the MFC not-supported
	/// exception.
	/// </summary>
	internal unsafe static void lhq(CDataExchange* pDX, int nIDC, ou* control)
	{
		if (*(int*)((byte*)control + 32) == 0 && Mfc.GetControlUnknown((CWnd*)control) == null && Module1.lht(control, 0U, nIDC, *(int*)((byte*)pDX + 4)) == 0)
		{
			Module1.AfxThrowNotSupportedException();
		}
	}

	/// <summary>
	/// Returns the hosted TableTextosGuitarra, or null when the site pointer at +80 is zero.
	/// </summary>
	internal unsafe static TableTextosGuitarra lhs(ou* a)
	{
		CWinFormsControlSite* ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 80);
		TableTextosGuitarra tabla = null;
		if (ctl != null)
		{
			tabla = (TableTextosGuitarra)Module1.iun(ctl);
		}
		return tabla;
	}

	/// <summary>
	/// Returns the native window handle taken from the hosted grid's managed Handle.
	/// </summary>
	internal unsafe static HWND__* lhu(ou* a)
	{
		CWinFormsControlSite* ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 80);
		TableTextosGuitarra tabla = null;
		if (ctl != null)
		{
			tabla = (TableTextosGuitarra)Module1.iun(ctl);
		}
		return (HWND__*)tabla.Handle.ToPointer();
	}

	/// <summary>
	/// Binds control 8412 to the member at +116 and exchanges the text of control 8405 with the
	/// string at +200.
	/// </summary>
	internal unsafe static void lhz(CLonEscalaVertical* a, CDataExchange* pDX)
	{
		Module1.DDX_Control(pDX, 8412, (CWnd*)((byte*)a + 116));
		Module1.DDX_Text(pDX, 8405, (ATL.bo*)((byte*)a + 200));
		// DDV_MaxChars must follow the DDX_Text call for the same field; here it caps that field
		// at 9 characters.
		Module1.DDV_MaxChars(pDX, (ATL.bo*)((byte*)a + 200), 9);
	}

	internal unsafe static AFX_MSGMAP* lia(CLonEscalaVertical* a)
	{
		return Module1.lib();
	}

	/// <summary>
	/// Empty data exchange: this dialog binds no controls.
	/// </summary>
	internal unsafe static void lih(CLonImportarEjeTransversal* a, CDataExchange* pDX)
	{
	}

	internal unsafe static AFX_MSGMAP* lii(CLonImportarEjeTransversal* a)
	{
		return Module1.lij();
	}

	internal unsafe static void lir(CLonImprimir* a, CDataExchange* pDX)
	{
		Module1.DDX_Control(pDX, 8466, (CWnd*)((byte*)a + 116));
	}

	internal unsafe static AFX_MSGMAP* lis(CLonImprimir* a)
	{
		return Module1.lit();
	}

	/// <summary>
	/// Close handler: ljb runs before OnClose, as it also does before OnOK in ljd, so both ways of
	/// leaving this dialog pass through ljb.
	/// </summary>
	internal unsafe static void ljc(CLonImprimir* a)
	{
		Module1.ljb(a);
		Module1.OnClose((CWnd*)a);
	}

	internal unsafe static void ljd(CLonImprimir* a)
	{
		Module1.ljb(a);
		Mfc.CDialog_OnOK((CDialog*)a);
	}

	/// <summary>
	/// Destructor that only runs the base CDialog destruction.
	/// </summary>
	internal unsafe static void ljj(CLonSumarZeta* a)
	{
		Mfc.CDialog_Destruct((CDialog*)a);
	}

	/// <summary>
	/// Offsets are in element units: (int*)a + 29 and + 30 address bytes 116 and 120, and
	/// (double*)a + 16 addresses byte 128.
	/// </summary>
	internal unsafe static void ljk(CLonSumarZeta* a, CDataExchange* pDX)
	{
		// Combo boxes exchange their selected index, which MFC reports as -1 when nothing is
		// selected.
		Module1.DDX_CBIndex(pDX, 8394, (int*)a + 29);
		Module1.DDX_CBIndex(pDX, 8399, (int*)a + 30);
		Module1.DDX_Text(pDX, 8392, (double*)a + 16);
	}

	internal unsafe static AFX_MSGMAP* ljl(CLonSumarZeta* a)
	{
		return Module1.ljm();
	}

	internal unsafe static void ljq(CPKInicialDlg* a)
	{
		Mfc.CDialog_Destruct((CDialog*)a);
	}

	/// <summary>
	/// Exchanges the double at byte 120, (double*)a + 15, with control 8392 and then range-checks
	/// it.
	/// </summary>
	internal unsafe static void ljr(CPKInicialDlg* a, CDataExchange* pDX)
	{
		Module1.DDX_Text(pDX, 8392, (double*)a + 15);
		// Accepts -10,000,000 through 10,000,000 inclusive; for example 12,500,000 fails
		// validation when saving.
		Module1.DDV_MinMaxDouble(pDX, (double*)a + 15, -10000000.0, 10000000.0);
	}

	internal unsafe static AFX_MSGMAP* ljs(CPKInicialDlg* a)
	{
		return Module1.ljt();
	}

	internal unsafe static void ljx(CPolilineaDinamica* a)
	{
		Mfc.CDialog_Destruct((CDialog*)a);
	}

	internal unsafe static void ljy(CPolilineaDinamica* a, CDataExchange* pDX)
	{
	}

	internal unsafe static AFX_MSGMAP* ljz(CPolilineaDinamica* a)
	{
		return Module1.lka();
	}

	/// <summary>
	/// Returns the runtime class of CDialog itself.
	/// </summary>
	internal unsafe static CRuntimeClass* lkt()
	{
		return Mfc.CDialog_GetThisClass();
	}

	/// <summary>
	/// The pj wrapper is destroyed through CWnd_Destruct.
	/// </summary>
	internal unsafe static void lkx(pj* a)
	{
		Mfc.CWnd_Destruct((CWnd*)a);
	}

	internal unsafe static AFX_MSGMAP* lkz(CCalculoPlanta* a)
	{
		return Module1.lla();
	}

	/// <summary>
	/// Binds control 8574 to the member at +216, whose window lmw and lmx repaint, and the
	/// TablePlanta host at +128 through lnv.
	/// </summary>
	internal unsafe static void llb(CCalculoPlanta* a, CDataExchange* pDX)
	{
		Module1.DDX_Control(pDX, 8574, (CWnd*)((byte*)a + 216));
		Module1.lnv(pDX, 9537, (pj*)((byte*)a + 128));
	}

	/// <summary>
	/// Returns 1 exactly when the global ConservarFocus is non-zero; the three parameters do not
	/// affect the result.
	/// </summary>
	internal unsafe static int llc(CCalculoPlanta* a, uint paso, int vengo)
	{
		int result;
		if (Module1.ConservarFocus != 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	internal unsafe static void llh(CCalculoPlanta* a)
	{
		// The grid gets one row for each value counted by nwy from the list head at +468,
		// each filled from its element.
		int filas = Module1.nwy((libreria*)((byte*)a + 432), (Planta*)*(int*)((byte*)a + 468));
		CWinFormsControlSite* ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
		TablePlanta tabla = null;
		if (ctl != null)
		{
			tabla = (TablePlanta)Module1.iun(ctl);
		}
		// The walk below writes rows 0, 1, 2 and so on in list order, so it relies on the list
		// having no more nodes than the count from nwy.
		tabla.dataGridView1.RowCount = filas;
		int fila = 0;
		for (Planta* planta = (Planta*)*(int*)((byte*)a + 468); planta != null; planta = (Planta*)*(int*)((byte*)planta + 104))
		{
			Module1.FilaPlanta(tabla, fila++, planta);
		}
	}

	/// <summary>
	/// Calls lle, then nxa on the library at +432 with the address of the head slot, so nxa can
	/// replace the head, then sets the state fields and refreshes through lli.
	/// </summary>
	internal unsafe static void lmb(CCalculoPlanta* a)
	{
		Module1.lle(a);
		Module1.nxa((libreria*)((byte*)a + 432), (Planta**)((byte*)a + 468));
		*(sbyte*)((byte*)a + 472) = 1;
		*(int*)((byte*)a + 476) = 0;
		Module1.lli(a);
	}

	/// <summary>
	/// Appends one empty row, makes its first cell current and locks its cradio and cparametro
	/// cells; the Planta list itself is not touched here.
	/// </summary>
	internal unsafe static void lmf(CCalculoPlanta* a)
	{
		CWinFormsControlSite* ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
		TablePlanta tabla = null;
		if (ctl != null)
		{
			tabla = (TablePlanta)Module1.iun(ctl);
		}
		// Rows.Add returns the index of the new row, which is the last one.
		int fila = tabla.dataGridView1.Rows.Add();
		ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
		TablePlanta tablaCeldas = null;
		if (ctl != null)
		{
			tablaCeldas = (TablePlanta)Module1.iun(ctl);
		}
		ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
		TablePlanta tablaDestino = null;
		if (ctl != null)
		{
			tablaDestino = (TablePlanta)Module1.iun(ctl);
		}
		tablaDestino.dataGridView1.CurrentCell = tablaCeldas.dataGridView1.Rows[fila].Cells[0];
		ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
		TablePlanta tablaRadio = null;
		if (ctl != null)
		{
			tablaRadio = (TablePlanta)Module1.iun(ctl);
		}
		tablaRadio.dataGridView1.Rows[fila].Cells["cradio"].ReadOnly = true;
		ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
		TablePlanta tablaParametro = null;
		if (ctl != null)
		{
			tablaParametro = (TablePlanta)Module1.iun(ctl);
		}
		tablaParametro.dataGridView1.Rows[fila].Cells["cparametro"].ReadOnly = true;
		*(sbyte*)((byte*)a + 472) = 1;
		*(int*)((byte*)a + 476) = 0;
	}

	/// <summary>
	/// Inserts one empty row at the current row, or at row 0 when there is no current cell, and
	/// prepares it the same way lmf does.
	/// </summary>
	internal unsafe static void lmg(CCalculoPlanta* a)
	{
		CWinFormsControlSite* ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
		TablePlanta tabla = null;
		if (ctl != null)
		{
			tabla = (TablePlanta)Module1.iun(ctl);
		}
		int filaActual;
		if (tabla.dataGridView1.CurrentCell == null)
		{
			filaActual = 0;
		}
		else
		{
			ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
			TablePlanta tablaActual = null;
			if (ctl != null)
			{
				tablaActual = (TablePlanta)Module1.iun(ctl);
			}
			filaActual = tablaActual.dataGridView1.CurrentCell.RowIndex;
		}
		int fila = filaActual;
		ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
		TablePlanta tablaInsertar = null;
		if (ctl != null)
		{
			tablaInsertar = (TablePlanta)Module1.iun(ctl);
		}
		// Insert pushes the existing row down: with the current cell on row 3, the new row takes
		// index 3 and the old row 3 becomes row 4.
		tablaInsertar.dataGridView1.Rows.Insert(fila, 1);
		ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
		TablePlanta tablaCeldas = null;
		if (ctl != null)
		{
			tablaCeldas = (TablePlanta)Module1.iun(ctl);
		}
		ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
		TablePlanta tablaDestino = null;
		if (ctl != null)
		{
			tablaDestino = (TablePlanta)Module1.iun(ctl);
		}
		tablaDestino.dataGridView1.CurrentCell = tablaCeldas.dataGridView1.Rows[fila].Cells[0];
		ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
		TablePlanta tablaRadio = null;
		if (ctl != null)
		{
			tablaRadio = (TablePlanta)Module1.iun(ctl);
		}
		tablaRadio.dataGridView1.Rows[fila].Cells["cradio"].ReadOnly = true;
		ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
		TablePlanta tablaParametro = null;
		if (ctl != null)
		{
			tablaParametro = (TablePlanta)Module1.iun(ctl);
		}
		tablaParametro.dataGridView1.Rows[fila].Cells["cparametro"].ReadOnly = true;
		*(sbyte*)((byte*)a + 472) = 1;
		*(int*)((byte*)a + 476) = 0;
	}

	/// <summary>
	/// Removes the list nodes behind the selected grid rows in three passes: it marks each node by
	/// writing 100 at byte +9, deselects the marked rows, then hands the marked nodes to nxk.
	/// </summary>
	internal unsafe static void lmh(CCalculoPlanta* a)
	{
		Planta* planta;
		CWinFormsControlSite* ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
		TablePlanta tabla = null;
		if (ctl != null)
		{
			tabla = (TablePlanta)Module1.iun(ctl);
		}
		int seleccionadas = tabla.dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Selected);
		// With no selected rows it returns at once and leaves the flags as they were.
		if (seleccionadas == 0)
		{
			return;
		}
		// A set byte at +472 makes lle run once before any removal; clearing it makes a later
		// delete skip that call.
		if (*(byte*)((byte*)a + 472) != 0)
		{
			Module1.lle(a);
			*(sbyte*)((byte*)a + 472) = 0;
		}
		*(int*)((byte*)a + 476) = 0;
		for (int i = 0; i < seleccionadas; i++)
		{
			ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
			TablePlanta tablaSeleccion = null;
			if (ctl != null)
			{
				tablaSeleccion = (TablePlanta)Module1.iun(ctl);
			}
			int index = tablaSeleccion.dataGridView1.SelectedRows[i].Index;
			int posicion = 0;
			planta = (Planta*)*(int*)((byte*)a + 468);
			// Row index equals list position, so node i is found by walking i next pointers from
			// the head; for index 2 the loop stops at the third node.
			while (planta != null && posicion < index)
			{
				planta = (Planta*)*(int*)((byte*)planta + 104);
				posicion++;
			}
			// A selected row past the list end ends the method here, before nxk or lli runs.
			if (planta == null)
			{
				return;
			}
			*(sbyte*)((byte*)planta + 9) = 100;
		}
		planta = (Planta*)*(int*)((byte*)a + 468);
		int fila = 0;
		// Row fila is paired with the node at the same position, so marked nodes map straight back
		// to their grid rows.
		while (planta != null)
		{
			if (*(sbyte*)((byte*)planta + 9) == 100)
			{
				ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
				TablePlanta tablaFila = null;
				if (ctl != null)
				{
					tablaFila = (TablePlanta)Module1.iun(ctl);
				}
				tablaFila.dataGridView1.Rows[fila].Selected = false;
			}
			planta = (Planta*)*(int*)((byte*)planta + 104);
			fila++;
		}
		planta = (Planta*)*(int*)((byte*)a + 468);
		while (planta != null)
		{
			if (*(sbyte*)((byte*)planta + 9) != 100)
			{
				planta = (Planta*)*(int*)((byte*)planta + 104);
			}
			else
			{
				// nxk receives the head slot and the marked node, and its result is the next node
				// examined; passing the slot address lets it change the head.
				planta = Module1.nxk((libreria*)((byte*)a + 432), (Planta**)((byte*)a + 468), planta);
			}
		}
		// lli runs only after every marked node has been handed to nxk.
		Module1.lli(a);
	}

	internal unsafe static void lmp(CCalculoPlanta* a)
	{
		Module1.lmi(a, false);
	}

	/// <summary>
	/// Runs lmi with false, then the delete path in lmh.
	/// </summary>
	internal unsafe static void lmq(CCalculoPlanta* a)
	{
		Module1.lmi(a, false);
		Module1.lmh(a);
	}

	/// <summary>
	/// Stores the list head, the addresses of the fields at +480 and +476, and the 1-based current
	/// row into the dialog's view state, then repaints the control at +216; the pointers are stored
	/// as 32-bit ints.
	/// </summary>
	internal unsafe static void lmw(CCalculoPlanta* a)
	{
		CWinFormsControlSite* ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
		TablePlanta tabla = null;
		if (ctl != null)
		{
			tabla = (TablePlanta)Module1.iun(ctl);
		}
		int filaActual;
		if (tabla.dataGridView1.CurrentCell == null)
		{
			filaActual = 0;
		}
		else
		{
			ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
			TablePlanta tablaActual = null;
			if (ctl != null)
			{
				tablaActual = (TablePlanta)Module1.iun(ctl);
			}
			filaActual = tablaActual.dataGridView1.CurrentCell.RowIndex;
		}
		// The row stored at +336 and +332 is 1-based: current row 4 is stored as 5, and no current
		// cell is stored as 1.
		int fila = filaActual;
		*(int*)((byte*)a + 400) = *(int*)((byte*)a + 468);
		*(int*)((byte*)a + 404) = (int)((byte*)a + 480);
		*(int*)((byte*)a + 408) = (int)((byte*)a + 476);
		*(sbyte*)((byte*)a + 341) = 1;
		*(int*)((byte*)a + 336) = fila + 1;
		*(int*)((byte*)a + 332) = *(int*)((byte*)a + 336);
		*(sbyte*)((byte*)a + 340) = 0;
		*(sbyte*)((byte*)a + 342) = 1;
		// InvalidateRect with bErase 0 queues a repaint of the window whose handle is at +32 of
		// the member at +216, without erasing its background.
		Module1.InvalidateRect((HWND__*)*(int*)((byte*)a + 216 + 32), null, 0);
	}

	/// <summary>
	/// Same as lmw, except that the byte at +340 is set to 1 instead of 0.
	/// </summary>
	internal unsafe static void lmx(CCalculoPlanta* a)
	{
		CWinFormsControlSite* ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
		TablePlanta tabla = null;
		if (ctl != null)
		{
			tabla = (TablePlanta)Module1.iun(ctl);
		}
		int filaActual;
		if (tabla.dataGridView1.CurrentCell == null)
		{
			filaActual = 0;
		}
		else
		{
			ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
			TablePlanta tablaActual = null;
			if (ctl != null)
			{
				tablaActual = (TablePlanta)Module1.iun(ctl);
			}
			filaActual = tablaActual.dataGridView1.CurrentCell.RowIndex;
		}
		int fila = filaActual;
		*(int*)((byte*)a + 400) = *(int*)((byte*)a + 468);
		*(int*)((byte*)a + 404) = (int)((byte*)a + 480);
		*(int*)((byte*)a + 408) = (int)((byte*)a + 476);
		*(sbyte*)((byte*)a + 341) = 1;
		*(int*)((byte*)a + 336) = fila + 1;
		*(int*)((byte*)a + 332) = *(int*)((byte*)a + 336);
		*(sbyte*)((byte*)a + 340) = 1;
		*(sbyte*)((byte*)a + 342) = 1;
		Module1.InvalidateRect((HWND__*)*(int*)((byte*)a + 216 + 32), null, 0);
	}

	/// <summary>
	/// Popup menu initialisation: Default runs first, then check marks are set on items identified
	/// by command ID.
	/// </summary>
	internal unsafe static void lmy(CCalculoPlanta* a, CMenu* pPopupMenu, uint nIndex, int bSysMenu)
	{
		Mfc.Default((CWnd*)a);
		if (nIndex == 7U)
		{
			int marca;
			// 8 is MF_CHECKED and 0 is MF_UNCHECKED, so in submenu 7 item 9577 is checked exactly
			// when VerNombreLargo is true.
			if (Module1.VerNombreLargo)
			{
				marca = 8;
			}
			else
			{
				marca = 0;
			}
			uint nCheck = (uint)marca;
			Module1.CheckMenuItem((HMENU__*)*(int*)((byte*)pPopupMenu + 4), 9577U, nCheck);
		}
		if (nIndex == 3U)
		{
			int marca;
			// In submenu 3, item 9958 is checked from the byte at +420.
			if (*(byte*)((byte*)a + 420) != 0)
			{
				marca = 8;
			}
			else
			{
				marca = 0;
			}
			Module1.CheckMenuItem((HMENU__*)*(int*)((byte*)pPopupMenu + 4), 9958U, (uint)marca);
		}
	}

	/// <summary>
	/// lnd to lng forward the codes 2, 1, 3 and 5 to lnc; lni to lnl forward 2, 1, 3 and 4 to lnh.
	/// </summary>
	internal unsafe static void lnd(CCalculoPlanta* a)
	{
		Module1.lnc(a, 2);
	}

	internal unsafe static void lne(CCalculoPlanta* a)
	{
		Module1.lnc(a, 1);
	}

	internal unsafe static void lnf(CCalculoPlanta* a)
	{
		Module1.lnc(a, 3);
	}

	internal unsafe static void lng(CCalculoPlanta* a)
	{
		Module1.lnc(a, 5);
	}

	internal unsafe static void lni(CCalculoPlanta* a)
	{
		Module1.lnh(a, 2);
	}

	internal unsafe static void lnj(CCalculoPlanta* a)
	{
		Module1.lnh(a, 1);
	}

	internal unsafe static void lnk(CCalculoPlanta* a)
	{
		Module1.lnh(a, 3);
	}

	internal unsafe static void lnl(CCalculoPlanta* a)
	{
		Module1.lnh(a, 4);
	}

	/// <summary>
	/// Returns 1 whatever the arguments.
	/// </summary>
	internal unsafe static int lno(CCalculoPlanta* a, uint b, int c)
	{
		return 1;
	}

	internal unsafe static void lnp(CCalculoPlanta* a)
	{
	}

	/// <summary>
	/// Same activation handling as lho, applied to the TablePlanta grid hosted at +128.
	/// </summary>
	internal unsafe static void lnt(CCalculoPlanta* a, uint nState, CWnd* pWndOther, int bMinimized)
	{
		CWinFormsControlSite* ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
		TablePlanta tabla = null;
		if (ctl != null)
		{
			tabla = (TablePlanta)Module1.iun(ctl);
		}
		if (tabla.editando >= 0)
		{
			ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
			TablePlanta tablaActual = null;
			if (ctl != null)
			{
				tablaActual = (TablePlanta)Module1.iun(ctl);
			}
			if (tablaActual.dataGridView1.CurrentCell != null)
			{
				ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
				TablePlanta tablaModo = null;
				if (ctl != null)
				{
					tablaModo = (TablePlanta)Module1.iun(ctl);
				}
				int columna = (tablaModo.editando == 0) ? 1 : 0;
				ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
				TablePlanta tablaFila = null;
				if (ctl != null)
				{
					tablaFila = (TablePlanta)Module1.iun(ctl);
				}
				ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
				TablePlanta tablaCeldas = null;
				if (ctl != null)
				{
					tablaCeldas = (TablePlanta)Module1.iun(ctl);
				}
				ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 128 + 80);
				TablePlanta tablaDestino = null;
				if (ctl != null)
				{
					tablaDestino = (TablePlanta)Module1.iun(ctl);
				}
				tablaDestino.dataGridView1.CurrentCell = tablaCeldas.dataGridView1.Rows[tablaFila.dataGridView1.CurrentCell.RowIndex].Cells[columna];
			}
		}
		Mfc.Default((CWnd*)a);
	}

	/// <summary>
	/// Same rule as lhq, applied to the pj member, with lny called in place of lht.
	/// </summary>
	internal unsafe static void lnv(CDataExchange* pDX, int nIDC, pj* control)
	{
		if (*(int*)((byte*)control + 32) == 0 && Mfc.GetControlUnknown((CWnd*)control) == null && Module1.lny(control, 0U, nIDC, *(int*)((byte*)pDX + 4)) == 0)
		{
			Module1.AfxThrowNotSupportedException();
		}
	}

	/// <summary>
	/// Returns the hosted TablePlanta, or null when the site pointer at +80 is zero.
	/// </summary>
	internal unsafe static TablePlanta lnx(pj* a)
	{
		CWinFormsControlSite* ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 80);
		TablePlanta tabla = null;
		if (ctl != null)
		{
			tabla = (TablePlanta)Module1.iun(ctl);
		}
		return tabla;
	}

	internal unsafe static HWND__* lnz(pj* a)
	{
		CWinFormsControlSite* ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 80);
		TablePlanta tabla = null;
		if (ctl != null)
		{
			tabla = (TablePlanta)Module1.iun(ctl);
		}
		return (HWND__*)tabla.Handle.ToPointer();
	}

	internal unsafe static void lof(qh* a)
	{
		Mfc.CWnd_Destruct((CWnd*)a);
	}

	/// <summary>
	/// Binds control 9185 to +124, exchanges the text of 9042 with the string at +216 under a
	/// 10,000-character cap, and binds control 10380 to the qh host at +220 through ltb.
	/// </summary>
	internal unsafe static void loh(CEditorDlg* a, CDataExchange* pDX)
	{
		Module1.DDX_Control(pDX, 9185, (CWnd*)((byte*)a + 124));
		Module1.DDX_Text(pDX, 9042, (ATL.bo*)((byte*)a + 216));
		Module1.DDV_MaxChars(pDX, (ATL.bo*)((byte*)a + 216), 10000);
		Module1.ltb(pDX, 10380, (qh*)((byte*)a + 220));
	}

	internal unsafe static AFX_MSGMAP* loi(CEditorDlg* a)
	{
		return Module1.loj();
	}

	/// <summary>
	/// Same rule as llc: returns 1 when ConservarFocus is non-zero, else 0.
	/// </summary>
	internal unsafe static int lok(CEditorDlg* a, uint paso, int vengo)
	{
		int result;
		if (Module1.ConservarFocus != 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	internal unsafe static void loo(CEditorDlg* a)
	{
	}

	/// <summary>
	/// In submenu 2, item 9967 is checked from the byte at +27856, after Default has run.
	/// </summary>
	internal unsafe static void lox(CEditorDlg* a, CMenu* pPopupMenu, uint nIndex, int bSysMenu)
	{
		Mfc.Default((CWnd*)a);
		if (nIndex == 2U)
		{
			int marca;
			if (*(byte*)((byte*)a + 27856) != 0)
			{
				marca = 8;
			}
			else
			{
				marca = 0;
			}
			Module1.CheckMenuItem((HMENU__*)*(int*)((byte*)pPopupMenu + 4), 9967U, (uint)marca);
		}
	}

	/// <summary>
	/// lpa runs with the byte at +2508 forced to zero, and the saved value is restored afterwards
	/// so later code sees it unchanged; the byte at +27648 is then set to 1.
	/// </summary>
	internal unsafe static void lpd(CEditorDlg* a)
	{
		Module1.lpc(a);
		bool mapaParte = *(byte*)((byte*)a + 2508) != 0;
		*(sbyte*)((byte*)a + 2508) = 0;
		Module1.lpa(a);
		*(bool*)((byte*)a + 2508) = mapaParte;
		*(sbyte*)((byte*)a + 27648) = 1;
	}

	internal unsafe static int lpr(CEditorDlg* a, uint b, int c)
	{
		return 1;
	}

	internal unsafe static int lps(CEditorDlg* a, uint b, int c)
	{
		return 1;
	}

	internal unsafe static void lpx(CEditorConfigurarDobleClickDlg* a)
	{
		Mfc.CDialog_Destruct((CDialog*)a);
	}

	internal unsafe static void lpz(CEditorImportarDibujoDlg* a)
	{
		Mfc.CDialog_Destruct((CDialog*)a);
	}

	/// <summary>
	/// Calls oan on the CPunto embedded 24 bytes into the _PUNTOPROP.
	/// </summary>
	internal unsafe static void lqc(_PUNTOPROP* a)
	{
		Module1.oan((CPunto*)((byte*)a + 24));
	}

	internal unsafe static void lqe(CEditorRenumerarDlg* a)
	{
		Mfc.CDialog_Destruct((CDialog*)a);
	}

	/// <summary>
	/// Moves to the row after the current one in dataGridView3, wrapping to 0, and passes that row
	/// to lqh.
	/// </summary>
	internal unsafe static void lqk(CEditorDlg* a)
	{
		int total = Module1.nzx((CPuntoProp*)((byte*)a + 27652));
		int siguiente;
		if (total != 0)
		{
			CWinFormsControlSite* ctl = (CWinFormsControlSite*)*(int*)((byte*)a + 220 + 80);
			TableEditor1 tablaEditor = null;
			if (ctl != null)
			{
				tablaEditor = (TableEditor1)Module1.iun(ctl);
			}
			// The current cell is read only when nzx reports a non-zero total.
			siguiente = tablaEditor.dataGridView3.CurrentCell.RowIndex + 1;
		}
		else
		{
			siguiente = -1;
		}
		int posicion = siguiente;
		// Out-of-range positions wrap to 0: with 5 items and current row 4, the next row 5 becomes
		// 0, and with 0 items the -1 becomes 0.
		if (posicion < 0 || posicion >= total)
		{
			posicion = 0;
		}
		Module1.lqh(a, posicion);
	}

	internal unsafe static void lqn(CEditorSumarDlg* a)
	{
		Mfc.CDialog_Destruct((CDialog*)a);
	}

	internal unsafe static void lqp(CEditorSumarTextosDlg* a)
	{
		Mfc.CDialog_Destruct((CDialog*)a);
	}

	internal unsafe static void lqs(qi* a)
	{
		Mfc.CWnd_Destruct((CWnd*)a);
	}

	internal unsafe static void lqy(CEditorDibujarBloquesDlg* a)
	{
		Mfc.CDialog_Destruct((CDialog*)a);
	}

	internal unsafe static void lre(CEditorCalcularCotaMDT* a)
	{
		Mfc.CDialog_Destruct((CDialog*)a);
	}

	/// <summary>
	/// Reads the selection of combo 9098 and enables the five listed controls only when that index
	/// is 2, disabling them otherwise.
	/// </summary>
	internal unsafe static void lrl(CEditorDlg* a)
	{
		int[] controles = new int[] { 8703, 8717, 8689, 9186, 9044 };
		// Message 327 is CB_GETCURSEL; its result, -1 when nothing is selected, is kept at +27880.
		HWND__* combo = (HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)a, 9098) + 32);
		*(int*)((byte*)a + 27864 + 16) = Module1.SendMessageW(combo, 327U, 0U, 0);
		foreach (int control in controles)
		{
			int habilitar;
			// Each pass reads the same stored value, so all five controls end in the same state.
			if (*(int*)((byte*)a + 27864 + 16) == 2)
			{
				habilitar = 1;
			}
			else
			{
				habilitar = 0;
			}
			Mfc.EnableWindow(Module1.GetDlgItem((CWnd*)a, control), habilitar);
		}
	}

	internal unsafe static void lrr(CEditorCodigosPosicionBloque* a)
	{
		Mfc.CDialog_Destruct((CDialog*)a);
	}

	internal unsafe static void lru(CEditorDlg* a)
	{
		Module1.lrk(a);
	}

	/// <summary>
	/// Copies the text of edit control 9042 into the string at +27876.
	/// </summary>
	internal unsafe static void lrw(CEditorDlg* a)
	{
		Module1.GetWindowText(Module1.GetDlgItem((CWnd*)a, 9042), (ATL.bo*)((byte*)a + 27864 + 12));
	}

	/// <summary>
	/// Empties the string at +27876 and writes it into edit control 9042, then focuses that
	/// control, selects its whole range and scrolls the caret into view.
	/// </summary>
	internal unsafe static void lrx(CEditorDlg* a)
	{
		Module1.Empty((ATL.bp*)((byte*)a + 27864 + 12));
		Mfc.SetWindowTextW(Module1.GetDlgItem((CWnd*)a, 9042), Module1.GetString((ATL.bp*)((byte*)a + 27864 + 12)));
		Mfc.SetFocus(Module1.GetDlgItem((CWnd*)a, 9042));
		CEdit* pWnd = (CEdit*)Module1.GetDlgItem((CWnd*)a, 9042);
		// 177 is EM_SETSEL; a start of 0 and an end of -1 select all the text.
		Module1.SendMessageW((HWND__*)*(int*)((byte*)pWnd + 32), 177U, 0U, -1);
		// 183 is EM_SCROLLCARET.
		Module1.SendMessageW((HWND__*)*(int*)((byte*)pWnd + 32), 183U, 0U, 0);
	}
}
