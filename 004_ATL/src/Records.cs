// Native records of 004_ATL that the code reads by offset (x86 layouts): the types its files name.
// Sizes where the code allocates the record or reaches into it; fields only where the code reads them by name.
// A pointer field is a 4-byte slot (int) read and written through a property of the pointer type.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CGeometria { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CAlineaciones { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CClotoide { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CDirIni { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CCoordenadas { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CLineas { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CPerfill { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct libreria { }
// The custom point entity: an AcDbEntity (8 bytes) followed by its AcGePoint3d at +8.
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct CEntidadPunto { }
// CLongitudinal: per profile type i, a count at 48 + 8i and the _PERFILES list head at 52 + 8i (5 types).
[StructLayout(LayoutKind.Sequential, Size = 88)] internal struct CLongitudinal { }
// CFicheroIdioma: the _CADENA list head at +8. _CADENA: next at +8.
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CFicheroIdioma { }
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _CADENA { }
// CPuntoProp: the _PUNTOPROP list head at +4. _PUNTOPROP: a CPunto at +24, next at +296.
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CPuntoProp { }
[StructLayout(LayoutKind.Sequential, Size = 304)] internal struct _PUNTOPROP { }
// List nodes freed by the code: next link at +36 (PolyNode, _PERFILL), +108 (_EDITOR), +32 (_LINEASS).
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct PolyNode { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct _EDITOR { }
[StructLayout(LayoutKind.Sequential, Size = 36)] internal struct _LINEASS { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _PERFILL { }
// AcArray<AcGePoint2d> / AcArray<AcGePoint3d>: data 0, physical length 4, logical length 8, grow length 12.
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Point2dList { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Point3dList { }
// Records holding a CPosicion at +516 (_DGENERAL) or a CPunto at +264 / +1000.
[StructLayout(LayoutKind.Sequential, Size = 528)] internal struct _DGENERAL { }
[StructLayout(LayoutKind.Sequential, Size = 536)] internal struct CopyPointDefect { }
[StructLayout(LayoutKind.Sequential, Size = 1272)] internal struct LayerPropertiesDefect { }
// Terrain model (MDT): CMDTVar holds flag 8, count 12, extents 16..56, list heads _PUNTOS 64, _LINEAS 68,
// _TRIANGULOS 72, _LINEASROTURA 76, _CONTORNOS 80, _CURVASNIVEL 84, the configuration at 88, _HAZPUNTOS 648.
[StructLayout(LayoutKind.Sequential, Size = 652)] internal struct CMDTVar { }
[StructLayout(LayoutKind.Sequential, Size = 536)] internal struct _MDTCONFIGURACION { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _PUNTOS { }      // break-line flag 28, next 32, prev 36
[StructLayout(LayoutKind.Sequential, Size = 28)] internal struct _LINEAS { }      // next 24
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct _TRIANGULOS { }  // next 28
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct HazNode { }      // next 16
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _HAZPUNTOS { }    // HazNode list 0, next 4
[StructLayout(LayoutKind.Sequential, Size = 268)] internal struct _LINEASROTURA { } // _LINEAS list 260, next 264
[StructLayout(LayoutKind.Sequential, Size = 268)] internal struct _CONTORNOS { }    // _PUNTOS list 260, next 264
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct _CURVASNIVEL { }    // _PUNTOS list 12, next 16
// Terrain intersections: the fields CopyTerrainIntersection copies lie between +8 and +1104 in both.
[StructLayout(LayoutKind.Sequential, Size = 1104)] internal struct CTerrenoInterseccion { }
[StructLayout(LayoutKind.Sequential, Size = 1104)] internal struct CVarTerrenoInterseccion { }

/// <summary>An alignment element (152 bytes): its data, a 16-byte description, next at +144, previous at +148.</summary>
[StructLayout(LayoutKind.Explicit, Size = 152)]
internal unsafe struct _ALINEACION
{
    [FieldOffset(0)] internal int NumElemento;
    [FieldOffset(4)] internal bool marcado;
    [FieldOffset(8)] internal int Algo;
    [FieldOffset(12)] internal int tipo;
    [FieldOffset(16)] internal int elemento;
    [FieldOffset(20)] internal bool sinoR;
    [FieldOffset(24)] internal double radio;
    [FieldOffset(32)] internal bool sinoP1;
    [FieldOffset(40)] internal double clot1;
    [FieldOffset(48)] internal bool sinoP2;
    [FieldOffset(56)] internal double clot2;
    [FieldOffset(64)] internal double x1;
    [FieldOffset(72)] internal double y1;
    [FieldOffset(80)] internal double x2;
    [FieldOffset(88)] internal double y2;
    [FieldOffset(96)] internal double xc;
    [FieldOffset(104)] internal double yc;
    [FieldOffset(112)] internal double desarrollo;
    [FieldOffset(120)] internal double desplazado;
    [FieldOffset(128)] internal fixed sbyte descripcion[16];
    [FieldOffset(144)] int sig;
    [FieldOffset(148)] int ant;
    internal _ALINEACION* Sig { get => (_ALINEACION*)sig; set => sig = (int)value; }
    internal _ALINEACION* Ant { get => (_ALINEACION*)ant; set => ant = (int)value; }
}

/// <summary>An axis element (184 bytes): its data, a 48-byte description, next at +176, previous at +180.</summary>
[StructLayout(LayoutKind.Explicit, Size = 184)]
internal unsafe struct AxisElement
{
    [FieldOffset(0)] internal int NumElemento;
    [FieldOffset(4)] internal int DeQueAlineacion;
    [FieldOffset(8)] internal bool marcado;
    [FieldOffset(12)] internal int TipoClotoide;
    [FieldOffset(16)] internal int Algo;
    [FieldOffset(24)] internal double PK;
    [FieldOffset(32)] internal int Elemento;
    [FieldOffset(40)] internal double xP1;
    [FieldOffset(48)] internal double yP1;
    [FieldOffset(56)] internal double xP2;
    [FieldOffset(64)] internal double yP2;
    [FieldOffset(72)] internal double Radio;
    [FieldOffset(80)] internal double Parametro;
    [FieldOffset(88)] internal double Longitud;
    [FieldOffset(96)] internal double Az1;
    [FieldOffset(104)] internal double Az2;
    [FieldOffset(112)] internal double xCentro;
    [FieldOffset(120)] internal double yCentro;
    [FieldOffset(128)] internal fixed sbyte Descripcion[48];
    [FieldOffset(176)] int sig;
    [FieldOffset(180)] int ant;
    internal AxisElement* Sig { get => (AxisElement*)sig; set => sig = (int)value; }
    internal AxisElement* Ant { get => (AxisElement*)ant; set => ant = (int)value; }
}

/// <summary>A stake-out point (120 bytes): chainage, element, X Y height, number and code texts, next at +108.</summary>
[StructLayout(LayoutKind.Explicit, Size = 120)]
internal unsafe struct _PUNTOSREPLANTEO
{
    [FieldOffset(0)] internal double PK;
    [FieldOffset(8)] internal int elemento;
    [FieldOffset(16)] internal double X;
    [FieldOffset(24)] internal double Y;
    [FieldOffset(32)] internal double Altura;
    [FieldOffset(40)] internal fixed sbyte Numero[20];
    [FieldOffset(60)] internal fixed sbyte Codigo[48];
    [FieldOffset(108)] int sig;
    [FieldOffset(112)] int ant;
    internal _PUNTOSREPLANTEO* Sig { get => (_PUNTOSREPLANTEO*)sig; set => sig = (int)value; }
    internal _PUNTOSREPLANTEO* Ant { get => (_PUNTOSREPLANTEO*)ant; set => ant = (int)value; }
}

/// <summary>An error string node (120 bytes): the text, next at +112.</summary>
[StructLayout(LayoutKind.Explicit, Size = 120)]
internal unsafe struct ErrorStringNode
{
    [FieldOffset(112)] int sig;
    internal ErrorStringNode* Sig { get => (ErrorStringNode*)sig; set => sig = (int)value; }
}

/// <summary>A plan line (112 bytes): flags 8/9, three points at 16/40/64, doubles 88/96, next 104, previous 108.</summary>
[StructLayout(LayoutKind.Explicit, Size = 112)]
internal unsafe struct Planta
{
    [FieldOffset(104)] int next;
    internal Planta* siguiente { get => (Planta*)next; set => next = (int)value; }
}

/// <summary>A vertical profile vertex (72 bytes). Stations are held in yPt and elevations in xPt.</summary>
[StructLayout(LayoutKind.Explicit, Size = 72)]
internal unsafe struct _PERFILES
{
    [FieldOffset(8)] internal double yPt;
    [FieldOffset(16)] internal double xPt;
    [FieldOffset(24)] internal double incrementoCota;
    [FieldOffset(32)] internal double Desplazado;
    [FieldOffset(40)] internal double Radio;
    [FieldOffset(48)] internal double Espesor;
    [FieldOffset(56)] internal sbyte acuerdo;
    [FieldOffset(57)] internal sbyte dobleAcuerdo;
    [FieldOffset(60)] int sig;
    [FieldOffset(64)] int ant;
    internal _PERFILES* Sig { get => (_PERFILES*)sig; set => sig = (int)value; }
    internal _PERFILES* Ant { get => (_PERFILES*)ant; set => ant = (int)value; }
}
