/*
 * Implements the handlers and data exchange for a group of MFC dialogs and property pages. Some of
 * these host WinForms grids (TableTransversales, TablePKs, TableCodigos, TableVerVolumen); the
 * rest hold plain edit, check and combo fields. Grid hosting follows one path: DoDataExchange
 * calls a DDX_ManagedControl overload, which creates the managed control inside the dialog the
 * first time, and GetControl and GetControlHandle then read it back from the control site. Row
 * handlers work from the grid's current cell. Activation handlers move the current cell to the
 * other column of its row when the grid's editando field is zero or more. The remaining
 * DoDataExchange methods pair each DDX transfer with a DDV range or length check, and the
 * GetMessageMap and GetBaseClass methods return each class's static MFC message map and base
 * runtime class.
 */
using Microsoft.VisualC.MFC;
using Ixrotra;

static unsafe partial class Module1 {

/// <summary>
/// Inserts one blank row at the current row of the TableTransversales grid and records it through
/// AddRecordset, passing the selected tab index as the third argument. Example: with tab 2 selected
/// and the cursor on row 3, a row is inserted at 3, the old row 3 becomes row 4, AddRecordset(3, 3,
/// 2) runs, and the cursor moves to row 3, column 0.
/// </summary>
internal static void CTransversales_OnInsertRow(ref CTransversales _this)
{
	int i;
	int rc = _this.pTab.GetCurSel();
	// Tab index 5 gets no insert at all; the handler returns before touching the grid or the
	// change flags.
	if (rc==5)
		return;

	TableTransversales table = GetControl(ref _this.pTableEnteros);
	// With no current cell, for example in an empty grid, the row goes in at the top, index 0.
	if (table.dataGridView1.CurrentCell==null)
		i = 0;
	else
		i = table.dataGridView1.CurrentCell.RowIndex;

	// Rows.Insert places the new row at i and shifts the old row i and every row after it down by
	// one, so the grid and the AddRecordset call use the same index.
	table.dataGridView1.Rows.Insert(i, 1);
	// The index is narrowed to short for AddRecordset, and the same value is passed for both of
	// its first two arguments.
	_this.AddRecordset((short)i, (short)i, rc);
	// Putting the current cell on the first column of the inserted row leaves the cursor on the
	// new empty row, not on the row that was pushed down.
	table.dataGridView1.CurrentCell = table.dataGridView1.Rows[i].Cells[0];
	// Both flags are set after every insert that gets this far; the tab 5 early return leaves them
	// untouched.
	_this.cambios = true;
	_this.combiado = true;
}

internal static void CTransversales_OnCtrlC(ref CTransversales _this)
{
	// Forwards character code 3 to the dialog's own OnChar handler with a zero second argument,
	// reusing that handler's processing for this command.
	_this.OnChar(3, 0);
}

internal static void CTransversales_OnCopyPaste(ref CTransversales _this)
{
	// Both copy-paste commands go to one OnCopyPaste method; only the block flag differs, false
	// here and true in the block variant below.
	_this.OnCopyPaste(block:false);
}

internal static void CTransversales_OnCopyPasteBlock(ref CTransversales _this)
{
	_this.OnCopyPaste(block:true);
}

internal static void CTransversales_OnCtrlB(ref CTransversales _this)
{
	// Same pattern as the handler above, with character code 2.
	_this.OnChar(2, 0);
}

internal static void CTransversales_OnInitMenuPopup(ref CTransversales _this, ref CMenu pPopupMenu, uint nIndex, int bSysMenu)
{
	// Default processing runs first, so the popup is prepared before its check mark is changed.
	_this.Default();
	// Only the popup at index 7 has its item updated to mirror VerNombreLargo; other popups stay
	// as default processing left them.
	if (nIndex==7) {
		uint flags;
		// 8 is the Win32 MF_CHECKED flag and 0 is MF_UNCHECKED; because MF_BYCOMMAND is 0, item
		// 9577 is looked up by command ID.
		if (VerNombreLargo)
			flags = 8;
		else
			flags = 0;

		pPopupMenu.CheckMenuItem(9577, flags);
	}
}

internal static void CTransversales_OnLButtonUp(ref CTransversales _this, uint nFlags, CPoint point)
{
	// Only default processing runs; the handler adds no behaviour of its own.
	_this.Default();
}

/// <summary>
/// On activation, each hosted grid whose editando is zero or more has its current cell moved to the
/// other column of the same row: editando 0 selects column 1, and any positive value selects column
/// 0. Changing CurrentCell makes the DataGridView end editing of the cell it leaves.
/// </summary>
internal static void CTransversales_OnActivate(ref CTransversales _this, uint nState, ref CWnd pWndOther, int bMinimized)
{
	TableTransversales transversales = GetControl(ref _this.pTableEnteros);
	if (transversales.editando>=0) {
		// Without a current cell there is no row to move within, so this grid is skipped.
		if (transversales.dataGridView1.CurrentCell!=null) {
			int column;
			if (transversales.editando==0)
				column = 1;
			else
				column = 0;

			transversales.dataGridView1.CurrentCell = transversales.dataGridView1.Rows[transversales.dataGridView1.CurrentCell.RowIndex].Cells[column];
		}
	}

	// The TablePKs grid gets the same treatment, independently of the first grid.
	TablePKs pks = GetControl(ref _this.pTablePKs);
	if (pks.editando>=0) {
		if (pks.dataGridView1.CurrentCell!=null) {
			int column;
			if (pks.editando==0)
				column = 1;
			else
				column = 0;

			pks.dataGridView1.CurrentCell = pks.dataGridView1.Rows[pks.dataGridView1.CurrentCell.RowIndex].Cells[column];
		}
	}

	// Default runs last, after both grids have been adjusted.
	_this.Default();
}

/// <summary>
/// Creates the hosted TableTransversales control the first time data exchange runs. Once the
/// control has a window handle or a control unknown, later UpdateData calls skip creation. A zero
/// result from CreateManagedControl raises an MFC not-supported exception, so DoDataExchange cannot
/// finish with the control missing.
/// </summary>
internal static void DDX_ManagedControl(ref CDataExchange pDX, int nIDC, ref CWinFormsControl<TableTransversales> control)
{
	if (control.m_hWnd==0 && control.GetControlUnknown()==null && CreateManagedControl(ref control, 0, nIDC, pDX.m_pDlgWnd)==0) {
		AfxThrowNotSupportedException();
	}
}

/// <summary>
/// Same first-time creation rule, for the TablePKs grid.
/// </summary>
internal static void DDX_ManagedControl(ref CDataExchange pDX, int nIDC, ref CWinFormsControl<TablePKs> control)
{
	if (control.m_hWnd==0 && control.GetControlUnknown()==null && CreateManagedControl(ref control, 0, nIDC, pDX.m_pDlgWnd)==0) {
		AfxThrowNotSupportedException();
	}
}

/// <summary>
/// Reads the managed control back from the control site that DDX_ManagedControl set up, and returns
/// null while no site exists. The handlers above use the result without a check, so they depend on
/// data exchange having created the control.
/// </summary>
internal static TableTransversales GetControl(ref CWinFormsControl<TableTransversales> control)
{
	TableTransversales table = null;
	if (control.m_pCtrlSite!=null)
		table = (TableTransversales)control.m_pCtrlSite->Control;
	return table;
}

internal static TablePKs GetControl(ref CWinFormsControl<TablePKs> control)
{
	TablePKs table = null;
	if (control.m_pCtrlSite!=null)
		table = (TablePKs)control.m_pCtrlSite->Control;
	return table;
}

/// <summary>
/// Returns the native window handle of the hosted control; reading Control.Handle creates the
/// WinForms handle if it does not exist yet. The control site must already exist: with no site,
/// table stays null and reading Handle throws.
/// </summary>
internal static unsafe HWND__* GetControlHandle(ref CWinFormsControl<TableTransversales> control)
{
	TableTransversales table = null;
	if (control.m_pCtrlSite!=null)
		table = (TableTransversales)control.m_pCtrlSite->Control;
	return (HWND__*)table.Handle.ToPointer();
}

internal static unsafe HWND__* GetControlHandle(ref CWinFormsControl<TablePKs> control)
{
	TablePKs table = null;
	if (control.m_pCtrlSite!=null)
		table = (TablePKs)control.m_pCtrlSite->Control;
	return (HWND__*)table.Handle.ToPointer();
}

internal static void CVerVolumen_DoDataExchange(ref CVerVolumen _this, ref CDataExchange pDX)
{
	// Hooks up the volume grid through the TableVerVolumen overload of DDX_ManagedControl.
	DDX_ManagedControl(ref pDX, 9539, ref _this.plblobs);
}

/// <summary>
/// Returns the static message map that MFC searches when routing messages to this dialog.
/// </summary>
internal static unsafe AFX_MSGMAP* CVerVolumen_GetMessageMap(ref CVerVolumen _this)
{
	return CVerVolumen_GetThisMessageMap();
}

internal static void CVerVolumen_OnBnClickedRestaurar(ref CVerVolumen _this)
{
}

internal static void CVerVolumen_OnCbnSelchangeVernormal(ref CVerVolumen _this)
{
	// A selection change in the combo box refreshes the view with Actualizar(1, 0).
	_this.Actualizar(1, 0);
}

/// <summary>
/// First-time creation for the TableVerVolumen grid, following the same rule as the other
/// overloads.
/// </summary>
internal static void DDX_ManagedControl(ref CDataExchange pDX, int nIDC, ref CWinFormsControl<TableVerVolumen> control)
{
	if (control.m_hWnd==0 && control.GetControlUnknown()==null && CreateManagedControl(ref control, 0, nIDC, pDX.m_pDlgWnd)==0) {
		AfxThrowNotSupportedException();
	}
}

/// <summary>
/// Same handle lookup as the other overloads, for TableVerVolumen.
/// </summary>
internal static unsafe HWND__* GetControlHandle(ref CWinFormsControl<TableVerVolumen> control)
{
	TableVerVolumen table = null;
	if (control.m_pCtrlSite!=null)
		table = (TableVerVolumen)control.m_pCtrlSite->Control;
	return (HWND__*)table.Handle.ToPointer();
}

internal static unsafe AFX_MSGMAP* CGraficoMDT_GetMessageMap(ref CGraficoMDT _this)
{
	return CGraficoMDT_GetThisMessageMap();
}

internal static void CCodigosDlg_DoDataExchange(ref CCodigosDlg _this, ref CDataExchange pDX)
{
	// The combo box is attached with DDX_Control before the managed grid is created.
	CWnd.DDX_Control(pDX, 9139, ref _this.pcbbloques);
	DDX_ManagedControl(ref pDX, 9059, ref _this.pTable1);
}

internal static unsafe AFX_MSGMAP* CCodigosDlg_GetMessageMap(ref CCodigosDlg _this)
{
	return CCodigosDlg_GetThisMessageMap();
}

internal static void CCodigosDlg_OnBnClickedEditarCodigos(ref CCodigosDlg _this)
{
}

internal static void CCodigosDlg_OnBnClickedOk(ref CCodigosDlg _this)
{
	// The dialog closes only when ElegirBloque(3) returns true; on false it stays open.
	if (!_this.ElegirBloque(3)) {
		return;
	}

	// CDialogEx.OnOK runs UpdateData(TRUE) before ending the dialog, so CCodigosDlg_DoDataExchange
	// runs again at close, and a failed exchange keeps the dialog open.
	_this.CDialogEx.OnOK();
}

internal static void CCodigosDlg_OnBnClickedElegir(ref CCodigosDlg _this)
{
	// Unlike the OK path, the result of ElegirBloque(4) is ignored and the dialog stays open
	// either way; focus then returns to the dialog window.
	_this.ElegirBloque(4);
	_this.CWnd.SetFocus();
}

internal static void CCodigosDlg_OnCbnSelchangeBloques(ref CCodigosDlg _this)
{
	_this.OnCbnSelchangeBloques();
}

internal static void CEditorCodigosImprimirDlg_OnBnClickedCancel(ref CEditorCodigosImprimirDlg _this)
{
	// OnCancel ends the dialog without a data exchange, so edited values are not copied back into
	// the fields.
	_this.CDialogEx.OnCancel();
}

/// <summary>
/// Same column switch as the CTransversales activation handler, for the single codes grid; with no
/// current cell, only default processing runs.
/// </summary>
internal static void CCodigosDlg_OnActivate(ref CCodigosDlg _this, uint nState, ref CWnd pWndOther, int bMinimized)
{
	TableCodigos codigos = GetControl(ref _this.pTable1);
	if (codigos.dataGridView1.CurrentCell==null) {
		_this.Default();
		return;
	}

	// The row is read before the move, so the current cell stays on the same row and only the
	// column changes.
	int row = codigos.dataGridView1.CurrentCell.RowIndex;
	if (codigos.editando>=0) {
		int column;
		if (codigos.editando==0)
			column = 1;
		else
			column = 0;

		codigos.dataGridView1.CurrentCell = codigos.dataGridView1.Rows[row].Cells[column];
	}

	_this.Default();
}

internal static void CCodigosDlg_OnAddRow(ref CCodigosDlg _this)
{
	TableCodigos codigos = GetControl(ref _this.pTable1);
	// Rows.Add appends one row at the end and returns its index, which then places the cursor on
	// the new row's first cell.
	int row = codigos.dataGridView1.Rows.Add();
	codigos.dataGridView1.CurrentCell = codigos.dataGridView1.Rows[row].Cells[0];
}

internal static void CCodigosDlg_OnInsertRow(ref CCodigosDlg _this)
{
	TableCodigos codigos = GetControl(ref _this.pTable1);
	int rowIndex;
	// An empty grid inserts at index 0. Otherwise the insert goes at the current row, which relies
	// on CurrentCell being set whenever rows exist.
	if (codigos.dataGridView1.RowCount!=0)
		rowIndex = codigos.dataGridView1.CurrentCell.RowIndex;
	else
		rowIndex = 0;

	// Unlike CTransversales_OnInsertRow, this handler touches no recordset entry and no change
	// flag; only the grid gains a row.
	codigos.dataGridView1.Rows.Insert(rowIndex, 1);
	codigos.dataGridView1.CurrentCell = codigos.dataGridView1.Rows[rowIndex].Cells[0];
}

/// <summary>
/// First-time creation for the TableCodigos grid, with the same not-supported exception on failure.
/// </summary>
internal static void DDX_ManagedControl(ref CDataExchange pDX, int nIDC, ref CWinFormsControl<TableCodigos> control)
{
	if (control.m_hWnd==0 && control.GetControlUnknown()==null && CreateManagedControl(ref control, 0, nIDC, pDX.m_pDlgWnd)==0) {
		AfxThrowNotSupportedException();
	}
}

/// <summary>
/// Returns the hosted TableCodigos, or null when no control site exists.
/// </summary>
internal static TableCodigos GetControl(ref CWinFormsControl<TableCodigos> control)
{
	TableCodigos table = null;
	if (control.m_pCtrlSite!=null)
		table = (TableCodigos)control.m_pCtrlSite->Control;
	return table;
}

/// <summary>
/// Same handle lookup, for TableCodigos; it requires an existing control site.
/// </summary>
internal static unsafe HWND__* GetControlHandle(ref CWinFormsControl<TableCodigos> control)
{
	TableCodigos table = null;
	if (control.m_pCtrlSite!=null)
		table = (TableCodigos)control.m_pCtrlSite->Control;
	return (HWND__*)table.Handle.ToPointer();
}

/// <summary>
/// Reports CPropertyPage as the base runtime class, which MFC's IsKindOf checks walk through.
/// </summary>
internal static unsafe CRuntimeClass* CConfigurarFechaImpresion_GetBaseClass()
{
	return CPropertyPage_GetThisClass();
}

internal static void CConfigurarFechaImpresion_DoDataExchange(ref CConfigurarFechaImpresion _this, ref CDataExchange pDX)
{
	// Attaches the date picker control so the page can use it as a window object.
	CWnd.DDX_Control(pDX, 8654, ref _this.pFechaPicker);
}

internal static unsafe AFX_MSGMAP* CConfigurarFechaImpresion_GetMessageMap(ref CConfigurarFechaImpresion _this)
{
	return CConfigurarFechaImpresion_GetThisMessageMap();
}

internal static void CDibujarConfigurarDlg_DoDataExchange(ref CDibujarConfigurarDlg _this, ref CDataExchange pDX)
{
	CWnd.DDX_Control(pDX, 9196, ref _this.pEditColor);
	CDataExchange.DDX_Text(pDX, 9042, ref _this.mValor);
	// The DDV check follows its DDX_Text directly, so a value outside 0.0001 to 100000 fails on
	// this field; zero and negative numbers are rejected.
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.mValor, unchecked(0.0001), unchecked(100000));
}

