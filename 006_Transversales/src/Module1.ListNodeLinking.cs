using System;

// Missing own functions of 006_Transversales on the computing half's paths, written from their callers.
internal unsafe partial class Module1
{
    // Geometry under their generated names: azimuth, polar point, distance, signed distance to a line.
    internal static double gkd(CGeometria* g, double* origen, double* destino) => Acimut(g, origen, destino);
    internal static void gke(CGeometria* g, double* punto, double* origen, double d, double ang) => PuntoPolar(g, punto, origen, d, ang);
    internal static double gkf(CGeometria* g, double* origen, double* destino) => Distancia(g, origen, destino);
    internal static double gkh(CGeometria* g, double* origen, double* destino, double l, double o) => DistanciaRecta(g, origen, destino, l, o);

    // CPunto's destructor: the point owns no memory.
    internal static void gwq(CPunto* punto) { }

    // CArray growth (data 0, capacity 4, size 8): new storage of nuevo elements, the kept elements copied.
    internal static void gly(kl* array, int nuevo) => Realocar((byte*)array, nuevo, 16);
    internal static void gmf(di* array, int nuevo) => Realocar((byte*)array, nuevo, 24);
    static void Realocar(byte* array, int nuevo, int ancho)
    {
        byte* datos = (byte*)malloc((uint)(nuevo * ancho));
        byte* viejos = (byte*)*(int*)array;
        if (viejos != null)
        {
            int n = Math.Min(*(int*)(array + 8), nuevo);
            Buffer.MemoryCopy(viejos, datos, (long)nuevo * ancho, (long)n * ancho);
            Crt.free(viejos);
        }
        *(int*)array = (int)datos;
        *(int*)(array + 4) = nuevo;
    }

    // gob / goc: FreeList / CountList (the slope dialog passes the CTrans pointer as an int).
    internal static bool gob(CTrans* t, _CONFIGTRANS** l) => FreeList(t, l);
    internal static bool gob(CTrans* t, _PKTRANS** l) => FreeList(t, l);
    internal static bool gob(int t, _STPTALUD** l) => FreeList((CTrans*)t, l);
    internal static int goc(int t, _STPTALUDGRID* l) => CountList((CTrans*)t, l);

    // Links a new node into a list: at the tail when posicion is null; after posicion when it is the
    // tail and insertar is false; otherwise in front of posicion (as AddProfilePoint does).
    static byte* Enlazar(byte* nodo, int* lista, byte* posicion, bool insertar, int sig, int ant)
    {
        if (*lista == 0) { *lista = (int)nodo; return nodo; }
        if (posicion == null)
            for (posicion = (byte*)*lista; *(int*)(posicion + sig) != 0; posicion = (byte*)*(int*)(posicion + sig)) { }
        if (*(int*)(posicion + sig) == 0 && !insertar)
        {
            *(int*)(posicion + sig) = (int)nodo;
            *(int*)(nodo + ant) = (int)posicion;
        }
        else
        {
            byte* previo = (byte*)*(int*)(posicion + ant);
            if (previo == null) *lista = (int)nodo; else *(int*)(previo + sig) = (int)nodo;
            *(int*)(nodo + ant) = (int)previo;
            *(int*)(nodo + sig) = (int)posicion;
            *(int*)(posicion + ant) = (int)nodo;
        }
        return nodo;
    }

    // goe: a new configuration / PK / section / profile / slope-row node, filled from the arguments.
    internal static _CONFIGTRANS* goe(CTrans* t, _CONFIGTRANS** lista, _CONFIGTRANS* posicion, bool insertar, int id, int tipo, int v4, bool b8, bool b9, int v12, sbyte* nombre, sbyte* texto, bool activo, bool b536, int v1, int v2, int item)
    {
        byte* n = (byte*)@new(1064u);
        if (n == null) return null;
        *(int*)n = id; *(int*)(n + 532) = tipo; *(int*)(n + 4) = v4; *(bool*)(n + 8) = b8; *(bool*)(n + 9) = b9; *(int*)(n + 12) = v12;
        Crt.strcpy((sbyte*)(n + 16), nombre); Crt.strcpy((sbyte*)(n + 272), texto);
        *(bool*)(n + 528) = activo; *(bool*)(n + 536) = b536; *(int*)(n + 1052) = item;
        return (_CONFIGTRANS*)Enlazar(n, (int*)lista, (byte*)posicion, insertar, 1056, 1060);
    }

    internal static _PKTRANS* goe(CTrans* t, _PKTRANS** lista, _PKTRANS* posicion, bool insertar, double pk, sbyte* nombre, int v268, bool marcado, int secciones, int item)
    {
        byte* n = (byte*)@new(288u);
        if (n == null) return null;
        *(double*)n = pk; Crt.strcpy((sbyte*)(n + 9), nombre); *(int*)(n + 268) = v268; *(bool*)(n + 8) = marcado;
        *(int*)(n + 272) = secciones; *(int*)(n + 276) = item;
        return (_PKTRANS*)Enlazar(n, (int*)lista, (byte*)posicion, insertar, 280, 284);
    }

    internal static _TRANS* goe(CTrans* t, _TRANS** lista, _TRANS* posicion, bool insertar, int id, bool b4, bool b5, int perfiles)
    {
        byte* n = (byte*)@new(20u);
        if (n == null) return null;
        *(int*)n = id; *(bool*)(n + 4) = b4; *(bool*)(n + 5) = b5; *(int*)(n + 8) = perfiles;
        return (_TRANS*)Enlazar(n, (int*)lista, (byte*)posicion, insertar, 12, 16);
    }

