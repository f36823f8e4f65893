// Native records of 005_Ixrotra's dialog files Module1.cs, Module1.TabsAndRecordLists.cs, Module1.SectionTypeCalcDialog.cs, Module1.SuperelevationDialogs.cs and Module1.CrossSectionDialogs.cs (x86 layouts, read by offset): the types
// their code names. Sizes from the furthest offset the code reads; no field is read by name.
using System.Runtime.InteropServices;

/// <summary>
/// Each record is an empty struct, so its StructLayout Size alone sets sizeof and Marshal.SizeOf.
/// Pointer code can then zero, allocate and step over a whole record while it reaches every field
/// by byte offset. Module1's Page, for one, clears exactly sizeof(T) bytes before it builds a page,
/// so the Size must reach past the furthest offset read.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CAcercaDe { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CAcercaDeTopoWin { }
[StructLayout(LayoutKind.Sequential, Size = 704)] internal struct CAddPK { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CAsociarSeccionTipo { }
[StructLayout(LayoutKind.Sequential, Size = 92)] internal struct CBaseTabCtrl { }
[StructLayout(LayoutKind.Sequential, Size = 520)] internal struct CBloqueTransversal { }
[StructLayout(LayoutKind.Sequential, Size = 124)] internal struct CBlqTrn { }
[StructLayout(LayoutKind.Sequential, Size = 120)] internal struct CBuscarCampoDlg { }
/// <summary>
/// The three pages sit at 176, 608 and 40880. The last, a CInterseccion3 of 308 bytes, ends at
/// 40880 + 308 = 41188, four bytes short of the 41192 the record reserves.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 41192)] internal struct CBuscarIntersecciones { } // pages 176, 608, 40880 (CInterseccion3, 308)
[StructLayout(LayoutKind.Sequential, Size = 200)] internal struct CCalcularSTP { }
/// <summary>
/// The CSeccionTipo at 200 spans 200 to 1720. The tree at 3800 is a CTree of 84 bytes, so its
/// window handle lies at 3800 + 32 = 3832 and the record ends at 3800 + 84 = 3884. Tree item handle
/// n is read at 2828 + 4n, for example 2836 for n = 2.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 3884)] internal struct CCalculoSeccionTipoDlg { } // CSeccionTipo 200, tree item handles 2828+4n, mode 2924, clipboard 3400, tree CWnd 3800 (m_hWnd 3832)
[StructLayout(LayoutKind.Sequential, Size = 284)] internal struct CCalculoVolumen { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CCapaTransversales { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CConfigurarVolumen { }
[StructLayout(LayoutKind.Sequential, Size = 1572)] internal struct CControlPref { }
[StructLayout(LayoutKind.Sequential, Size = 284)] internal struct CCopiarCapa { }
[StructLayout(LayoutKind.Sequential, Size = 124)] internal struct CCrearDirectorio { }
[StructLayout(LayoutKind.Sequential, Size = 84)] internal struct CCuadroColorRGB { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CCualCapa { }
[StructLayout(LayoutKind.Sequential, Size = 4600)] internal struct CDibLin { } // pages 172, 312 (Module1.DibLinSheet.cs)
[StructLayout(LayoutKind.Sequential, Size = 136)] internal struct CDibLin1 { }
[StructLayout(LayoutKind.Sequential, Size = 4284)] internal struct CDibLin2 { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CDibTrans { }
[StructLayout(LayoutKind.Sequential, Size = 136)] internal struct CDibujarGeneral { }
[StructLayout(LayoutKind.Sequential, Size = 136)] internal struct CDibujarGrid { }
[StructLayout(LayoutKind.Sequential, Size = 168)] internal struct CDibujarGuitarra { }
[StructLayout(LayoutKind.Sequential, Size = 136)] internal struct CDibujarHoja { }
[StructLayout(LayoutKind.Sequential, Size = 136)] internal struct CDibujarPerfiles { }
[StructLayout(LayoutKind.Sequential, Size = 136)] internal struct CDibujarTransversal1 { }
/// <summary>
/// The last page, a CDibujarVolumen of 224 bytes at 1088, ends at 1088 + 224 = 1312, exactly the
/// record's size, so nothing follows the pages.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1312)] internal struct CDibujarTransversales { } // pages 176-1088 (CDibujarVolumen, 224)
[StructLayout(LayoutKind.Sequential, Size = 224)] internal struct CDibujarVolumen { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CEdicionDinamica { }
/// <summary>
/// The heads at 8 and 12 start chains of _INTERVALO and _TRAMOS, linked through next pointers at 48
/// and 60 of those records. The owner pointer at 20 fills the last four of the 24 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CEdicionPortapapeles { } // kind 4, _INTERVALO list 8, _TRAMOS list 12, empty flag 16, owner 20
[StructLayout(LayoutKind.Sequential, Size = 128)] internal struct CEditarPK { }
[StructLayout(LayoutKind.Sequential, Size = 200)] internal struct CEditarPeraltes { }
[StructLayout(LayoutKind.Sequential, Size = 440)] internal struct CEditarTramos { }
[StructLayout(LayoutKind.Sequential, Size = 128)] internal struct CEditorImprimirExportarDlg { }
[StructLayout(LayoutKind.Sequential, Size = 92)] internal struct CEnTabCtrl { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CEntidadLon { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CEntidadPla { }
[StructLayout(LayoutKind.Sequential, Size = 204)] internal struct CEscalaVertical { }
[StructLayout(LayoutKind.Sequential, Size = 160)] internal struct CEtiquetar { }
[StructLayout(LayoutKind.Sequential, Size = 284)] internal struct CExportarTransversales { }
[StructLayout(LayoutKind.Sequential, Size = 84)] internal struct CGrafico { }
[StructLayout(LayoutKind.Sequential, Size = 160)] internal struct CGraficoPlanta { }
[StructLayout(LayoutKind.Sequential, Size = 84)] internal struct CGraficoSeccionTipo { }
/// <summary>
/// The FILE pointer at 488 and the 4-byte CUsos at 492 close the record: 492 + 4 = 496.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 496)] internal struct CImportarTransversales { } // FILE* 488, CUsos 492
[StructLayout(LayoutKind.Sequential, Size = 304)] internal struct CImprimir { }
[StructLayout(LayoutKind.Sequential, Size = 472)] internal struct CImprimirTransporteTierrasDlg { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CImprimirWindows { }
[StructLayout(LayoutKind.Sequential, Size = 240)] internal struct CInterseccion1 { }
[StructLayout(LayoutKind.Sequential, Size = 40260)] internal struct CInterseccion2 { }
[StructLayout(LayoutKind.Sequential, Size = 308)] internal struct CInterseccion3 { }
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct CLON { } // 8, 12 (to obe / obf), kind 16
[StructLayout(LayoutKind.Sequential, Size = 176)] internal struct CLineasPlanta { }
[StructLayout(LayoutKind.Sequential, Size = 124)] internal struct CLongitudRecta { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CMDTEdicionDinamica { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CNombresCapa { }
[StructLayout(LayoutKind.Sequential, Size = 120)] internal struct CNumerarPKs { }
[StructLayout(LayoutKind.Sequential, Size = 264)] internal struct CPeraltesImprimir { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct CPla { } // 8, head 12, 16, 20, kind 24, libreria 28
[StructLayout(LayoutKind.Sequential, Size = 128)] internal struct CPonerPK { }
[StructLayout(LayoutKind.Sequential, Size = 140)] internal struct CPrefEjes { }
[StructLayout(LayoutKind.Sequential, Size = 224)] internal struct CPrefFecha { }
[StructLayout(LayoutKind.Sequential, Size = 140)] internal struct CPrefGeneral { }
[StructLayout(LayoutKind.Sequential, Size = 140)] internal struct CPrefGrafico { }
[StructLayout(LayoutKind.Sequential, Size = 140)] internal struct CPrefImprimir { }
[StructLayout(LayoutKind.Sequential, Size = 476)] internal struct CPrefReplanteo { }
[StructLayout(LayoutKind.Sequential, Size = 140)] internal struct CPrefTramos { }
[StructLayout(LayoutKind.Sequential, Size = 120)] internal struct CProcesando { }
[StructLayout(LayoutKind.Sequential, Size = 124)] internal struct CProcesoInterseccion { }
[StructLayout(LayoutKind.Sequential, Size = 128)] internal struct CProlongarRecortarRecta { }
[StructLayout(LayoutKind.Sequential, Size = 300)] internal struct CProyectarTransversalesDlg { }
[StructLayout(LayoutKind.Sequential, Size = 200)] internal struct CQuePerfil { }
[StructLayout(LayoutKind.Sequential, Size = 120)] internal struct CQuePerfilLon { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CRecuadro { }
[StructLayout(LayoutKind.Sequential, Size = 560)] internal struct CReplanteo { }
[StructLayout(LayoutKind.Sequential, Size = 120)] internal struct CSTPAgregarManualmentePeraltes { }
[StructLayout(LayoutKind.Sequential, Size = 128)] internal struct CSTPAgregarPeraltesPorIncrementos { }
/// <summary>
/// Interval list n has its head at 1112 + 48n + 44, which is 1156 for n = 0 and 1300 for n = 3, the
/// last of the four. The _TRAMOS heads at 1496 + 4n and the _PERALTES head at 1516 bring the record
/// to 1520. Module1's fib, fic and fid free these chains through such a head and zero it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1520)] internal struct CSeccionTipo { } // 4 _INTERVALO heads at 1112+48n+44, _TRAMOS heads 1496+4n, _PERALTES head 1516
[StructLayout(LayoutKind.Sequential, Size = 136)] internal struct CSeleccionCapasDlg { }
[StructLayout(LayoutKind.Sequential, Size = 200)] internal struct CSeleccionarBloque { }
[StructLayout(LayoutKind.Sequential, Size = 376)] internal struct CSeleccionarCapa { }
[StructLayout(LayoutKind.Sequential, Size = 204)] internal struct CSeleccionarEstilo { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CSiguiente { }
[StructLayout(LayoutKind.Sequential, Size = 152)] internal struct CStpEscalarDlg { }
[StructLayout(LayoutKind.Sequential, Size = 288)] internal struct CSumarPK { }
[StructLayout(LayoutKind.Sequential, Size = 120)] internal struct CSumarVertice { }
/// <summary>
/// Two doubles at 8 and 16 and the link pointers at 24 and 28 fill the 32 bytes. Its length and
/// link offsets are the same as those of _PERALTES.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct CTPeraltes { } // distance 8, value 16, next 24, prev 28
[StructLayout(LayoutKind.Sequential, Size = 144)] internal struct CTRNCambiarLongitudDlg { }
[StructLayout(LayoutKind.Sequential, Size = 200)] internal struct CTRNImportarPolilineas3D { }
[StructLayout(LayoutKind.Sequential, Size = 380)] internal struct CTRNProlongar { }
[StructLayout(LayoutKind.Sequential, Size = 380)] internal struct CTRNRecortar { }
[StructLayout(LayoutKind.Sequential, Size = 472)] internal struct CTablaDePeraltes { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CTablaPeraltes { } // head 4
[StructLayout(LayoutKind.Sequential, Size = 212)] internal struct CTamTransversal { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CTipoConfiguracion { }
[StructLayout(LayoutKind.Sequential, Size = 84)] internal struct CToolBarColor { }
[StructLayout(LayoutKind.Sequential, Size = 84)] internal struct CTree { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CTriang { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CUsos { } // the line normaliser of the cross-section import (nxp), at CImportarTransversales + 492
[StructLayout(LayoutKind.Sequential, Size = 128)] internal struct CValorIncremento { }
[StructLayout(LayoutKind.Sequential, Size = 200)] internal struct CValoresClotoide { }
[StructLayout(LayoutKind.Sequential, Size = 200)] internal struct CVerErroresSeccionTipo { }
[StructLayout(LayoutKind.Sequential, Size = 84)] internal struct CViewPro { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CVolCapas { }
/// <summary>
/// Its pages are built by Module1's fah, fas, fbd, fbv and fek. Its own message map (fad) chains to
/// CWnd's map rather than CDialog's.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 2344)] internal struct CVolumenConfigurarTransporte { } // pages 176-2120 (Module1.PropertySheetConstructors.cs)
/// <summary>
/// Page zeroes all 232 bytes, then constructs seven CStrings at 204, 208, …, 228. The last one ends
/// at 228 + 4 = 232.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 232)] internal struct CVolumenConfigurarTransporte1 { }
/// <summary>
/// The CStrings sit at 136 and at 184 through 204, so the last one ends at 204 + 4 = 208.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 208)] internal struct CVolumenConfigurarTransporte2 { }
[StructLayout(LayoutKind.Sequential, Size = 136)] internal struct CVolumenConfigurarTransporte3 { }
[StructLayout(LayoutKind.Sequential, Size = 1364)] internal struct CVolumenConfigurarTransporte4 { }
[StructLayout(LayoutKind.Sequential, Size = 28)] internal struct _FILETRIANG { }
/// <summary>
/// The next pointer at 36 is the link fib's FreeChain follows when it frees a segment's grid list.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 44)] internal struct _GRID { } // next 36, prev 40
/// <summary>
/// The ten _TRAMOS pointers run from 8 to 8 + 4·9 = 44. The next pointer at 48 is the link fid
/// follows.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 56)] internal struct _INTERVALO { } // key 0, ten _TRAMOS* 8..44, next 48, prev 52
[StructLayout(LayoutKind.Sequential, Size = 56)] internal struct _LIN { }
/// <summary>
/// fic frees a list of these through the next pointer at 24.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct _PERALTES { } // key 0, next 24, prev 28
[StructLayout(LayoutKind.Sequential, Size = 56)] internal struct _RECUADRO { } // key 32, next 48, prev 52
/// <summary>
/// fib reads the next pointer at 60 before it frees a segment. It frees the grid chain whose head
/// is at 56 first.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct _TRAMOS { } // name 0, 32, 36, flags 40/41, grid list 56, next 60
[StructLayout(LayoutKind.Sequential, Size = 28)] internal struct _TRIANG { }

namespace ATL
{
    /// <summary>CString (CStringT&lt;wchar_t&gt;): one 4-byte pointer; the stand-ins take it as CString.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct bo { }
}

/// <summary>gcroot&lt;String^&gt; of the start-up code (x86: a GCHandle, 4 bytes).</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct j { }

/// <summary>The start-up code's LanguageSupport, progress states and module type (its C++/CLI start-up support).</summary>
namespace f
{
    /// <summary>
    /// Module1.InitializeCore takes a pointer to this 4-byte record and passes it on to
    /// InitializeDefaultAppDomain and InitializeUninitializer without reading it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct LanguageSupport { }
    internal static class Progress
    {
        /// <summary>
        /// Continue is 0, so each Progress.State field of Module1 holds Continue until
        /// InitializeCore moves it to Started and then Finished, or straight to Finished.
        /// </summary>
        internal enum State { Continue = 0, Started = 1, Finished = 2 }
    }
    internal class ThisModule { }
}