internal static unsafe AFX_MSGMAP* CDibujarConfigurarDlg_GetMessageMap(ref CDibujarConfigurarDlg _this)
{
	return CDibujarConfigurarDlg_GetThisMessageMap();
}

/// <summary>
/// Reports CDialogEx as the base runtime class.
/// </summary>
internal static unsafe CRuntimeClass* CEditorBorrarIgualesDlg_GetBaseClass()
{
	return CDialogEx_GetThisClass();
}

/// <summary>
/// No controls are exchanged, so UpdateData moves no values for this dialog.
/// </summary>
internal static void CEditorBorrarIgualesDlg_DoDataExchange(ref CEditorBorrarIgualesDlg _this, ref CDataExchange pDX)
{
}

internal static unsafe AFX_MSGMAP* CEditorBorrarIgualesDlg_GetMessageMap(ref CEditorBorrarIgualesDlg _this)
{
	return CEditorBorrarIgualesDlg_GetThisMessageMap();
}

internal static void CEditorBuscarDlg_DoDataExchange(ref CEditorBuscarDlg _this, ref CDataExchange pDX)
{
	// The search options are two check boxes, a combo-box index and the search text.
	CDataExchange.DDX_Check(pDX, 8382, ref _this.mMatchCase);
	CDataExchange.DDX_Check(pDX, 8383, ref _this.mMatchCell);
	CDataExchange.DDX_CBIndex(pDX, 9098, ref _this.mOrigen);
	CDataExchange.DDX_Text(pDX, 9042, ref _this.mTextoABuscar);
	// The search text is held to at most 49 characters when the dialog saves.
	CDataExchange.DDV_MaxChars(pDX, ref _this.mTextoABuscar, 49);
}