    internal static _PERF* goe(CTrans* t, _PERF** lista, _PERF* posicion, bool insertar, double* valores, bool b24, int v4, int v12, int v0, bool b25, int buffer, int v56, int v8, int v16)
    {
        byte* n = (byte*)@new(72u);
        if (n == null) return null;
        *(double*)(n + 32) = valores[0]; *(double*)(n + 40) = valores[1]; *(double*)(n + 48) = valores[2];
        *(bool*)(n + 24) = b24; *(int*)(n + 4) = v4; *(int*)(n + 12) = v12; *(int*)n = v0; *(bool*)(n + 25) = b25;
        *(int*)(n + 20) = buffer; *(int*)(n + 56) = v56; *(int*)(n + 8) = v8; *(int*)(n + 16) = v16;
        return (_PERF*)Enlazar(n, (int*)lista, (byte*)posicion, insertar, 60, 64);
    }

    internal static _STPTALUDGRID* goe(int t, _STPTALUDGRID** lista, _STPTALUDGRID* posicion, bool insertar, double v8, double v16, bool b4, int buffer)
    {
        byte* n = (byte*)@new(64u);
        if (n == null) return null;
        InitStpTaludGrid((_STPTALUDGRID*)n);
        *(double*)(n + 8) = v8; *(double*)(n + 16) = v16; *(bool*)(n + 4) = b4; *(int*)n = buffer;
        return (_STPTALUDGRID*)Enlazar(n, (int*)lista, (byte*)posicion, insertar, 56, 60);
    }

    // gof: unlinks a node, frees it and returns the node after it (null when it was the tail).
    static byte* Desenlazar(int* lista, byte* nodo, int sig, int ant)
    {
        if (*lista == 0 || nodo == null) return null;
        byte* previo = (byte*)*(int*)(nodo + ant);
        byte* siguiente = (byte*)*(int*)(nodo + sig);
        if (previo == null) *lista = (int)siguiente; else *(int*)(previo + sig) = (int)siguiente;
        if (siguiente != null) *(int*)(siguiente + ant) = (int)previo;
        delete(nodo);
        return siguiente;
    }

    internal static _TRNRPKS* gof(CTrans* t, _TRNRPKS** lista, _TRNRPKS* nodo) => (_TRNRPKS*)Desenlazar((int*)lista, (byte*)nodo, 268, 272);
    internal static _SUBVOL* gof(CTrans* t, _SUBVOL** lista, _SUBVOL* nodo) => (_SUBVOL*)Desenlazar((int*)lista, (byte*)nodo, 112, 116);
    internal static _STPTALUDGRID* gof(int t, _STPTALUDGRID** lista, _STPTALUDGRID* nodo)
    {
        if (nodo != null && *(int*)nodo != 0) free((void*)*(int*)nodo);
        return (_STPTALUDGRID*)Desenlazar((int*)lista, (byte*)nodo, 56, 60);
    }

    // gow: the number of PKs flagged (byte 8).
    internal static int gow(CTrans* t, _PKTRANS* pk)
    {
        int cuenta = 0;
        for (; pk != null; pk = (_PKTRANS*)*(int*)((byte*)pk + 280))
            if (*((byte*)pk + 8) != 0) cuenta++;
        return cuenta;
    }

    // gpo: a copy of a slope type with its rows, linked into lista (an address, or 0 for none) at posicion.
    internal static _STPTALUD* gpo(int t, _STPTALUD* origen, int lista, int posicion, bool insertar, int id)
    {
        byte* n = (byte*)@new(292u);
        if (n == null) return null;
        Buffer.MemoryCopy(origen, n, 280, 280);
        if (id != -1) *(int*)n = id;
        _STPTALUDGRID* ultima = null;
        for (byte* f = (byte*)*(int*)((byte*)origen + 280); f != null; f = (byte*)*(int*)(f + 56))
            ultima = goe(t, (_STPTALUDGRID**)(n + 280), ultima, false, *(double*)(f + 8), *(double*)(f + 16), *(bool*)(f + 4), 0);
        for (byte* f = (byte*)*(int*)((byte*)origen + 280), c = (byte*)*(int*)(n + 280); f != null; f = (byte*)*(int*)(f + 56), c = (byte*)*(int*)(c + 56))
            Buffer.MemoryCopy(f + 24, c + 24, 32, 32);
        if (lista != 0) Enlazar(n, (int*)lista, (byte*)posicion, insertar, 284, 288);
        return (_STPTALUD*)n;
    }

    // gks: a new station node (InicializarRpk layout) linked at posicion.
    internal static _RPKS* gks(CGeometria* g, _RPKS** lista, _RPKS* posicion, bool insertar, double pk, bool marcado, int tipo, double a, double b)
    {
        byte* n = (byte*)@new(40u);
        if (n == null) return null;
        InicializarRpk((_RPKS*)n);
        *(double*)n = pk; *(bool*)(n + 8) = marcado; *(sbyte*)(n + 9) = (sbyte)tipo; *(double*)(n + 16) = a; *(double*)(n + 24) = b;
        return (_RPKS*)Enlazar(n, (int*)lista, (byte*)posicion, insertar, 36, 32);
    }

    // gku: relinks the station list in order of chainage (ascending when ascendente).
    internal static void gku(CGeometria* g, _RPKS** lista, bool ascendente)
    {
        byte* resto = (byte*)*(int*)lista;
        *(int*)lista = 0;
        while (resto != null)
        {
            byte* nodo = resto;
            resto = (byte*)*(int*)(nodo + 36);
            *(int*)(nodo + 32) = 0; *(int*)(nodo + 36) = 0;
            byte* p = (byte*)*(int*)lista;
            while (p != null && (ascendente ? *(double*)p <= *(double*)nodo : *(double*)p >= *(double*)nodo)) p = (byte*)*(int*)(p + 36);
            Enlazar(nodo, (int*)lista, p, p != null, 36, 32);
        }
    }
}
