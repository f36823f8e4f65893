/*
 * Declares the byte layouts of the native records the module reads and writes, so managed code can
 * reach their fields at the same offsets the native side uses. Pointer slots are 4-byte ints with
 * properties that convert them, and this is how the entry-point code walks and links the parcel,
 * vertex and point lists. Sizes are given explicitly, so that malloc(sizeof) there allocates what
 * the native side expects and records embedded in larger ones land at the right offsets. Types
 * with no fields exist only to fix such sizes.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC.MFC;

// The part's native records (x86 layouts), with only the fields the code reads by name. A 4-byte pointer slot is
// an int with a pointer-typed property of the field's name.

// ---- parcels ----
[StructLayout(LayoutKind.Explicit, Size = 120)]
internal unsafe struct _EDITOR
{
    /// <summary>
    /// marcado is a single byte ahead of numero, so the number text fills bytes 1 to 31 and x
    /// starts aligned at 32.
    /// </summary>
    [FieldOffset(0)] public sbyte marcado;
    /// <summary>The point number as text (atoi reads it).</summary>
    [FieldOffset(1)] public fixed sbyte numero[31];
    [FieldOffset(32)] public double x;
    [FieldOffset(40)] public double y;
    [FieldOffset(48)] public double z;
    [FieldOffset(56)] public fixed sbyte codigo[52];
    /// <summary>
    /// The forward and back links come right after codigo (56 + 52 = 108); the 4 bytes from 116 to
    /// 120 are not named.
    /// </summary>
    [FieldOffset(108)] public int siguiente;
    [FieldOffset(112)] public int anterior;
    public _EDITOR* pSiguiente { get => (_EDITOR*)siguiente; set => siguiente = (int)value; }
    public _EDITOR* pAnterior { get => (_EDITOR*)anterior; set => anterior = (int)value; }
}

[StructLayout(LayoutKind.Explicit, Size = 12)]
internal unsafe struct _VERTICESPARCELA
{
    /// <summary>
    /// A vertex stores a pointer to a shared _EDITOR point rather than coordinates, so one point
    /// can serve as a vertex of several parcels and a change to it shows in each of them.
    /// </summary>
    [FieldOffset(0)] public int vertice;
    [FieldOffset(4)] public int siguiente;
    [FieldOffset(8)] public int anterior;
    public _EDITOR* pVertice { get => (_EDITOR*)vertice; set => vertice = (int)value; }
    public _VERTICESPARCELA* Siguiente { get => (_VERTICESPARCELA*)siguiente; set => siguiente = (int)value; }
    public _VERTICESPARCELA* Anterior { get => (_VERTICESPARCELA*)anterior; set => anterior = (int)value; }
}

[StructLayout(LayoutKind.Explicit, Size = 4048)]
internal unsafe struct DATOSPARCELA
{
    /// <summary>The cadastral reference (wide text; the combo of CExportarCoordDlg lists it).</summary>
    [FieldOffset(0)] public fixed char refcatParcela[64];
}

[StructLayout(LayoutKind.Explicit, Size = 4072)]
internal unsafe struct PARCELA
{
    [FieldOffset(0)] public DATOSPARCELA datosparcela;
    /// <summary>
    /// These fields start right after the 4048-byte DATOSPARCELA; bytes 4060 to 4064 and 4068 to
    /// 4072 are not named.
    /// </summary>
    [FieldOffset(4048)] public int bucleParcela;
    [FieldOffset(4052)] public int hItemArbol;
    [FieldOffset(4056)] public int siguiente;
    [FieldOffset(4064)] public int parcelasInteriores;
    public _VERTICESPARCELA* BucleParcela { get => (_VERTICESPARCELA*)bucleParcela; set => bucleParcela = (int)value; }
    /// <summary>
    /// nextParcela and pSiguiente are two names for the same int at 4056, so setting either one
    /// changes both.
    /// </summary>
    public PARCELA* nextParcela { get => (PARCELA*)siguiente; set => siguiente = (int)value; }
    public PARCELA* pSiguiente { get => (PARCELA*)siguiente; set => siguiente = (int)value; }
}

/// <summary>The parcel set: the point list at 16768 (EliminarMarcados, MaximoNumero) and the parcel list.</summary>
[StructLayout(LayoutKind.Explicit, Size = 16776)]
internal unsafe struct CParcelario
{
    /// <summary>
    /// Only the two list heads at the end are named. Size 16776 makes the set embedded in
    /// CGestorParcelas at 400 end exactly at 400 + 16776 = 17176, that record's size.
    /// </summary>
    [FieldOffset(16768)] public int puntos;
    [FieldOffset(16772)] public int parcelas;
    public _EDITOR* primerPunto { get => (_EDITOR*)puntos; set => puntos = (int)value; }
    public PARCELA* primeraParcela { get => (PARCELA*)parcelas; set => parcelas = (int)value; }
}

/// <summary>CWinFormsControl&lt;TableGestor&gt;.</summary>
[StructLayout(LayoutKind.Explicit, Size = 84)]
internal unsafe struct ft
{
    /// <summary>
    /// Each wrapper is 84 bytes: in CGestorParcelas the first starts at 200, the second at 200 + 84
    /// = 284, and the next field at 284 + 84 = 368.
    /// </summary>
    [FieldOffset(32)] public int hWnd;
    [FieldOffset(80)] public int site;
    public HWND__* m_hWnd { get => (HWND__*)hWnd; set => hWnd = (int)value; }
    public CWinFormsControlSite* m_pWinFormsControlSite => (CWinFormsControlSite*)site;
}

/// <summary>CWinFormsControl&lt;TablePuntos&gt;.</summary>
[StructLayout(LayoutKind.Explicit, Size = 84)]
internal unsafe struct fu
{
    [FieldOffset(32)] public int hWnd;
    [FieldOffset(80)] public int site;
    public HWND__* m_hWnd { get => (HWND__*)hWnd; set => hWnd = (int)value; }
    public CWinFormsControlSite* m_pSite => (CWinFormsControlSite*)site;
}

/// <summary>CWinFormsControl&lt;TableDividir&gt;.</summary>
[StructLayout(LayoutKind.Explicit, Size = 84)]
internal unsafe struct hm
{
    [FieldOffset(32)] public int hWnd;
    [FieldOffset(80)] public int site;
    public HWND__* m_hWnd { get => (HWND__*)hWnd; set => hWnd = (int)value; }
    public CWinFormsControlSite* m_pSite => (CWinFormsControlSite*)site;
}

/// <summary>The parcel manager (modeless dialog): tree 10001, TableGestor 15011, TablePuntos 15012.</summary>
[StructLayout(LayoutKind.Explicit, Size = 17176)]
internal unsafe struct CGestorParcelas
{
    /// <summary>
    /// m_hWnd is what tells the commands whether the modeless window exists: it is null before
    /// Create and after DestroyWindow.
    /// </summary>
    [FieldOffset(32)] public int hWnd;
    [FieldOffset(116)] public CTreeCtrl m_arbol;
    [FieldOffset(200)] public ft tableGestorParcelas;
    [FieldOffset(284)] public fu tablePuntosMapaGestorParcelas;
    /// <summary>0 root, 1 parcel, 2 other node.</summary>
    [FieldOffset(368)] public int nodoGestorActivo;
    /// <summary>
    /// ultimoNodoGestorActivo is reset together with nodoGestorActivo whenever the tree is rebuilt
    /// or the dialog starts.
    /// </summary>
    [FieldOffset(372)] public int ultimoNodoGestorActivo;
    [FieldOffset(376)] public int seleccionadoFilaGrid;
    [FieldOffset(380)] public int parcelaSeleccionada;
    [FieldOffset(384)] public int precisionDecimas;
    [FieldOffset(388)] public int precisionMilimetros;
    [FieldOffset(392)] public int nodoPadre;
    /// <summary>
    /// The parcel set is embedded rather than pointed to, so the import and the unload reach it as
    /// &amp;gestorParcelas-&gt;dxfParcelario, and it lives exactly as long as the manager's block.
    /// </summary>
    [FieldOffset(400)] public CParcelario dxfParcelario;
    public HWND__* m_hWnd { get => (HWND__*)hWnd; set => hWnd = (int)value; }
    public PARCELA* pParcelaSeleccionada { get => (PARCELA*)parcelaSeleccionada; set => parcelaSeleccionada = (int)value; }
    public _TREEITEM* arbol_ParcelasNodoPadre { get => (_TREEITEM*)nodoPadre; set => nodoPadre = (int)value; }
}

// ---- dialogs (CDialog is 116 bytes; members follow) ----
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CAcercaDe { }
/// <summary>
/// Like CAcercaDe, these dialogs name no members, so their size is CDialog's 116 bytes alone and
/// NuevoDialogo allocates just that.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CAcercaDeCalrivia { }
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CAcercaDeCalvino { }
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CConfig_Capas_Acotar { }
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CConfiguracion1Dlg { }
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CDibujarPPuntosCoordenadas { }
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CNombreCampoDlg { }
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CPantalla_Config_Capas { }
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CPantalla_Config_Capas_Fichas { }
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CPantallaNuevoPuntoDlg { }

/// <summary>The 1513-byte settings block that bpx / bpy read and write whole.</summary>
[StructLayout(LayoutKind.Sequential, Size = 1513)]
internal struct CAMPOS_TEXTO { }

/// <summary>
/// 1716 is the 200 + 1513 = 1713 bytes of the fields, rounded up to a multiple of 4.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 1716)]
internal struct CDATOS_GENER
{
    [FieldOffset(116)] public CComboBox m_EditInfra;
    [FieldOffset(200)] public CAMPOS_TEXTO CAMPOS_TEXTO;
}

/// <summary>Drawing options: two layer combos (10027, 10117) and the option checks; bqz / bre store them.</summary>
[StructLayout(LayoutKind.Explicit, Size = 312)]
internal struct CDibujarDlg
{
    [FieldOffset(116)] public CComboBox m_EditInfra;
    [FieldOffset(200)] public CComboBox m_EditInfra2;
    /// <summary>
    /// The four option ints follow the two 84-byte combos (116 + 84 + 84 = 284); bytes 300 to 312
    /// are not named.
    /// </summary>
    [FieldOffset(284)] public int icapa;
    [FieldOffset(288)] public int icapa2;
    [FieldOffset(292)] public int dibujarPuntos;
    [FieldOffset(296)] public int dibujarTextos;
}

[StructLayout(LayoutKind.Explicit, Size = 304)]
internal struct CDibujarFichasDlg
{
    [FieldOffset(116)] public CComboBox m_EditInfra;
    [FieldOffset(200)] public CComboBox m_EditInfra2;
    [FieldOffset(284)] public int icapa;
    [FieldOffset(288)] public int icapa2;
    [FieldOffset(292)] public int dibujarPuntos;
}

[StructLayout(LayoutKind.Explicit, Size = 200)]
internal struct CDibujarPPuntosParcelas
{
    [FieldOffset(116)] public CComboBox m_EditInfra2;
}

[StructLayout(LayoutKind.Explicit, Size = 212)]
internal struct CDibujarPtosCotasDlg
{
    [FieldOffset(116)] public CComboBox m_EditInfra;
    [FieldOffset(200)] public int icapa;
    [FieldOffset(204)] public int dibujarCotas;
}

/// <summary>Parcel division: layer combo 10027, the hosted TableDividir 10174, the grid window 10176.</summary>
[StructLayout(LayoutKind.Explicit, Size = 368)]
internal struct CDivisionParcelas
{
    [FieldOffset(116)] public CComboBox m_EditInfra;
    [FieldOffset(200)] public hm m_Table;
    [FieldOffset(284)] public CWnd m_Datagrid;
}

/// <summary>Export of coordinates: the parcel list combo (DDX'd as m_EditInfra2, filled as m_Combo) and the parcels.</summary>
[StructLayout(LayoutKind.Explicit, Size = 204)]
internal unsafe struct CExportarCoordDlg
{
    /// <summary>
    /// Both names sit at offset 116 and so denote the same combo object: a write through one is
    /// seen through the other.
    /// </summary>
    [FieldOffset(116)] public CComboBox m_EditInfra2;
    [FieldOffset(116)] public CComboBox m_Combo;
    /// <summary>
    /// ComandoExportarCoord sets raiz to the manager's first parcel before the dialog is shown; a
    /// null head means an empty set.
    /// </summary>
    [FieldOffset(200)] public int raiz;
    public PARCELA* pph_raiz { get => (PARCELA*)raiz; set => raiz = (int)value; }
}

[StructLayout(LayoutKind.Explicit, Size = 88)] internal struct CGraficoDividir { }

[StructLayout(LayoutKind.Explicit, Size = 208)]
internal struct CImportarPolilineasDlg
{
    /// <summary>
    /// icapa is range-checked against the drawing's layers before use; a nonzero mVect makes the
    /// import reuse existing points at equal coordinates.
    /// </summary>
    [FieldOffset(116)] public CComboBox m_EditInfra;
    [FieldOffset(200)] public int icapa;
    [FieldOffset(204)] public int mVect;
}

[StructLayout(LayoutKind.Explicit, Size = 124)]
internal struct COpcionesProgramaDlg
{
    /// <summary>
    /// The two decimal counts are copied in before the dialog runs and copied out only on IDOK.
    /// </summary>
    [FieldOffset(116)] public int m_NumDec;
    [FieldOffset(120)] public int m_NumDec2;
}

/// <summary>Reference calculation: the layer combo and the options of the radio groups; bxh stores them.</summary>
[StructLayout(LayoutKind.Explicit, Size = 212)]
internal struct CPant_CalculoRef_ParcelasDlg
{
    [FieldOffset(116)] public CComboBox m_EditInfra;
    [FieldOffset(200)] public int icapa;
    [FieldOffset(204)] public int tipoCalculo;
    [FieldOffset(208)] public int tipoNumeracion;
}

[StructLayout(LayoutKind.Explicit, Size = 284)]
internal struct CPantalla_Ref_ManzanaDlg
{
    [FieldOffset(116)] public CComboBox m_EditInfra;
    [FieldOffset(200)] public CComboBox m_EditInfra2;
}

[StructLayout(LayoutKind.Explicit, Size = 368)]
internal struct CSeleccionarCapa
{
    [FieldOffset(116)] public CComboBox m_ctlLayerCombo;
    [FieldOffset(200)] public CComboBox m_ctlBlockCombo;
    [FieldOffset(284)] public CComboBox m_ctlAttributeCombo;
}

[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CSumarParcelasDlg { }

// ---- settings ----
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _DEFECTODIVISION
{
    /// <summary>
    /// No Size is set, so the record's size comes from field order and alignment. The entry point
    /// mallocs sizeof of it, so adding or moving a field changes that allocation.
    /// </summary>
    public bool reducirfincaorigen;
    public int Decimales;
    public double PrecisionM2Ha;
    public int DecimalesPropuestaActual;
    public double M2_parcelaresultante;
    public double M2_parcelarestante;
    public double M2_parcelaorigen;
    public double longitudMinima;
    public int TipoRepartoParcelasRestantes;
    public bool Cerrar;
    public double PrecisionCerrar;
    public fixed int OrdenParcelaEnArray[50];
    public fixed bool LadoLibre[2500];
    public fixed double ValorLado[50];
    public bool Precision;
    public int NumParcelasRestante;
    public int NumParcelasRestoPrecision;
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal struct _DEFECTOIMPORTAR
{
    /// <summary>
    /// The one double is the whole 8-byte record.
    /// </summary>
    [FieldOffset(0)] public double PrecisionM2Ha;
}

/// <summary>
/// These records and the ones in the next group are sizes only; no field of theirs is named here.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 528)] internal struct _DGENERAL { }
[StructLayout(LayoutKind.Explicit, Size = 536)] internal struct _DEFECTOCOPIARPPUNTO { }
[StructLayout(LayoutKind.Explicit, Size = 1272)] internal struct _DEFECTOPROPIEDADESPORCAPAS { }

// ---- terrain model lists (read by offset) ----
[StructLayout(LayoutKind.Explicit, Size = 656)] internal struct CMDTVar { }
[StructLayout(LayoutKind.Explicit, Size = 536)] internal struct _MDTCONFIGURACION { }
[StructLayout(LayoutKind.Explicit, Size = 40)] internal struct _PUNTOS { }
[StructLayout(LayoutKind.Explicit, Size = 28)] internal struct _LINEAS { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct _TRIANGULOS { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct _HAZ { }
[StructLayout(LayoutKind.Explicit, Size = 8)] internal struct _HAZPUNTOS { }
[StructLayout(LayoutKind.Explicit, Size = 268)] internal struct _LINEASROTURA { }
[StructLayout(LayoutKind.Explicit, Size = 268)] internal struct _CONTORNOS { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct _CURVASNIVEL { }
[StructLayout(LayoutKind.Explicit, Size = 1104)] internal struct CTerrenoInterseccion { }
[StructLayout(LayoutKind.Explicit, Size = 1104)] internal struct CVarTerrenoInterseccion { }

// ---- growable arrays: data 0, capacity 4, length 8, step 12 ----
[StructLayout(LayoutKind.Explicit, Size = 16)] internal struct dd { }
[StructLayout(LayoutKind.Explicit, Size = 16)] internal struct bi { }

// ---- other helpers and lists ----
[StructLayout(LayoutKind.Explicit, Size = 1)] internal struct CGeometria { }
/// <summary>
/// Size 1 is the size C++ gives a class with no data members.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 1)] internal struct CPMath { }
[StructLayout(LayoutKind.Explicit, Size = 1)] internal struct CDirIni { }
[StructLayout(LayoutKind.Explicit, Size = 1)] internal struct CFechaHora { }
[StructLayout(LayoutKind.Explicit, Size = 4)] internal struct CCoordenadas { }
[StructLayout(LayoutKind.Explicit, Size = 4)] internal struct libreria { }
[StructLayout(LayoutKind.Explicit, Size = 112)] internal struct Planta { }
[StructLayout(LayoutKind.Explicit, Size = 40)] internal struct CPerfill { }
[StructLayout(LayoutKind.Explicit, Size = 40)] internal struct _PERFILL { }
[StructLayout(LayoutKind.Explicit, Size = 12)] internal struct CFicheroIdioma { }
[StructLayout(LayoutKind.Explicit, Size = 12)] internal struct _CADENA { }
[StructLayout(LayoutKind.Explicit, Size = 8)] internal struct CPuntoProp { }
[StructLayout(LayoutKind.Explicit, Size = 300)] internal struct _PUNTOPROP { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEntidadPunto { }
[StructLayout(LayoutKind.Explicit, Size = 16)] internal struct _ppoligon { }
[StructLayout(LayoutKind.Explicit, Size = 4)] internal struct CTexto { }
[StructLayout(LayoutKind.Explicit, Size = 4)] internal struct CLineas { }

[StructLayout(LayoutKind.Explicit, Size = 264)]
internal unsafe struct _TEXTO
{
    /// <summary>
    /// Each of these list records keeps its next link in its last 4 bytes: 260 of 264 here, and 52
    /// of 56 in _LINEASS.
    /// </summary>
    [FieldOffset(260)] public int siguiente;
    public _TEXTO* sgte { get => (_TEXTO*)siguiente; set => siguiente = (int)value; }
}

[StructLayout(LayoutKind.Explicit, Size = 56)]
internal unsafe struct _LINEASS
{
    [FieldOffset(52)] public int siguiente;
    public _LINEASS* sgte { get => (_LINEASS*)siguiente; set => siguiente = (int)value; }
}

/// <summary>A line reader over a FILE stream.</summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe struct CLeerLineaFichero
{
    /// <summary>
    /// Only the FILE pointer at 4 is named; bytes 0 to 4 are left unnamed.
    /// </summary>
    [FieldOffset(4)] public int linea;
    public _iobuf* m_pLinea { get => (_iobuf*)linea; set => linea = (int)value; }
}

/// <summary>The generated names of two point records: gl a 24-byte point (x, y, z), ig an (x, y) pair.</summary>
internal static class a
{
    [StructLayout(LayoutKind.Explicit, Size = 24)] internal struct gl { [FieldOffset(0)] public double x; [FieldOffset(8)] public double y; [FieldOffset(16)] public double z; }
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct ig { [FieldOffset(0)] public double x; [FieldOffset(8)] public double y; }
}

/// <summary>UTM geodesy (read by offset): scale 8, semi-major axis 16, flattening 24, e 32, e' 40, semi-minor axis 56.</summary>
[StructLayout(LayoutKind.Explicit, Size = 64)] internal struct CGeoUTM { }