internal static unsafe AFX_MSGMAP* CEditorBuscarDlg_GetMessageMap(ref CEditorBuscarDlg _this)
{
	return CEditorBuscarDlg_GetThisMessageMap();
}

/// <summary>
/// Uses the same control IDs as the search dialog for the shared fields, plus 9043 for the
/// replacement text, which is also capped at 49 characters.
/// </summary>
internal static void CEditorBuscarReemplazar_DoDataExchange(ref CEditorBuscarReemplazar _this, ref CDataExchange pDX)
{
	CDataExchange.DDX_Text(pDX, 9042, ref _this.mTextoABuscar);
	CDataExchange.DDV_MaxChars(pDX, ref _this.mTextoABuscar, 49);
	CDataExchange.DDX_Text(pDX, 9043, ref _this.mTextoAReemplazar);
	CDataExchange.DDV_MaxChars(pDX, ref _this.mTextoAReemplazar, 49);
	CDataExchange.DDX_Check(pDX, 8382, ref _this.mMatchCase);
	CDataExchange.DDX_Check(pDX, 8383, ref _this.mMatchCell);
	CDataExchange.DDX_CBIndex(pDX, 9098, ref _this.mOrigen);
}

internal static unsafe AFX_MSGMAP* CEditorBuscarReemplazar_GetMessageMap(ref CEditorBuscarReemplazar _this)
{
	return CEditorBuscarReemplazar_GetThisMessageMap();
}

