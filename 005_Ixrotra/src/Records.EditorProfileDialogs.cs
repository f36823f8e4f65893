// Native records of 005_Ixrotra's dialog files Module1.LongitudinalDrawDialogs.cs, Module1.PlanCalculationDialog.cs, Module1.LongitudinalDialog.cs, Module1.EditorConfigDialogs.cs, Module1.PointEditorDialogs.cs and Ixrotra/Module1.cs (x86 layouts, read
// by offset): the types their code names. Sizes from the furthest offset the code reads; fields only where the code
// reads them by name, at the offsets the pointer code uses.
using System.Runtime.InteropServices;
using Microsoft.VisualC.MFC;
using Ixrotra;

/// <summary>
/// Describes the memory layout of native MFC dialog and list records so that unsafe code can reach
/// them through pointers at fixed x86 offsets. Records whose members are never read by name are
/// empty sequential structs that only reserve their byte size, which keeps pointer arithmetic and
/// embedding correct. The other records use explicit layout and name just the fields that are read,
/// leaving the gaps between them unnamed. Window handles and list heads are stored as 32-bit ints
/// and turned into pointers by properties, which works only while pointers are four bytes wide. The
/// few methods pin the record with fixed and pass its own address to Mfc helpers or Module1
/// routines, so each call works on the record in place.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 980)] internal struct CAcotarManualmente { }
[StructLayout(LayoutKind.Sequential, Size = 148)] internal struct CCalcularPKCota { }
[StructLayout(LayoutKind.Sequential, Size = 484)] internal struct CCalculoPlanta { }
/// <summary>
/// The body is empty, so any code reaching the pages uses raw offsets from a pointer to this
/// record. The Size has to stay at least the furthest offset read plus the width of that read.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1392)] internal struct CConfigurarDibujarLongitudinales { } // pages 176-1168 (Module1.PropertySheetConstructors.cs)
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CConfigurarEdicionDinamica { }
[StructLayout(LayoutKind.Sequential, Size = 180)] internal struct CConfigurarGrafico { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CDefectoLongitudinal { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CEditorBorrarIgualesDlg { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CEditorCalcularCotaMDT { }
[StructLayout(LayoutKind.Sequential, Size = 160)] internal struct CEditorConfReplantear1 { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CEditorConfigurarImprimir { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CEditorConfigurarReplantear { }
[StructLayout(LayoutKind.Sequential, Size = 220)] internal struct CEditorConfigurarReplantear3 { }
[StructLayout(LayoutKind.Sequential, Size = 220)] internal struct CEditorConfigurarReplantear4 { }
[StructLayout(LayoutKind.Sequential, Size = 200)] internal struct CEditorConfigurarXYZ { }
[StructLayout(LayoutKind.Sequential, Size = 292)] internal struct CEditorDatos { }
[StructLayout(LayoutKind.Sequential, Size = 124)] internal struct CEditorDibujarBloquesDlg { }
[StructLayout(LayoutKind.Sequential, Size = 200)] internal struct CEditorDibujarPPuntos { }
[StructLayout(LayoutKind.Sequential, Size = 304)] internal struct CEditorDibujarPuntosDlg { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CEditorFicherosCasio { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CEditorImportarDibujoDlg { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CEditorImportarExportarASCII { }
[StructLayout(LayoutKind.Sequential, Size = 1424)] internal struct CEditorImportarExportarDlg { }
[StructLayout(LayoutKind.Sequential, Size = 368)] internal struct CEditorImprimirCoordenadas { }
[StructLayout(LayoutKind.Sequential, Size = 124)] internal struct CEditorRenumerarDlg { }
[StructLayout(LayoutKind.Sequential, Size = 368)] internal struct CEditorReplantear { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CEditorSumarDlg { }
[StructLayout(LayoutKind.Sequential, Size = 124)] internal struct CEditorSumarTextosDlg { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CEnviarRecibirDlg { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CGeograficasUTMDlg { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CGraficoLongitudinal { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CGraficoMDT { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CImportarLongitudinalDibujado { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CIntercambiarColumnasDlg { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CInterseccionEje { }
[StructLayout(LayoutKind.Sequential, Size = 872)] internal struct CLonAddPKs { }
[StructLayout(LayoutKind.Sequential, Size = 284)] internal struct CLonCopiarPKs { }
[StructLayout(LayoutKind.Sequential, Size = 156)] internal struct CLonDibujarDiagramas { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CLonDibujarGeneral { }
[StructLayout(LayoutKind.Sequential, Size = 340)] internal struct CLonDibujarGuitarra { }
[StructLayout(LayoutKind.Sequential, Size = 172)] internal struct CLonDibujarPKsCotas { }
/// <summary>
/// Size 176 is 168 + 8, the end of the last double read.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 176)] internal struct CLonDibujarParabolas { } // doubles 160, 168 (lfk)
[StructLayout(LayoutKind.Sequential, Size = 224)] internal struct CLonDibujarTextos { }
[StructLayout(LayoutKind.Sequential, Size = 284)] internal struct CLonEscalaVertical { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CLonImportarEjeTransversal { }
[StructLayout(LayoutKind.Sequential, Size = 200)] internal struct CLonImprimir { }
[StructLayout(LayoutKind.Sequential, Size = 136)] internal struct CLonSumarZeta { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CMD5Checksum { }
[StructLayout(LayoutKind.Sequential, Size = 136)] internal struct CMarcadoEspecialDlg { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CNotificadorEntidadLon { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CNotificadorPolilineaLon { }
[StructLayout(LayoutKind.Sequential, Size = 128)] internal struct CPKInicialDlg { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CPolilineaDinamica { }
[StructLayout(LayoutKind.Sequential, Size = 316)] internal struct CProtocoloDlg { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CSustituirCodigosDlg { }
[StructLayout(LayoutKind.Sequential, Size = 528)] internal struct CTodosPropiedades { }
[StructLayout(LayoutKind.Sequential, Size = 220)] internal struct CVolumenConfigurarTransporte5 { }
[StructLayout(LayoutKind.Sequential, Size = 396)] internal struct CVolumenEstadisticasDlg { }

// The point editor (CEditorDlg): the edit 9185 124, the text 216, the grid TableEditor1 220, the column layout 304..336,
// scroll flag 27648, the point list 27652, the editor's clipboard list 27660, modified flag 27668, combo 9098's choice 27880.
[StructLayout(LayoutKind.Explicit, Size = 27884)]
internal unsafe struct CEditorDlg
{
    /// <summary>
    /// The handle is kept as a 32-bit int at the CWnd handle offset, and m_hWnd below casts it back
    /// to a pointer.
    /// </summary>
    [FieldOffset(32)] public int hWnd;
    /// <summary>
    /// The hosted grid spans 84 bytes, from 220 to 304, where the column layout fields begin.
    /// </summary>
    [FieldOffset(220)] public qh editor;
    [FieldOffset(304)] public int m_espesorTextoX;
    [FieldOffset(308)] public int m_alturaTexto;
    /// <summary>
    /// Six ints starting at 312 end at 312 + 6 * 4 = 336, which closes the column layout range.
    /// </summary>
    [FieldOffset(312)] public fixed int m_longitudCOlumnas[6];
    [FieldOffset(27648)] public byte hagoScrollEnX;
    /// <summary>
    /// The two list heads sit 8 bytes apart, at 27652 and 27660, and the modified flag follows at
    /// 27668. A CPuntoProp larger than 8 bytes would therefore overlap the next field.
    /// </summary>
    [FieldOffset(27652)] public CPuntoProp PuntosProp;
    [FieldOffset(27660)] public CPuntoProp Portapapeles;
    /// <summary>
    /// The last named field is the bool; Size 27884 is the int read at 27880 plus its 4 bytes.
    /// </summary>
    [FieldOffset(27668)] public bool modificado;
    /// <summary>
    /// Turns the stored int back into a window pointer, a lossless conversion only with 4-byte
    /// pointers.
    /// </summary>
    public HWND__* m_hWnd => (HWND__*)hWnd;
    /// <summary>
    /// Pins this record and passes its own address as a CWnd*, which relies on the record starting
    /// with the CWnd part whose handle is at 32. The pinned pointer is valid only for the duration
    /// of the call.
    /// </summary>
    public CWnd* GetDlgItem(int nID) { fixed (CEditorDlg* p = &this) return Mfc.GetDlgItem((CWnd*)p, nID); }
}

// One profile list of CLongitudinal (8 bytes at 48 + 8n): the count, then the head.
[StructLayout(LayoutKind.Explicit, Size = 8)]
public unsafe struct _REGISTROPERFIL
{
    /// <summary>
    /// Holds the number of entries in one profile list. For example, list n = 1 of CLongitudinal
    /// starts at 48 + 8 = 56, with this count at 56 and the head at 60.
    /// </summary>
    [FieldOffset(0)] public int cantidad;
    [FieldOffset(4)] public int head;
    /// <summary>
    /// Reads and writes the head as a pointer; storing the address in the int round-trips only
    /// because x86 pointers are 4 bytes.
    /// </summary>
    public _PERFILES* primero { get => (_PERFILES*)head; set => head = (int)value; }
}

// The profile editor (CLongitudinalDlg): buttons 116..536, edit 620, drawing 704, row 816, flag 889, grid 1004,
// tab 1088, CLongitudinal 1360, history 1716..2124, profile index 2848, display mode 3032, modified 18904, option 18924,
// clipboard list 18964.
[StructLayout(LayoutKind.Explicit, Size = 18972)]
internal unsafe struct CLongitudinalDlg
{
    [FieldOffset(32)] public int hWnd;
    /// <summary>
    /// Each CButton takes 84 bytes, so the six buttons run 116, 200, 284, 368, 452, 536, and the
    /// last one ends at 620, where the edit control starts.
    /// </summary>
    [FieldOffset(116)] public CButton boton0;
    [FieldOffset(200)] public CButton boton1;
    [FieldOffset(284)] public CButton boton2;
    [FieldOffset(368)] public CButton boton3;
    [FieldOffset(452)] public CButton boton4;
    [FieldOffset(536)] public CButton boton5;
    [FieldOffset(620)] public CEdit editor;
    [FieldOffset(704)] public CWnd oC;
    [FieldOffset(816)] public int indexM;
    /// <summary>
    /// The profile grid runs from 1004 to 1088, where the tab control begins.
    /// </summary>
    [FieldOffset(1004)] public ry bEditor;
    [FieldOffset(1088)] public CTabCtrl progreso;
    /// <summary>
    /// CLongitudinal is embedded by value, so it must fit in 2128 - 1360 = 768 bytes or it would
    /// overwrite the flags that follow.
    /// </summary>
    [FieldOffset(1360)] public CLongitudinal pLongitudinal;
    /// <summary>
    /// Four one-byte flags are packed at 2128 to 2131, ahead of the 2-byte field at 2132.
    /// </summary>
    [FieldOffset(2128)] public byte agregandoFila;
    [FieldOffset(2129)] public byte cargarPerfilAEditor;
    [FieldOffset(2130)] public byte Actualizar;
    [FieldOffset(2131)] public byte cambioPerfilActual;
    [FieldOffset(2132)] public short letraPerfilSelec;
    /// <summary>
    /// Thirty bytes, covering offsets 2136 to 2165.
    /// </summary>
    [FieldOffset(2136)] public fixed byte mostrar[30];
    [FieldOffset(2848)] public int clickBoton5;
    [FieldOffset(3032)] public int casoPerfilSelec;
    /// <summary>
    /// Size 18972 is the clipboard list at 18964 plus its 8 bytes.
    /// </summary>
    [FieldOffset(18924)] public byte hagoScrollEnX;
    public CWnd* GetDlgItem(int nID) { fixed (CLongitudinalDlg* p = &this) return Mfc.GetDlgItem((CWnd*)p, nID); }
}

// The main window (CIniDlg): the hosted editor list 116, buttons 200 / 284, tab 368, tree 452, settings 536..541,
// the child process 544.
[StructLayout(LayoutKind.Explicit, Size = 560)]
internal unsafe struct CIniDlg
{
    [FieldOffset(32)] public int hWnd;
    [FieldOffset(116)] public CListBox editor;
    [FieldOffset(200)] public CButton boton2;
    [FieldOffset(284)] public CButton boton1;
    [FieldOffset(368)] public CTabCtrl progreso;
    [FieldOffset(452)] public CTreeCtrl cHlH;
    /// <summary>
    /// Four one-byte settings occupy 536 to 539. The process record starts at 544, and 544 + 16 =
    /// 560 gives the Size.
    /// </summary>
    [FieldOffset(536)] public byte guardarAutomaticamente;
    [FieldOffset(537)] public byte verControlDeCalidad;
    [FieldOffset(538)] public byte verBloqueeDeSeguridad;
    [FieldOffset(539)] public byte entrando;
    [FieldOffset(544)] public _PROCESS_INFORMATION pI;
}

// PROCESS_INFORMATION (x86): hProcess 0, hThread 4, dwProcessId 8, dwThreadId 12.
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct _PROCESS_INFORMATION
{
    /// <summary>
    /// Only the process handle is named; the thread handle and IDs at 4, 8 and 12 are left unnamed.
    /// </summary>
    [FieldOffset(0)] public int hProcess;
}

// The start-up records of the three commands: their settings records at 0 / 4.
[StructLayout(LayoutKind.Explicit, Size = 8)] internal unsafe struct _EXETRANSVERSALES { [FieldOffset(4)] public int Defect1; }
/// <summary>
/// Unlike the other two start-up records, this one reads its settings record from offset 0, not 4.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8)] internal unsafe struct _EXEPLANTA { [FieldOffset(0)] public int Defect0; }
[StructLayout(LayoutKind.Explicit, Size = 8)] internal unsafe struct _EXEEDITOR { [FieldOffset(4)] public int Defect1; }

namespace Microsoft.VisualC.MFC
{
    // CWinFormsControl<T> of the grids these files host (a CWnd: m_hWnd 32, site 80): ol TableDibujarGuitarra,
    // ou TableTextosGuitarra, pj TablePlanta, qh TableEditor1, qi (the editor's second control), ry TableLongitudinal,
    // rg (CIniDlg's control).
    [StructLayout(LayoutKind.Explicit, Size = 84)] internal unsafe struct ol { [FieldOffset(32)] public int hWnd; [FieldOffset(80)] public int pCtrlSite; public HWND__* m_hWnd => (HWND__*)hWnd; public CWinFormsControlSite* pControlSite => (CWinFormsControlSite*)pCtrlSite; }
    [StructLayout(LayoutKind.Explicit, Size = 84)] internal unsafe struct ou { [FieldOffset(32)] public int hWnd; [FieldOffset(80)] public int pCtrlSite; public HWND__* m_hWnd => (HWND__*)hWnd; public CWinFormsControlSite* pControlSite => (CWinFormsControlSite*)pCtrlSite; }
    [StructLayout(LayoutKind.Explicit, Size = 84)] internal unsafe struct pj { [FieldOffset(32)] public int hWnd; [FieldOffset(80)] public int pCtrlSite; public HWND__* m_hWnd => (HWND__*)hWnd; public CWinFormsControlSite* pControlSite => (CWinFormsControlSite*)pCtrlSite; }
    /// <summary>
    /// All seven grid records share one shape: a handle int at 32 and a site int at 80, ending at
    /// 84. This one is the grid CEditorDlg embeds at 220; ry is the one CLongitudinalDlg embeds at
    /// 1004.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 84)] internal unsafe struct qh { [FieldOffset(32)] public int hWnd; [FieldOffset(80)] public int pCtrlSite; public HWND__* m_hWnd => (HWND__*)hWnd; public CWinFormsControlSite* pControlSite => (CWinFormsControlSite*)pCtrlSite; }
    [StructLayout(LayoutKind.Explicit, Size = 84)] internal unsafe struct qi { [FieldOffset(32)] public int hWnd; [FieldOffset(80)] public int pCtrlSite; public HWND__* m_hWnd => (HWND__*)hWnd; public CWinFormsControlSite* pControlSite => (CWinFormsControlSite*)pCtrlSite; }
    [StructLayout(LayoutKind.Explicit, Size = 84)] internal unsafe struct ry { [FieldOffset(32)] public int hWnd; [FieldOffset(80)] public int pCtrlSite; public HWND__* m_hWnd => (HWND__*)hWnd; public CWinFormsControlSite* pControlSite => (CWinFormsControlSite*)pCtrlSite; }
    [StructLayout(LayoutKind.Explicit, Size = 84)] internal unsafe struct rg { [FieldOffset(32)] public int hWnd; [FieldOffset(80)] public int pCtrlSite; public HWND__* m_hWnd => (HWND__*)hWnd; public CWinFormsControlSite* pControlSite => (CWinFormsControlSite*)pCtrlSite; }
}

namespace Microsoft.VisualC.MFC
{
    // CWinFormsControl<T>: a CWnd (m_hWnd 32, the control site 80) hosting a T (TableTransversales, TablePKs).
    [StructLayout(LayoutKind.Sequential, Size = 84)]
    internal unsafe struct CWinFormsControl<T> where T : System.Windows.Forms.Control
    {
        /// <summary>
        /// The 32 padding bytes put m_hWnd at 32. Then 36 + 44 = 80 places pCtrlSite at 80, and 84
        /// is the Size.
        /// </summary>
        fixed byte head[32];
        public int m_hWnd;
        fixed byte middle[44];
        public int pCtrlSite;
        public CWinFormsControlSite* m_pCtrlSite => (CWinFormsControlSite*)pCtrlSite;
        /// <summary>
        /// Returns the site pointer itself, not an interface obtained from it.
        /// </summary>
        public void* GetControlUnknown() => (void*)pCtrlSite;
    }
}

// The cross-section editor (CTransversales): drawing 144, tab 360, the grids of the tab's points 444 and of the
// chainages 528, changed flags 616 / 804.
[StructLayout(LayoutKind.Explicit, Size = 808)]
internal unsafe struct CTransversales
{
    [FieldOffset(32)] public int hWnd;
    /// <summary>
    /// The tab control spans 360 to 444, where the first grid begins. Since T only constrains the
    /// type, both CWinFormsControl fields are 84 bytes, ending at 528 and 612.
    /// </summary>
    [FieldOffset(360)] public CTabCtrl pTab;
    [FieldOffset(444)] public CWinFormsControl<TableTransversales> pTableEnteros;
    [FieldOffset(528)] public CWinFormsControl<TablePKs> pTablePKs;
    [FieldOffset(616)] public bool cambios;
    /// <summary>
    /// The flag at 804 plus its byte, rounded up to 808, gives the Size.
    /// </summary>
    [FieldOffset(804)] public bool combiado;
    /// <summary>Fills grid rows desde..hasta of tab pestana (mex).</summary>
    public void AddRecordset(short desde, short hasta, int pestana) { fixed (CTransversales* p = &this) Module1.mex(p, desde, hasta, pestana); }
    /// <summary>
    /// Forwards the key code and flags unchanged, passing this record's pinned address.
    /// </summary>
    public void OnChar(uint nChar, uint nFlags) { fixed (CTransversales* p = &this) Module1.TransversalesOnChar(p, nChar, nFlags); }
    public void OnCopyPaste(bool block) { fixed (CTransversales* p = &this) Module1.TransversalesOnCopyPaste(p, block); }
    /// <summary>
    /// Runs the default window handling by passing this record as a CWnd*.
    /// </summary>
    public int Default() { fixed (CTransversales* p = &this) return Mfc.Default((CWnd*)p); }
}

/// <summary>
/// A single double at 120 ends at 128, the Size.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 128)]
internal unsafe struct CEditorConfigurarDobleClickDlg { [FieldOffset(120)] public double mDistanciaMaximaDobleClick; }

/// <summary>
/// Three doubles at 120, 128 and 136 end at 144.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 144)]
internal unsafe struct CEditorCodigosPosicionBloque { [FieldOffset(120)] public double mX; [FieldOffset(128)] public double mY; [FieldOffset(136)] public double mAngulo; }

namespace ATL
{
    /// <summary>CSimpleStringT&lt;wchar_t&gt;, the base of CString: one 4-byte pointer; the stand-ins take it as CString.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct bp { }
}

// A field of the import / export layout (CEditorImportarExportarDlg's list at 1416): next at 160.
[StructLayout(LayoutKind.Sequential, Size = 164)] internal struct _CAMPO { }

// A series of the volume statistics chart (CVolumenEstadisticasDlg's list at 392): next at 8.
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _SERIES { }

// CDialogEx, the base of the code-list dialogs: a CDialog whose OnOK / OnCancel the handlers call.
[StructLayout(LayoutKind.Explicit, Size = 116)]
internal unsafe struct CDialogEx
{
    [FieldOffset(32)] public int hWnd;
    /// <summary>
    /// Both handlers cast the record to CDialog*, so they depend on CDialogEx starting with its
    /// CDialog part.
    /// </summary>
    public void OnOK() { fixed (CDialogEx* p = &this) Mfc.VirtualOnOK((CDialog*)p); }
    public void OnCancel() { fixed (CDialogEx* p = &this) Mfc.VirtualOnCancel((CDialog*)p); }
}

// The dialogs of Module1.EditorConfigDialogs that the code reads by named members (offsets after the base: CDialog 116, page 136).
[StructLayout(LayoutKind.Explicit, Size = 204)]
internal unsafe struct CVerVolumen
{
    /// <summary>
    /// The hosted grid ends at 200; the last 4 bytes up to 204 are left unnamed.
    /// </summary>
    [FieldOffset(116)] public CWinFormsControl<TableVerVolumen> plblobs;
    /// <summary>Shows the volumes again in the way combo 9540 picks (Actualizar(modo, 0)).</summary>
    public void Actualizar(int modo, int fila) { fixed (CVerVolumen* p = &this) Module1.VerVolumenActualizar(p, modo, fila); }
}

[StructLayout(LayoutKind.Explicit, Size = 288)]
internal unsafe struct CCodigosDlg
{
    /// <summary>
    /// Both views start at offset 0 and cover the same memory, so the dialog can be passed either
    /// as a CDialogEx or as a CWnd.
    /// </summary>
    [FieldOffset(0)] public CDialogEx CDialogEx;
    [FieldOffset(0)] public CWnd CWnd;
    [FieldOffset(116)] public CComboBox pcbbloques;
    /// <summary>
    /// The combo box ends at 200 and this grid at 284, where the selected block int starts; 284 + 4
    /// = 288.
    /// </summary>
    [FieldOffset(200)] public CWinFormsControl<TableCodigos> pTable1;
    [FieldOffset(284)] public int bloque;
    /// <summary>
    /// Returns the bool from Module1.CodigosElegirBloque, with the pinned record passed in place.
    /// </summary>
    public bool ElegirBloque(int modo) { fixed (CCodigosDlg* p = &this) return Module1.CodigosElegirBloque(p, modo); }
    public void OnCbnSelchangeBloques() { fixed (CCodigosDlg* p = &this) Module1.CodigosSelchangeBloques(p); }
    public int Default() { fixed (CCodigosDlg* p = &this) return Mfc.Default((CWnd*)p); }
}

/// <summary>
/// A single uint follows the 116-byte CDialogEx base, ending at 120.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 120)]
internal unsafe struct CEditorCodigosImprimirDlg { [FieldOffset(0)] public CDialogEx CDialogEx; [FieldOffset(116)] public uint mNombreColumna; }

/// <summary>
/// The picker window spans 136 to 220, the end of the record.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 220)]
internal unsafe struct CConfigurarFechaImpresion { [FieldOffset(136)] public CWnd pFechaPicker; }

/// <summary>
/// The color edit window runs from 116 to 200, and the double at 200 ends at 208.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 208)]
internal unsafe struct CDibujarConfigurarDlg { [FieldOffset(116)] public CWnd pEditColor; [FieldOffset(200)] public double mValor; }

[StructLayout(LayoutKind.Explicit, Size = 132)]
internal unsafe struct CEditorBuscarDlg
{
    /// <summary>
    /// Three ints at 116, 120 and 124 come before the search text. The 4-byte spacing from 128 to
    /// 132 shows that a CString field takes 4 bytes.
    /// </summary>
    [FieldOffset(116)] public int mMatchCase;
    [FieldOffset(120)] public int mMatchCell;
    [FieldOffset(124)] public int mOrigen;
    [FieldOffset(128)] public CString mTextoABuscar;
}

[StructLayout(LayoutKind.Explicit, Size = 136)]
internal unsafe struct CEditorBuscarReemplazar
{
    /// <summary>
    /// This record shares its first four fields and their offsets with CEditorBuscarDlg, then adds
    /// the replacement text at 132 to 136.
    /// </summary>
    [FieldOffset(116)] public int mMatchCase;
    [FieldOffset(120)] public int mMatchCell;
    [FieldOffset(124)] public int mOrigen;
    [FieldOffset(128)] public CString mTextoABuscar;
    [FieldOffset(132)] public CString mTextoAReemplazar;
}

/// <summary>
/// Same shape as CDibujarConfigurarDlg: a window at 116 and a double at 200.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 208)]
internal unsafe struct CEditorConfigurarCruces { [FieldOffset(116)] public CWnd pEditColor; [FieldOffset(200)] public double mValor; }

[StructLayout(LayoutKind.Explicit, Size = 452)]
internal unsafe struct CEditorConfigurarExplodeDlg
{
    /// <summary>
    /// Four 84-byte windows at 116, 200, 284 and 368 end at 452.
    /// </summary>
    [FieldOffset(116)] public CWnd pEditColorCapaExplode;
    [FieldOffset(200)] public CWnd pEditColorContour;
    [FieldOffset(284)] public CWnd pEditColorSegmentacion;
    [FieldOffset(368)] public CWnd pEditColorAristas;
}

[StructLayout(LayoutKind.Explicit, Size = 216)]
internal unsafe struct CEditorConfigurarDatosDlg
{
    /// <summary>
    /// Six 4-byte layer names fill 136 to 159. Six doubles fill 160 to 207, and the uint at 208
    /// leaves 212 to 215 unnamed within Size 216.
    /// </summary>
    [FieldOffset(136)] public CString capaExploteNombreCapa;
    [FieldOffset(140)] public CString capaExploteContourNombreCapa;
    [FieldOffset(144)] public CString capaCurvasNombreCapa;
    [FieldOffset(148)] public CString capaPuntosNombreCapa;
    [FieldOffset(152)] public CString capaTextosNombreCapa;
    [FieldOffset(156)] public CString capaCruceAristasNombreCapa;
    [FieldOffset(160)] public double sExploteMalla;
    [FieldOffset(168)] public double sExploteAristas;
    [FieldOffset(176)] public double sExploteSeg;
    [FieldOffset(184)] public double sCurvas;
    [FieldOffset(192)] public double sPuntos;
    [FieldOffset(200)] public double sTextos;
    [FieldOffset(208)] public uint textosColumnas;
}

[StructLayout(LayoutKind.Explicit, Size = 220)]
internal unsafe struct CEditorConfigurarReplantear2
{
    /// <summary>
    /// This record uses the same offsets as CEditorConfigurarDatosDlg and adds a uint at 212, which
    /// ends at the Size of 220.
    /// </summary>
    [FieldOffset(136)] public CString capaExploteNombreCapa;
    [FieldOffset(140)] public CString capaExploteContourNombreCapa;
    [FieldOffset(144)] public CString capaCurvasNombreCapa;
    [FieldOffset(148)] public CString capaPuntosNombreCapa;
    [FieldOffset(152)] public CString capaTextosNombreCapa;
    [FieldOffset(156)] public CString capaCruceAristasNombreCapa;
    [FieldOffset(160)] public double sExploteMalla;
    [FieldOffset(168)] public double sExploteAristas;
    [FieldOffset(176)] public double sExploteSeg;
    [FieldOffset(184)] public double sCurvas;
    [FieldOffset(192)] public double sPuntos;
    [FieldOffset(200)] public double sTextos;
    [FieldOffset(208)] public uint textosColumnas;
    [FieldOffset(212)] public uint replantearDecimales;
}

[StructLayout(LayoutKind.Explicit, Size = 208)]
internal unsafe struct CEditorConfigurarPaginaDlg
{
    /// <summary>
    /// The order here differs from the two records above: the uint comes first at 136, and four
    /// doubles follow at 144 to 175. An int at 176 is followed by seven 4-byte layer names from 180
    /// to 207.
    /// </summary>
    [FieldOffset(136)] public uint textosColumnas;
    [FieldOffset(144)] public double sTextos;
    [FieldOffset(152)] public double sPuntos;
    [FieldOffset(160)] public double sCurvas;
    [FieldOffset(168)] public double sExploteSeg;
    [FieldOffset(176)] public int primeraPagina;
    [FieldOffset(180)] public CString capaContourNombreCapa;
    [FieldOffset(184)] public CString capaCurvasNombreCapa;
    [FieldOffset(188)] public CString capaPuntosNombreCapa;
    [FieldOffset(192)] public CString capaTextosNombreCapa;
    [FieldOffset(196)] public CString capaCruceAristasNombreCapa;
    [FieldOffset(200)] public CString capaMallaNombreCapa;
    [FieldOffset(204)] public CString capaAristasNombreCapa;
}
