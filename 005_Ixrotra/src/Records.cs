// Native records of 005_Ixrotra that the code reads by offset (x86 layouts): the types its files name.
// Sizes: where the code allocates the record, its size; otherwise the end of the last field the code reads (at least
// CDialog's 116 / CWnd's 84 for the MFC classes). Fields only where the code reads them by name.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 116)] public struct CAadirPREALDlg { } // a CDialog
[StructLayout(LayoutKind.Sequential, Size = 116)] public struct CAcercaDeInsteLUX1 { } // a CDialog
[StructLayout(LayoutKind.Sequential, Size = 1)] public struct CAlineaciones { } // no field read
[StructLayout(LayoutKind.Sequential, Size = 2544)] public struct CBorrarArea { }
[StructLayout(LayoutKind.Sequential, Size = 2484)] public struct CBorrarAreaDlg { } // a CDialog
[StructLayout(LayoutKind.Sequential, Size = 116)] public struct CCalcularPuntosAPartirDeCodigosDlg { } // a CDialog
[StructLayout(LayoutKind.Sequential, Size = 880)] public struct CCalculoRadialesDlg { } // a CDialog
[StructLayout(LayoutKind.Sequential, Size = 1)] public struct CClotoide { } // no field read
[StructLayout(LayoutKind.Sequential, Size = 856)] public struct CCodigo { } // index 848, next 852
[StructLayout(LayoutKind.Sequential, Size = 872)] public struct CCuadricula { } // selection set 816, window corners 824 / 848
[StructLayout(LayoutKind.Sequential, Size = 172)] public struct CCuadriculaDlg { } // a CDialog
[StructLayout(LayoutKind.Sequential, Size = 32)] public unsafe struct CDefectoEditor // the point editor's saved layout (only TableEditor1 reads it, by these names)
{
    public fixed int columnanchos[6];
    public int lineaanchura;
    public int anchuracabecera;
}
[StructLayout(LayoutKind.Sequential, Size = 1)] public struct CDirIni { } // no field read
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct CEditorCodigos { } // head 4
[StructLayout(LayoutKind.Sequential, Size = 132)] public struct CEditorConfigurarOpcionesDlg { } // a CDialog
[StructLayout(LayoutKind.Sequential, Size = 12)] public struct CEditorDibujarCodigos { }
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct CEntidadPunto { }
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct CFicheroIdioma { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public struct CGeoUTM { }
[StructLayout(LayoutKind.Sequential, Size = 1)] public struct CGeometria { } // no field read
[StructLayout(LayoutKind.Sequential, Size = 264)] public struct CGraph { } // a CWnd
[StructLayout(LayoutKind.Sequential, Size = 12)] public struct CGraphDataColor { }
[StructLayout(LayoutKind.Sequential, Size = 12)] public struct CGraphDataSet { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct CGraphLegend { }
[StructLayout(LayoutKind.Sequential, Size = 12)] public struct CGraphLegendSet { }
[StructLayout(LayoutKind.Sequential, Size = 36)] public struct CGraphPieLabel { }
[StructLayout(LayoutKind.Sequential, Size = 36)] public struct CGraphSeries { } // CString label 4, CObList of data sets 8
[StructLayout(LayoutKind.Sequential, Size = 116)] public struct CImportarFicheroGeograficasDlg { } // a CDialog
[StructLayout(LayoutKind.Sequential, Size = 116)] public struct CImportarFicheroKMLGoogleDlg { } // a CDialog
[StructLayout(LayoutKind.Sequential, Size = 116)] public struct CImportarFicheroRejillaDlg { } // a CDialog
[StructLayout(LayoutKind.Sequential, Size = 116)] public struct CInsertarAcuerdos { } // a CDialog
[StructLayout(LayoutKind.Sequential, Size = 116)] public struct CInsertarPuntoPinchado { } // a CDialog
[StructLayout(LayoutKind.Sequential, Size = 116)] public struct CInsterAlineacionesDlg { } // a CDialog
[StructLayout(LayoutKind.Sequential, Size = 84)] public struct CInternet { } // a CWnd
[StructLayout(LayoutKind.Sequential, Size = 24)] public struct CJuntar { }
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct CLeerLineaFichero { }
[StructLayout(LayoutKind.Sequential, Size = 84)] public struct CLibCuadroColor { } // a CWnd
[StructLayout(LayoutKind.Sequential, Size = 128)] public struct CLibMensajes { } // a CDialog
[StructLayout(LayoutKind.Sequential, Size = 584)] public struct CLibSeleccionarColorDlg { } // a CDialog
[StructLayout(LayoutKind.Sequential, Size = 24)] public struct CLibTrans { }
[StructLayout(LayoutKind.Sequential, Size = 1)] public struct CLineas { } // no field read
[StructLayout(LayoutKind.Sequential, Size = 840)] public struct CLineasTaludes { }
[StructLayout(LayoutKind.Sequential, Size = 144)] public struct CLineasTaludesDlg { } // a CDialog
[StructLayout(LayoutKind.Sequential, Size = 88)] public unsafe struct CLongitudinal { public _REGISTROPERFIL* registroPerfiles { get { fixed (CLongitudinal* s = &this) return (_REGISTROPERFIL*)((byte*)s + 48); } } } // 5 profiles: count 48+8n, head 52+8n
[StructLayout(LayoutKind.Sequential, Size = 64)] public struct CMDT { } // max x y z 16/24/32, min x y z 40/48/56
[StructLayout(LayoutKind.Sequential, Size = 656)] public struct CMDTVar { } // bounds 16..56, lists 64..84, configuration 88, 648
[StructLayout(LayoutKind.Sequential, Size = 1)] public struct CPMath { } // no field read
[StructLayout(LayoutKind.Sequential, Size = 1)] public struct CPerfill { } // no field read
[StructLayout(LayoutKind.Sequential, Size = 28)] public struct CPonerElevacion { }
[StructLayout(LayoutKind.Sequential, Size = 156)] public struct CPonerElevacionDlg { } // a CDialog
[StructLayout(LayoutKind.Sequential, Size = 12)] public struct CPosicion { }
[StructLayout(LayoutKind.Sequential, Size = 84)] public struct CPreviewDWG { } // a CWnd
[StructLayout(LayoutKind.Sequential, Size = 1216)] public struct CProyectarPolilineaDlg { } // a CDialog
[StructLayout(LayoutKind.Sequential, Size = 272)] public struct CPunto { }
[StructLayout(LayoutKind.Sequential, Size = 1052)] public struct CPuntoExplode { }
[StructLayout(LayoutKind.Explicit, Size = 8)] public unsafe struct CPuntoProp    // head 4
{
    [FieldOffset(0)] public int iPtoSel;
    [FieldOffset(4)] int head;
    public _PUNTOPROP* primera { get => (_PUNTOPROP*)head; set => head = (int)value; }
}
[StructLayout(LayoutKind.Sequential, Size = 84)] public struct CSCom { } // a CWnd
[StructLayout(LayoutKind.Sequential, Size = 116)] public struct CSepararPuntosIgualesDlg { } // a CDialog
[StructLayout(LayoutKind.Sequential, Size = 1104)] public struct CTerrenoInterseccion { }
[StructLayout(LayoutKind.Sequential, Size = 1)] public struct CTexto { } // no field read
[StructLayout(LayoutKind.Sequential, Size = 128)] public struct CUnirDlg { } // a CDialog
[StructLayout(LayoutKind.Sequential, Size = 1104)] public struct CVarTerrenoInterseccion { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct CVolumen { } // head 4
[StructLayout(LayoutKind.Sequential, Size = 112)] public struct Planta { }
[StructLayout(LayoutKind.Sequential, Size = 152)] public struct _ALINEACION { }
[StructLayout(LayoutKind.Sequential, Size = 1304)] public struct _ASOCIADOS { }
[StructLayout(LayoutKind.Sequential, Size = 56)] public struct _BLOQUE { }
[StructLayout(LayoutKind.Sequential, Size = 120)] public struct _CADENAERRORES { }
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct _CADENA { } // next 8
[StructLayout(LayoutKind.Sequential, Size = 48)] public struct _DCOD { } // _ORDEN list 36, next 40
[StructLayout(LayoutKind.Sequential, Size = 272)] public struct _CONTORNOS { } // points 260, next 264, prev 268
[StructLayout(LayoutKind.Sequential, Size = 24)] public struct _CURVASNIVEL { } // points 12, next 16
[StructLayout(LayoutKind.Sequential, Size = 272)] public struct _DEFECTOCOPIARPPUNTO { }
[StructLayout(LayoutKind.Sequential, Size = 1008)] public struct _DEFECTOPROPIEDADESPORCAPAS { }
[StructLayout(LayoutKind.Sequential, Size = 524)] public struct _DGENERAL { }
[StructLayout(LayoutKind.Sequential, Size = 32)] public struct _DRECT { }
[StructLayout(LayoutKind.Sequential, Size = 184)] public struct _EJEV6 { }
[StructLayout(LayoutKind.Sequential, Size = 228)] public struct _GUITARRA { }
[StructLayout(LayoutKind.Sequential, Size = 24)] public struct _HAZ { } // next 16
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct _HAZPUNTOS { } // _HAZ list 0, next 4
[StructLayout(LayoutKind.Sequential, Size = 32)] public struct _LINEAS { } // next 24
[StructLayout(LayoutKind.Sequential, Size = 272)] public struct _LINEASROTURA { } // _LINEAS list 260, next 264
[StructLayout(LayoutKind.Sequential, Size = 44)] public struct _LINEASS { }
[StructLayout(LayoutKind.Sequential, Size = 536)] public struct _MDTCONFIGURACION { }
[StructLayout(LayoutKind.Sequential, Size = 24)] public struct _MOVIDO { } // next 16
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct _ORDEN { }
[StructLayout(LayoutKind.Sequential, Size = 72)] public unsafe struct _PERFILES { public int i; public int* p { get { fixed (_PERFILES* s = &this) return (int*)((byte*)s + 48); } } } // number 0, p[3] next 60, p[4] prev 64
[StructLayout(LayoutKind.Sequential, Size = 40)] public struct _PERFILL { }
[StructLayout(LayoutKind.Sequential, Size = 32)] public struct _PKSTR { } // next 28
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct _PREAL { } // next 8
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct _PTRPERFILL { } // point list 0, next 4
[StructLayout(LayoutKind.Explicit, Size = 304)] public unsafe struct _PUNTOPROP   // x y z 0/8/16, CPunto 24 (number 72, station 87, code 192), next 296, prev 300
{
    [FieldOffset(32)] public bool estabonito;
    [FieldOffset(32)] public byte sel;
    [FieldOffset(296)] int next;
    [FieldOffset(300)] int prev;
    public _PUNTOPROP* segunda { get => (_PUNTOPROP*)next; set => next = (int)value; }
    public _PUNTOPROP* primera { get => (_PUNTOPROP*)prev; set => prev = (int)value; }
}
[StructLayout(LayoutKind.Sequential, Size = 40)] public struct _PUNTOS { } // x y z 0/8/16, flag 28, next 32, prev 36
[StructLayout(LayoutKind.Sequential, Size = 116)] public struct _PUNTOSREPLANTEO { }
[StructLayout(LayoutKind.Sequential, Size = 40)] public struct _RPKS { } // pk 0, flag 8, 9, 16, 24, prev 32, next 36
[StructLayout(LayoutKind.Sequential, Size = 64)] public struct _STPTALUDGRID { } // buffer 0, 4, doubles 8..48, next 56, prev 60
[StructLayout(LayoutKind.Sequential, Size = 596)] public struct _TEXTO { }
[StructLayout(LayoutKind.Sequential, Size = 20)] public struct _TODO { } // five list heads
[StructLayout(LayoutKind.Sequential, Size = 56)] public struct _TRANSPORTE { } // lists 40 / 44, next 48
[StructLayout(LayoutKind.Sequential, Size = 24)] public struct _TRANSV { }
[StructLayout(LayoutKind.Sequential, Size = 32)] public struct _TRIANGULOS { } // next 28
[StructLayout(LayoutKind.Sequential, Size = 40)] public struct _VOLUMEN { }
[StructLayout(LayoutKind.Sequential, Size = 1)] public struct _ppoligon { } // no field read
[StructLayout(LayoutKind.Sequential, Size = 1)] public struct libreria { } // no field read

namespace d
{
    /// <summary>A 24-byte vertex record (x at 0, y at 8) that the polygon functions walk by stride.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct eg { }
    /// <summary>A 16-byte polygon vertex (x at 0, y at 8).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct xf { }
}

// AcArray instances the code grows by hand: data 0, physical length 4, logical length 8, grow length 12.
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct bq { }
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct xo { }
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct eb { }
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct qj { }

// Namespaces the grids' files name in their using lines.
namespace poli { }
namespace xml { }
namespace mp_struct { }