internal static void CEditorCalcularCotaMDT_DoDataExchange(ref CEditorCalcularCotaMDT _this, ref CDataExchange pDX)
{
}

internal static unsafe AFX_MSGMAP* CEditorCalcularCotaMDT_GetMessageMap(ref CEditorCalcularCotaMDT _this)
{
	return CEditorCalcularCotaMDT_GetThisMessageMap();
}

internal static void CEditorCodigosImprimirDlg_DoDataExchange(ref CEditorCodigosImprimirDlg _this, ref CDataExchange pDX)
{
	// mNombreColumna is cast to int for the range check, which accepts 1 to 100000; DDV_MinMaxInt
	// takes the value, not a reference.
	CDataExchange.DDX_Text(pDX, 8721, ref _this.mNombreColumna);
	CDataExchange.DDV_MinMaxInt(pDX, unchecked((int)(_this.mNombreColumna)), unchecked(1), unchecked(100000));
}

internal static unsafe AFX_MSGMAP* CEditorCodigosImprimirDlg_GetMessageMap(ref CEditorCodigosImprimirDlg _this)
{
	return CEditorCodigosImprimirDlg_GetThisMessageMap();
}

internal static void CEditorCodigosPosicionBloque_DoDataExchange(ref CEditorCodigosPosicionBloque _this, ref CDataExchange pDX)
{
	CDataExchange.DDX_Text(pDX, 9042, ref _this.mX);
	// Both coordinates must lie between 0.0001 and 1000000, so zero or negative positions fail
	// validation.
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.mX, unchecked(0.0001), unchecked(1000000.0));
	CDataExchange.DDX_Text(pDX, 9043, ref _this.mY);
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.mY, unchecked(0.0001), unchecked(1000000.0));
	CDataExchange.DDX_Text(pDX, 9044, ref _this.mAngulo);
	// The angle accepts 0 to 400 inclusive.
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.mAngulo, unchecked(0), unchecked(400));
}

