// Native records of 006_Transversales used by its computing half (x86 layouts; only the sizes and the
// fields read by name; the code reads the rest by byte offset).
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CGeometria { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CVolumen { }          // head 4
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _VOLUMEN { }         // pk 0, sd 8, st 16, err 24, next 28, prev 32
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct _MOVIDO { }          // next 16
[StructLayout(LayoutKind.Sequential, Size = 56)] internal struct _TRANSPORTE { }      // lists 40 / 44, next 48
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CDirIni { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _RPKS { }            // pk 0, flag 8, 9, 16, 24, prev 32, next 36
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _PREAL { }           // next 8
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct _PKSTR { }           // next 28
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct bh { }               // CArray: data 0, capacity 4, size 8, grow 12
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct kl { }               // the same, 16-byte elements
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct di { }               // the same, 24-byte elements
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CUsos { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CPerfill { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _PTRPERFILL { }       // point list 0, next 4
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _PERFILL { }         // x y z 0/8/16, pk 24, prev 32, next 36
[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct _STPTALUDGRID { }     // buffer 0, 4, doubles 8..48, next 56, prev 60
[StructLayout(LayoutKind.Sequential, Size = 292)] internal struct _STPTALUD { }       // grid list 280, next 284, prev 288
[StructLayout(LayoutKind.Sequential, Size = 1304)] internal struct _ASOCIADOS { }
[StructLayout(LayoutKind.Sequential, Size = 56)] internal struct _BLOQUE { }
[StructLayout(LayoutKind.Sequential, Size = 1616)] internal struct _STPBLOQUE { }     // next 1608
[StructLayout(LayoutKind.Sequential, Size = 72)] internal struct _PERF { }            // 0, 4, 8, 12, 16, buffer 20, 24, 25, doubles 32/40/48, 56, next 60, prev 64
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct _TRANS { }           // id 0, 4, 5, perf list 8, next 12, prev 16
[StructLayout(LayoutKind.Sequential, Size = 288)] internal struct _PKTRANS { }        // pk 0, flag 8, name 9, 268, trans list 272, tree item 276, next 280, prev 284
[StructLayout(LayoutKind.Sequential, Size = 1064)] internal struct _CONFIGTRANS { }   // id 0, 4, 8, 9, 12, name 16, 272, flag 528, 532, 536, tree item 1052, next 1056, prev 1060
[StructLayout(LayoutKind.Sequential, Size = 120)] internal struct _SUBVOL { }         // next 112, prev 116
[StructLayout(LayoutKind.Sequential, Size = 528)] internal struct _VOL { }            // subvolumes 512, tree item 516, next 520, prev 524
[StructLayout(LayoutKind.Sequential, Size = 276)] internal struct _TRNRPKS { }        // 0, name 4, rpks list 260, 264, next 268, prev 272
[StructLayout(LayoutKind.Sequential, Size = 1968)] internal struct CTrans { }         // CGeometria 1964
[StructLayout(LayoutKind.Sequential, Size = 112)] internal struct Planta { }          // next 104, 108
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct libreria { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct CMDT { }             // max x y z 16/24/32, min x y z 40/48/56
[StructLayout(LayoutKind.Sequential, Size = 656)] internal struct CMDTVar { }         // bounds 16..56, lists 64..84, configuration 88, 648
[StructLayout(LayoutKind.Sequential, Size = 536)] internal struct _MDTCONFIGURACION { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _PUNTOS { }          // x y z 0/8/16, flag 28, next 32, prev 36
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct _LINEAS { }          // next 24
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct _TRIANGULOS { }      // next 28
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct _HAZ { }             // next 16
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _HAZPUNTOS { }        // _HAZ list 0, next 4
[StructLayout(LayoutKind.Sequential, Size = 272)] internal struct _LINEASROTURA { }   // _LINEAS list 260, next 264
[StructLayout(LayoutKind.Sequential, Size = 272)] internal struct _CONTORNOS { }      // points 260, next 264, prev 268
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct _CURVASNIVEL { }     // points 12, next 16
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CEditorCodigos { }    // head 4
[StructLayout(LayoutKind.Sequential, Size = 856)] internal struct CCodigo { }         // index 848, next 852
[StructLayout(LayoutKind.Sequential, Size = 1104)] internal struct CVarTerrenoInterseccion { }
[StructLayout(LayoutKind.Sequential, Size = 1104)] internal struct CTerrenoInterseccion { }
[StructLayout(LayoutKind.Sequential, Size = 56)] internal struct _DEFECTOPEGARVERTICESPKS { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CPuntoProp { }        // head 4
[StructLayout(LayoutKind.Sequential, Size = 304)] internal struct _PUNTOPROP { }      // CPunto 24, next 296
[StructLayout(LayoutKind.Sequential, Size = 272)] internal struct CPunto { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CClotoide { }
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CPosicion { }

namespace a
{
    // The 24-byte vertex (x 0, y 8, z 16) of the polygon functions.
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ec { }
}