internal static unsafe AFX_MSGMAP* CEditorCodigosPosicionBloque_GetMessageMap(ref CEditorCodigosPosicionBloque _this)
{
	return CEditorCodigosPosicionBloque_GetThisMessageMap();
}

internal static void CEditorConfigurarCruces_DoDataExchange(ref CEditorConfigurarCruces _this, ref CDataExchange pDX)
{
	// Same value-and-colour pattern as CDibujarConfigurarDlg, with the upper bound raised to
	// 1000000.
	CDataExchange.DDX_Text(pDX, 9042, ref _this.mValor);
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.mValor, unchecked(0.0001), unchecked(1000000.0));
	CWnd.DDX_Control(pDX, 9196, ref _this.pEditColor);
}

internal static unsafe AFX_MSGMAP* CEditorConfigurarCruces_GetMessageMap(ref CEditorConfigurarCruces _this)
{
	return CEditorConfigurarCruces_GetThisMessageMap();
}

internal static unsafe CRuntimeClass* CEditorConfigurarDatosDlg_GetBaseClass()
{
	return CPropertyPage_GetThisClass();
}

/// <summary>
/// Each layer name field is limited to 49 characters and each size field to 0.1 to 100. Every DDV
/// call sits right after the DDX_Text for the same field.
/// </summary>
internal static void CEditorConfigurarDatosDlg_DoDataExchange(ref CEditorConfigurarDatosDlg _this, ref CDataExchange pDX)
{
	CDataExchange.DDX_Text(pDX, 9147, ref _this.capaExploteNombreCapa);
	CDataExchange.DDV_MaxChars(pDX, ref _this.capaExploteNombreCapa, 49);
	CDataExchange.DDX_Text(pDX, 9148, ref _this.capaExploteContourNombreCapa);
	CDataExchange.DDV_MaxChars(pDX, ref _this.capaExploteContourNombreCapa, 49);
	CDataExchange.DDX_Text(pDX, 9053, ref _this.capaCurvasNombreCapa);
	CDataExchange.DDV_MaxChars(pDX, ref _this.capaCurvasNombreCapa, 49);
	CDataExchange.DDX_Text(pDX, 9056, ref _this.capaPuntosNombreCapa);
	CDataExchange.DDV_MaxChars(pDX, ref _this.capaPuntosNombreCapa, 49);
	CDataExchange.DDX_Text(pDX, 9149, ref _this.capaTextosNombreCapa);
	CDataExchange.DDV_MaxChars(pDX, ref _this.capaTextosNombreCapa, 49);
	CDataExchange.DDX_Text(pDX, 9150, ref _this.capaCruceAristasNombreCapa);
	CDataExchange.DDV_MaxChars(pDX, ref _this.capaCruceAristasNombreCapa, 49);
	CDataExchange.DDX_Text(pDX, 9151, ref _this.sExploteMalla);
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.sExploteMalla, unchecked(0.1), unchecked(100.0));
	CDataExchange.DDX_Text(pDX, 9152, ref _this.sExploteAristas);
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.sExploteAristas, unchecked(0.1), unchecked(100.0));
	CDataExchange.DDX_Text(pDX, 9153, ref _this.sExploteSeg);
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.sExploteSeg, unchecked(0.1), unchecked(100.0));
	CDataExchange.DDX_Text(pDX, 9063, ref _this.sCurvas);
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.sCurvas, unchecked(0.1), unchecked(100.0));
	CDataExchange.DDX_Text(pDX, 9064, ref _this.sPuntos);
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.sPuntos, unchecked(0.1), unchecked(100.0));
	CDataExchange.DDX_Text(pDX, 9065, ref _this.sTextos);
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.sTextos, unchecked(0.1), unchecked(100.0));
	CDataExchange.DDX_Text(pDX, 9154, ref _this.textosColumnas);
	// The column count must fall between 4 and 80 after the cast to int.
	CDataExchange.DDV_MinMaxInt(pDX, unchecked((int)(_this.textosColumnas)), unchecked(4), unchecked(80));
}

internal static unsafe AFX_MSGMAP* CEditorConfigurarDatosDlg_GetMessageMap(ref CEditorConfigurarDatosDlg _this)
{
	return CEditorConfigurarDatosDlg_GetThisMessageMap();
}

internal static void CEditorConfigurarDobleClickDlg_DoDataExchange(ref CEditorConfigurarDobleClickDlg _this, ref CDataExchange pDX)
{
	// The maximum double-click distance accepts 0.001 to 1000000.
	CDataExchange.DDX_Text(pDX, 9029, ref _this.mDistanciaMaximaDobleClick);
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.mDistanciaMaximaDobleClick, unchecked(0.001), unchecked(1000000.0));
}

internal static unsafe AFX_MSGMAP* CEditorConfigurarDobleClickDlg_GetMessageMap(ref CEditorConfigurarDobleClickDlg _this)
{
	return CEditorConfigurarDobleClickDlg_GetThisMessageMap();
}

internal static void CEditorConfigurarExplodeDlg_DoDataExchange(ref CEditorConfigurarExplodeDlg _this, ref CDataExchange pDX)
{
	// Four colour controls are attached by ID; no values are validated on this page.
	CWnd.DDX_Control(pDX, 9196, ref _this.pEditColorCapaExplode);
	CWnd.DDX_Control(pDX, 9197, ref _this.pEditColorContour);
	CWnd.DDX_Control(pDX, 9198, ref _this.pEditColorSegmentacion);
	CWnd.DDX_Control(pDX, 9199, ref _this.pEditColorAristas);
}

internal static unsafe AFX_MSGMAP* CEditorConfigurarExplodeDlg_GetMessageMap(ref CEditorConfigurarExplodeDlg _this)
{
	return CEditorConfigurarExplodeDlg_GetThisMessageMap();
}

/// <summary>
/// Reports CPropertySheet as the base runtime class of this configuration sheet.
/// </summary>
internal static unsafe CRuntimeClass* CEditorConfigurarImprimir_GetBaseClass()
{
	return CPropertySheet_GetThisClass();
}

internal static unsafe AFX_MSGMAP* CEditorConfigurarImprimir_GetMessageMap(ref CEditorConfigurarImprimir _this)
{
	return CEditorConfigurarImprimir_GetThisMessageMap();
}

internal static unsafe CRuntimeClass* CEditorConfigurarPaginaDlg_GetBaseClass()
{
	return CPropertyPage_GetThisClass();
}

/// <summary>
/// Reuses some control IDs from CEditorConfigurarDatosDlg but binds them to different fields, since
/// IDs are resolved per dialog template; here 9148 is the column count and 9147 the contour layer
/// name.
/// </summary>
internal static void CEditorConfigurarPaginaDlg_DoDataExchange(ref CEditorConfigurarPaginaDlg _this, ref CDataExchange pDX)
{
	// The column range of 4 to 80 and the size range of 0.1 to 100 match the limits in
	// CEditorConfigurarDatosDlg.
	CDataExchange.DDX_Text(pDX, 9148, ref _this.textosColumnas);
	CDataExchange.DDV_MinMaxInt(pDX, unchecked((int)(_this.textosColumnas)), unchecked(4), unchecked(80));
	CDataExchange.DDX_Text(pDX, 9065, ref _this.sTextos);
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.sTextos, unchecked(0.1), unchecked(100.0));
	CDataExchange.DDX_Text(pDX, 9064, ref _this.sPuntos);
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.sPuntos, unchecked(0.1), unchecked(100.0));
	CDataExchange.DDX_Text(pDX, 9063, ref _this.sCurvas);
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.sCurvas, unchecked(0.1), unchecked(100.0));
	CDataExchange.DDX_Text(pDX, 9153, ref _this.sExploteSeg);
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.sExploteSeg, unchecked(0.1), unchecked(100.0));
	CDataExchange.DDX_Text(pDX, 9154, ref _this.primeraPagina);
	// primeraPagina is passed without a cast; valid pages run from 1 to 10000.
	CDataExchange.DDV_MinMaxInt(pDX, _this.primeraPagina, 1, 10000);
	CDataExchange.DDX_Text(pDX, 9147, ref _this.capaContourNombreCapa);
	// Layer names on this page allow up to 254 characters, against 49 in CEditorConfigurarDatosDlg
	// and CEditorConfigurarReplantear2.
	CDataExchange.DDV_MaxChars(pDX, ref _this.capaContourNombreCapa, 254);
	CDataExchange.DDX_Text(pDX, 9053, ref _this.capaCurvasNombreCapa);
	CDataExchange.DDV_MaxChars(pDX, ref _this.capaCurvasNombreCapa, 254);
	CDataExchange.DDX_Text(pDX, 9056, ref _this.capaPuntosNombreCapa);
	CDataExchange.DDV_MaxChars(pDX, ref _this.capaPuntosNombreCapa, 254);
	CDataExchange.DDX_Text(pDX, 9149, ref _this.capaTextosNombreCapa);
	CDataExchange.DDV_MaxChars(pDX, ref _this.capaTextosNombreCapa, 254);
	CDataExchange.DDX_Text(pDX, 9150, ref _this.capaCruceAristasNombreCapa);
	CDataExchange.DDV_MaxChars(pDX, ref _this.capaCruceAristasNombreCapa, 254);
	CDataExchange.DDX_Text(pDX, 9151, ref _this.capaMallaNombreCapa);
	CDataExchange.DDV_MaxChars(pDX, ref _this.capaMallaNombreCapa, 254);
	CDataExchange.DDX_Text(pDX, 9152, ref _this.capaAristasNombreCapa);
	CDataExchange.DDV_MaxChars(pDX, ref _this.capaAristasNombreCapa, 254);
}

internal static unsafe AFX_MSGMAP* CEditorConfigurarPaginaDlg_GetMessageMap(ref CEditorConfigurarPaginaDlg _this)
{
	return CEditorConfigurarPaginaDlg_GetThisMessageMap();
}

internal static unsafe CRuntimeClass* CEditorConfigurarReplantear_GetBaseClass()
{
	return CPropertySheet_GetThisClass();
}

internal static unsafe AFX_MSGMAP* CEditorConfigurarReplantear_GetMessageMap(ref CEditorConfigurarReplantear _this)
{
	return CEditorConfigurarReplantear_GetThisMessageMap();
}

internal static unsafe CRuntimeClass* CEditorConfigurarReplantear2_GetBaseClass()
{
	return CPropertyPage_GetThisClass();
}

/// <summary>
/// Repeats the CEditorConfigurarDatosDlg exchange field for field, with the same IDs and limits,
/// and adds one setting at 9156.
/// </summary>
internal static void CEditorConfigurarReplantear2_DoDataExchange(ref CEditorConfigurarReplantear2 _this, ref CDataExchange pDX)
{
	CDataExchange.DDX_Text(pDX, 9147, ref _this.capaExploteNombreCapa);
	CDataExchange.DDV_MaxChars(pDX, ref _this.capaExploteNombreCapa, 49);
	CDataExchange.DDX_Text(pDX, 9148, ref _this.capaExploteContourNombreCapa);
	CDataExchange.DDV_MaxChars(pDX, ref _this.capaExploteContourNombreCapa, 49);
	CDataExchange.DDX_Text(pDX, 9053, ref _this.capaCurvasNombreCapa);
	CDataExchange.DDV_MaxChars(pDX, ref _this.capaCurvasNombreCapa, 49);
	CDataExchange.DDX_Text(pDX, 9056, ref _this.capaPuntosNombreCapa);
	CDataExchange.DDV_MaxChars(pDX, ref _this.capaPuntosNombreCapa, 49);
	CDataExchange.DDX_Text(pDX, 9149, ref _this.capaTextosNombreCapa);
	CDataExchange.DDV_MaxChars(pDX, ref _this.capaTextosNombreCapa, 49);
	CDataExchange.DDX_Text(pDX, 9150, ref _this.capaCruceAristasNombreCapa);
	CDataExchange.DDV_MaxChars(pDX, ref _this.capaCruceAristasNombreCapa, 49);
	CDataExchange.DDX_Text(pDX, 9151, ref _this.sExploteMalla);
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.sExploteMalla, unchecked(0.1), unchecked(100.0));
	CDataExchange.DDX_Text(pDX, 9152, ref _this.sExploteAristas);
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.sExploteAristas, unchecked(0.1), unchecked(100.0));
	CDataExchange.DDX_Text(pDX, 9153, ref _this.sExploteSeg);
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.sExploteSeg, unchecked(0.1), unchecked(100.0));
	CDataExchange.DDX_Text(pDX, 9063, ref _this.sCurvas);
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.sCurvas, unchecked(0.1), unchecked(100.0));
	CDataExchange.DDX_Text(pDX, 9064, ref _this.sPuntos);
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.sPuntos, unchecked(0.1), unchecked(100.0));
	CDataExchange.DDX_Text(pDX, 9065, ref _this.sTextos);
	CDataExchange.DDV_MinMaxDouble(pDX, ref _this.sTextos, unchecked(0.1), unchecked(100.0));
	CDataExchange.DDX_Text(pDX, 9154, ref _this.textosColumnas);
	CDataExchange.DDV_MinMaxInt(pDX, unchecked((int)(_this.textosColumnas)), unchecked(4), unchecked(80));
	CDataExchange.DDX_Text(pDX, 9156, ref _this.replantearDecimales);
	// replantearDecimales must be between 1 and 49.
	CDataExchange.DDV_MinMaxInt(pDX, unchecked((int)(_this.replantearDecimales)), unchecked(1), unchecked(49));
}

internal static unsafe AFX_MSGMAP* CEditorConfigurarReplantear2_GetMessageMap(ref CEditorConfigurarReplantear2 _this)
{
	return CEditorConfigurarReplantear2_GetThisMessageMap();
}

/// <summary>
/// Reports CPropertyPage as the base runtime class for PropertyPage.
/// </summary>
internal static unsafe CRuntimeClass* PropertyPage_GetBaseClass()
{
	return CPropertyPage_GetThisClass();
}
}
