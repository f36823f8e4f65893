/*
 * Provides unmanaged helpers for alignment and longitudinal-profile work. It covers angle
 * arithmetic in gon (400 per turn, with radians converted by 200/π), a stepwise search for the
 * tangent points between two circles, and malloc/free management of several doubly linked lists
 * joined through Sig and Ant (Planta lists through siguiente). Angle helpers write their results
 * through pointer arguments and return 5100 or -5001. List helpers take the head by reference so
 * they can replace or clear it. The profile routines walk a _PERFILES list with the station in yPt
 * and the elevation in xPt, interpolating linearly and switching to a parabola near profiles whose
 * Radio and Desplazado describe a curve; the flags that UpdateProfileFlags sets, and that
 * ProcessProfileNode refreshes after an edit, decide which case ComputeProfileElevation takes.
 */
using System;
using System.Runtime.InteropServices;

unsafe partial class Module1
{

    // ==================== Geomatemáticas ====================

    internal static short ComputeOffsetBearing(CGeometria* gmt,
        double desplaza, double cuerda,
        double* az1, double* az2,
        double* az)
    {
        // Combines the agl and agj values of az1 and az2 with the signed offset and chord into an
        // angle, then passes it with |desplaza| and az1 to agk, which writes az. Returns -5001 for
        // a zero offset or an agl value under 0.001, otherwise 5100.
        double azAux, despAbs, cuerdaAbs, radioCalc, resultado;

        if (desplaza == 0)
            return -5001;

        despAbs = desplaza;
        if (desplaza < 0) despAbs = -despAbs;

        cuerdaAbs = cuerda;
        if (cuerda < 0) cuerdaAbs = -cuerdaAbs;

        azAux = agl(gmt, az1, az2);
        if (azAux < 0.001)
            return -5001;

        // Math.Acos(0) * 2 is π, so this converts the arc cosine from radians to gon: for azAux 10
        // and despAbs 10, acos(0.5) = π/3 gives 66.667 gon. If azAux exceeds twice despAbs, the
        // argument passes 1 and Math.Acos yields NaN, which carries into the result.
        radioCalc = Math.Acos(azAux / (2 * despAbs)) * 200.0 / (Math.Acos(0) * 2);
        // The chord-to-offset ratio, compared with π, decides on which side of the agj value the
        // angle is applied, and the sign of desplaza flips that side again.
        if ((cuerdaAbs / despAbs) > (Math.Acos(0) * 2))
        {
            resultado = (desplaza > 0)
                ? agj(gmt, az1, az2) - radioCalc
                : agj(gmt, az1, az2) + radioCalc;
        }
        else
        {
            resultado = (desplaza > 0)
                ? agj(gmt, az1, az2) + radioCalc
                : agj(gmt, az1, az2) - radioCalc;
        }

        // radioCalc lies between 0 and 200 gon, so one correction each way brings the result into
        // [0, 400) whenever the agj value is already in that range.
        if (resultado < 0) resultado = 400.0 + resultado;
        if (resultado >= 400) resultado -= 400.0;

        // Only the magnitude of the offset is passed here; its sign has already been used to
        // choose the direction.
        agk(gmt, az, az1, despAbs, resultado);
        return 5100;
    }

    /// <summary>
    /// Turns the agj value of az1 and az2 by a quarter turn, adding 100 gon for a positive chord
    /// and subtracting it for a negative one, and writes the result to az. Only the sign of cuerda
    /// matters; zero returns -5001 and leaves az unchanged.
    /// </summary>
    internal static short ComputeNextBearing(CGeometria* gmt,
        double* az1, double cuerda,
        double* az2, double* az)
    {
        double signo;

        if (cuerda == 0) return -5001;

        signo = (cuerda > 0) ? 100.0 : -100.0;
        *az = agj(gmt, az1, az2) + signo;
        if (*az < 0) *az += 400.0;
        if (*az >= 400) *az -= 400.0;
        return 5100;
    }

    /// <summary>
    /// Turns the agj value by +100 gon when sinosubir is true and by -100 otherwise, then wraps
    /// into [0, 400). Unlike ComputeNextBearing it has no failure case and always returns 5100.
    /// </summary>
    internal static short ComputeBearingOffset(CGeometria* gmt,
        double* az1, double* az2, [MarshalAs(UnmanagedType.U1)] bool sinosubir,
        double* az)
    {
        double signo;

        signo = sinosubir ? 100.0 : -100.0;
        *az = agj(gmt, az1, az2) + signo;
        if (*az >= 400) *az -= 400.0;
        if (*az < 0) *az += 400.0;
        return 5100;
    }

    /// <summary>
    /// Performs exactly the same computation as ComputeBearingOffset, with the same arguments and
    /// result.
    /// </summary>
    internal static short ComputeBearingOffsetAlt(CGeometria* gmt,
        double* az1, double* az2, [MarshalAs(UnmanagedType.U1)] bool sinosubir,
        double* az)
    {
        double signo;

        signo = sinosubir ? 100.0 : -100.0;
        *az = agj(gmt, az1, az2) + signo;
        if (*az >= 400) *az -= 400.0;
        if (*az < 0) *az += 400.0;
        return 5100;
    }

    /// <summary>
    /// Writes PuntoFinal through agk at distance |radio| from Centro, at the agj value of Centro
    /// and Punto turned by the central angle the arc length spans. Always returns 5100.
    /// </summary>
    internal static short ComputeArcEndBearing(CGeometria* gmt,
        double* Punto, double longitud, double radio,
        double* Centro, double* PuntoFinal)
    {
        double l = longitud;
        double r = radio;

        if (l < 0) l = -l;
        if (r < 0) r = -r;

        // Arc length over radius gives the central angle in radians. For longitud 31.416 and radio
        // 100 this is 0.31416 rad, which the next step turns into 20 gon. A radio of zero makes
        // the division infinite, or NaN when longitud is also zero.
        double angulo = l / r;
        double acimut;
        // The sign of radio, not of longitud, selects the turning direction, and each branch only
        // wraps on the side it can leave the range.
        if (radio > 0)
        {
            acimut = agj(gmt, Centro, Punto) + angulo * 200.0 / (Math.Acos(0) * 2);
            if (acimut >= 400) acimut -= 400.0;
        }
        else
        {
            acimut = agj(gmt, Centro, Punto) - angulo * 200.0 / (Math.Acos(0) * 2);
            if (acimut < 0) acimut = 400.0 + acimut;
        }
        agk(gmt, PuntoFinal, Centro, r, acimut);
        return 5100;
    }

    /// <summary>
    /// Calcula los puntos de tangencia de las rectas tangentes a dos circunferencias.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SolveIntersectionPoints(CGeometria* gmt,
        double* CentroAnt, double* CentroAct,
        double Distancia, double Desnivel,
        double* P1, double* P2,
        double* Pto1, double* Pto2)
    {
        // Distancia and Desnivel act as the signed radii of the circles around CentroAnt and
        // CentroAct. P1 and P2 receive the points on the first circle and Pto1 and Pto2 the
        // matching points on the second, one pair per tangent line.
        double DistCentros, DistAbs, DesnAbs;
        double angCentros, angTang;
        bool mismoSigno;

        DistCentros = agl(gmt, CentroAnt, CentroAct);
        angCentros = agj(gmt, CentroAnt, CentroAct);
        DistAbs = Math.Abs(Distancia);
        DesnAbs = Math.Abs(Desnivel);
        // Despite its name, mismoSigno is true when the radii have opposite signs; that selects
        // the pair of tangents crossing between the circles, while equal signs select the outer
        // pair.
        mismoSigno = ((Distancia > 0 && Desnivel < 0) || (Distancia < 0 && Desnivel > 0));
        // Returns false when the centres are too close for tangent lines to exist: one circle within
        // the other (outer pair) or the circles meeting (crossing pair).
        if (DistCentros <= (mismoSigno ? DistAbs + DesnAbs : Math.Abs(DistAbs - DesnAbs))) return false;

        // Equal radii within 0.001: the tangent points follow from the line of centres, so no
        // iteration is needed.
        if (DistAbs - 0.001 < DesnAbs && DistAbs + 0.001 > DesnAbs)
        {
            if (mismoSigno)
            {
                // For crossing tangents with equal radii, the angle at the first centre is
                // acos((r1 + r2) / d), converted to gon. The points on the second circle lie in
                // the opposite direction, hence the -200.
                angTang = Math.Acos((DistAbs + DesnAbs) / DistCentros) * 200.0 / Math.PI;
                agk(gmt, P1, CentroAnt, DistAbs, angCentros - angTang);
                agk(gmt, P2, CentroAnt, DistAbs, angCentros + angTang);
                agk(gmt, Pto1, CentroAct, DesnAbs, angCentros - angTang - 200.0);
                agk(gmt, Pto2, CentroAct, DesnAbs, angCentros + angTang - 200.0);
            }
            else
            {
                // Outer tangents of equal circles run parallel to the line of centres, so all four
                // points sit a quarter turn either side of it.
                agk(gmt, P1, CentroAnt, DistAbs, angCentros - 100.0);
                agk(gmt, P2, CentroAnt, DistAbs, angCentros + 100.0);
                agk(gmt, Pto1, CentroAct, DesnAbs, angCentros - 100.0);
                agk(gmt, Pto2, CentroAct, DesnAbs, angCentros + 100.0);
            }
            return true;
        }
        else if (!mismoSigno)
        {
            // Unequal radii are found by search from the larger circle, so the branch depends on
            // which radius is larger. The search starts a quarter turn off the line of centres.
            if (DistAbs > DesnAbs)
            {
                angTang = angCentros - 100.0;
                if (angTang < 0) angTang += 400.0;

                // Aproximación por pasos decimales: 6 refinamientos
                for (int iter = 0; iter < 6; iter++)
                {
                    // Each pass steps by 10^-iter gon (1, 0.1, … 0.00001). It advances until the
                    // trial line comes within the second radius, then backs off one step so the
                    // next, finer pass restarts just outside. An exact match ends the search
                    // early.
                    double paso = 1.0 / PowerInt(10.0, iter);
                    double aux2;
                    while (true)
                    {
                        // P1 is placed on the first circle at angTang, and P2 10000 units from P1
                        // at angTang + 100, a quarter turn from P1's angle. The absolute agm value
                        // for P1, P2 and the second centre is then compared with the second
                        // radius.
                        agk(gmt, P1, CentroAnt, DistAbs, angTang);
                        agk(gmt, P2, P1, 10000.0, angTang + 100.0);
                        aux2 = Math.Abs(agm(gmt, P1, P2, CentroAct[0], CentroAct[1]));
                        if (aux2 <= DesnAbs) break;
                        angTang += paso;
                    }
                    if (aux2 == DesnAbs) break;
                    angTang -= paso;
                }

                // Both outputs are recomputed because the trial lines overwrote P1 and P2. For
                // outer tangents the contact points on both circles share the same angle.
                agk(gmt, P1, CentroAnt, DistAbs, angTang);
                agk(gmt, Pto1, CentroAct, DesnAbs, angTang);

                // The second tangent mirrors the first: its angle is as far on the other side of
                // angCentros + 100 as the first was from angCentros - 100. For angCentros 150 and
                // a found angle of 56, the mirror is 250 - 6 = 244.
                angTang = angCentros + 100.0 - Math.Abs(angTang - (angCentros - 100.0));
                if (angTang >= 400) angTang -= 400.0;
                if (angTang < 0) angTang += 400.0;

                agk(gmt, P2, CentroAnt, DistAbs, angTang);
                agk(gmt, Pto2, CentroAct, DesnAbs, angTang);
            }
            else
            {
                // When the second circle is larger, the search runs from CentroAct. The direction
                // of the centre line is reversed by 200 gon, and the step direction is reversed as
                // well.
                angCentros += 200.0;
                if (angCentros >= 400) angCentros -= 400.0;
                angTang = angCentros + 100.0;
                if (angTang >= 400) angTang -= 400.0;

                for (int iter = 0; iter < 6; iter++)
                {
                    double paso = 1.0 / PowerInt(10.0, iter);
                    double aux2;
                    while (true)
                    {
                        agk(gmt, P1, CentroAct, DesnAbs, angTang);
                        agk(gmt, P2, P1, 10000.0, angTang + 100.0);
                        aux2 = Math.Abs(agm(gmt, P1, P2, CentroAnt[0], CentroAnt[1]));
                        if (aux2 <= DistAbs) break;
                        angTang -= paso;
                    }
                    if (aux2 == DistAbs) break;
                    angTang += paso;
                }

                agk(gmt, P1, CentroAnt, DistAbs, angTang);
                agk(gmt, Pto1, CentroAct, DesnAbs, angTang);

                angTang = angCentros - 100.0 + Math.Abs(angTang - (angCentros + 100.0));
                if (angTang >= 400) angTang -= 400.0;
                if (angTang < 0) angTang += 400.0;

                agk(gmt, P2, CentroAnt, DistAbs, angTang);
                agk(gmt, Pto2, CentroAct, DesnAbs, angTang);
            }
            return true;
        }
        else
        {
            // Crossing tangents with unequal radii start the search on the centre line itself and
            // step the angle downward.
            if (DistAbs > DesnAbs)
            {
                angTang = angCentros;

                for (int iter = 0; iter < 6; iter++)
                {
                    double paso = 1.0 / PowerInt(10.0, iter);
                    double aux2;
                    while (true)
                    {
                        agk(gmt, P1, CentroAnt, DistAbs, angTang);
                        agk(gmt, P2, P1, 10000.0, angTang + 100.0);
                        aux2 = Math.Abs(agm(gmt, P1, P2, CentroAct[0], CentroAct[1]));
                        if (aux2 <= DesnAbs) break;
                        angTang -= paso;
                    }
                    if (aux2 == DesnAbs) break;
                    angTang += paso;
                }

                agk(gmt, P1, CentroAnt, DistAbs, angTang);
                // On crossing tangents, the radii to the two contact points point in opposite
                // directions, so the second circle's point uses angTang - 200.
                agk(gmt, Pto1, CentroAct, DesnAbs, angTang - 200.0);

                // The second crossing tangent is reflected about angCentros: angle = angCentros +
                // |angCentros - angTang|.
                angTang = angCentros + Math.Abs(angCentros - angTang);
                if (angTang >= 400) angTang -= 400.0;
                if (angTang < 0) angTang += 400.0;

                agk(gmt, P2, CentroAnt, DistAbs, angTang);
                agk(gmt, Pto2, CentroAct, DesnAbs, angTang - 200.0);
            }
            else
            {
                // Same search from the larger second circle; here the first circle's points take
                // the opposite direction, angTang - 200.
                angCentros = angCentros + 200.0;
                if (angCentros >= 400) angCentros -= 400.0;
                angTang = angCentros;

                for (int iter = 0; iter < 6; iter++)
                {
                    double paso = 1.0 / PowerInt(10.0, iter);
                    double aux2;
                    while (true)
                    {
                        agk(gmt, P1, CentroAct, DesnAbs, angTang);
                        agk(gmt, P2, P1, 10000.0, angTang + 100.0);
                        aux2 = Math.Abs(agm(gmt, P1, P2, CentroAnt[0], CentroAnt[1]));
                        if (aux2 <= DistAbs) break;
                        angTang -= paso;
                    }
                    if (aux2 == DistAbs) break;
                    angTang += paso;
                }

                agk(gmt, P1, CentroAnt, DistAbs, angTang - 200.0);
                agk(gmt, Pto1, CentroAct, DesnAbs, angTang);

                angTang = angCentros + Math.Abs(angCentros - angTang);
                if (angTang >= 400) angTang -= 400.0;
                if (angTang < 0) angTang += 400.0;

                agk(gmt, P2, CentroAnt, DistAbs, angTang - 200.0);
                agk(gmt, Pto2, CentroAct, DesnAbs, angTang);
            }
            return true;
        }
    }

    /// <summary>
    /// Raises x to an integer power by repeated squaring and takes the reciprocal for negative y; y
    /// = 0 gives 1. For x = 10, y = 3 (binary 11), the first pass multiplies in 10 and squares x to
    /// 100, and the second multiplies in 100 for 1000 and stops.
    /// </summary>
    internal static double PowerInt(double x, int y)
    {
        uint exponente = (y >= 0) ? (uint)y : (uint)(-y);
        double resultado = 1.0;
        while (true)
        {
            if ((exponente & 1u) != 0u)
                resultado *= x;
            exponente >>= 1;
            if (exponente == 0u) break;
            x *= x;
        }
        return (y < 0) ? 1.0 / resultado : resultado;
    }

    // ==================== Alineaciones ====================

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool FreeList(CAlineaciones* alineaciones,
        _ALINEACION** Buf_Alin)
    {
        // Frees each node by following Sig, reading the next link before free because the node is
        // gone afterwards. It then nulls the caller's head so it holds no freed address. An empty
        // list is accepted, and the result is always true; the other FreeList overloads follow the
        // same pattern.
        _ALINEACION* elemento = *Buf_Alin;
        while (elemento != null)
        {
            _ALINEACION* siguiente = elemento->Sig;
            free(elemento);
            elemento = siguiente;
        }
        *Buf_Alin = null;
        return true;
    }

    /// <summary>
    /// Counts nodes by following Sig from the given node, so a node other than the head counts only
    /// itself and the nodes after it; null gives 0.
    /// </summary>
    internal static int CountNodes(CAlineaciones* alineaciones, _ALINEACION* Buf_Alin)
    {
        _ALINEACION* aux = Buf_Alin;
        int cuenta = 0;
        while (aux != null)
        {
            aux = aux->Sig;
            cuenta++;
        }
        return cuenta;
    }

    /// <summary>
    /// Allocates a node with malloc, copies every field and the description into it, and links it
    /// into the list headed by *buffer. On allocation failure it returns null and leaves the list
    /// untouched; otherwise it returns the new node.
    /// </summary>
    internal static _ALINEACION* AppendNode(CAlineaciones* alineaciones,
        _ALINEACION** buffer, _ALINEACION* Indice, int num,
        [MarshalAs(UnmanagedType.U1)] bool marcado, int Algo, int tipo, int elemento,
        [MarshalAs(UnmanagedType.U1)] bool sinoR, double radio,
        [MarshalAs(UnmanagedType.U1)] bool sinoP1, double clot1,
        [MarshalAs(UnmanagedType.U1)] bool sinoP2, double clot2,
        double x1, double y1, double x2, double y2,
        double xc, double yc, double desarrollo, double desplazado,
        sbyte* descripcion)
    {
        _ALINEACION* nuevo = (_ALINEACION*)malloc((uint)sizeof(_ALINEACION));
        if (nuevo == null) return null;

        nuevo->NumElemento = num;
        nuevo->marcado = marcado;
        nuevo->Algo = Algo;
        nuevo->tipo = tipo;
        nuevo->elemento = elemento;
        nuevo->sinoR = sinoR;
        nuevo->sinoP1 = sinoP1;
        nuevo->sinoP2 = sinoP2;
        nuevo->radio = radio;
        nuevo->clot1 = clot1;
        nuevo->clot2 = clot2;
        nuevo->x1 = x1;
        nuevo->y1 = y1;
        nuevo->x2 = x2;
        nuevo->y2 = y2;
        nuevo->xc = xc;
        nuevo->yc = yc;
        nuevo->desarrollo = desarrollo;
        nuevo->desplazado = desplazado;

        // Copiar descripción
        sbyte* destino = nuevo->descripcion;
        // The copy runs up to and including the terminating zero with no length limit, so
        // descripcion must be zero-terminated and must fit in the node's field.
        sbyte* origen = descripcion;
        sbyte caracter;
        do
        {
            caracter = *origen;
            *destino = caracter;
            origen++;
            destino++;
        } while (caracter != 0);

        nuevo->Sig = null;
        nuevo->Ant = null;

        // An empty list takes the node as its head, and Indice is ignored.
        if (*buffer == null)
        {
            *buffer = nuevo;
            return nuevo;
        }

        // A null Indice stands for the tail, found by walking Sig from the head.
        if (Indice == null)
        {
            Indice = *buffer;
            while (Indice->Sig != null)
                Indice = Indice->Sig;
        }

        // If Indice is the last node, the new one goes after it; otherwise it goes before Indice
        // and becomes the head if Indice was the head. So a null Indice appends, and an explicit
        // Indice inserts in front of that node unless it is the tail.
        if (Indice->Sig == null)
        {
            Indice->Sig = nuevo;
            nuevo->Ant = Indice;
        }
        else
        {
            _ALINEACION* ant = Indice->Ant;
            if (ant == null)
            {
                *buffer = nuevo;
                nuevo->Sig = Indice;
                Indice->Ant = nuevo;
            }
            else
            {
                ant->Sig = nuevo;
                nuevo->Ant = ant;
                nuevo->Sig = Indice;
                Indice->Ant = nuevo;
            }
        }

        return nuevo;
    }

    /// <summary>
    /// Unlinks *Indice from its neighbours, moving the head forward when the node was first, and
    /// frees it. Returns the next node, or the previous one at the tail, or null once the list is
    /// empty. *Indice must be non-null and is not updated, so callers continue from the return
    /// value.
    /// </summary>
    internal static _ALINEACION* RemoveNode(CAlineaciones* alineaciones,
        _ALINEACION** buffer, _ALINEACION** Indice)
    {
        _ALINEACION* elemento = *Indice;
        _ALINEACION* ant = elemento->Ant;
        _ALINEACION* sig = elemento->Sig;

        if (ant != null)
            ant->Sig = sig;
        else
            *buffer = sig;

        if (sig != null)
            sig->Ant = ant;

        free(elemento);
        return (sig != null) ? sig : ant;
    }

    // ==================== Gestión de líneas (Plantas) ====================

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool FreeList(CAlineaciones* alineaciones,
        Planta** lineas)
    {
        Planta* Buf_Linea = *lineas;
        while (Buf_Linea != null)
        {
            Planta* siguiente = Buf_Linea->siguiente;
            free(Buf_Linea);
            Buf_Linea = siguiente;
        }
        *lineas = null;
        return true;
    }

    // ==================== Ejes V6 ====================

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool FreeList(CAlineaciones* alineaciones,
        AxisElement** Buf_Eje)
    {
        AxisElement* elemento = *Buf_Eje;
        while (elemento != null)
        {
            AxisElement* siguiente = elemento->Sig;
            free(elemento);
            elemento = siguiente;
        }
        *Buf_Eje = null;
        return true;
    }

    internal static int CountNodes(CAlineaciones* alineaciones, AxisElement* Buf_Eje)
    {
        AxisElement* aux = Buf_Eje;
        int cuenta = 0;
        while (aux != null)
        {
            aux = aux->Sig;
            cuenta++;
        }
        return cuenta;
    }

    /// <summary>
    /// Uses the same allocation, copy and placement rules as the _ALINEACION overload. Pto1, Pto2
    /// and Centro are read as two-value coordinate arrays and stored as separate x and y fields.
    /// </summary>
    internal static AxisElement* AppendNode(CAlineaciones* alineaciones,
        AxisElement** buffer, AxisElement* Indice,
        int NumEje, int DeQueAlineacion, [MarshalAs(UnmanagedType.U1)] bool marcado,
        int TipoClotoide, int Algo, double PK, int Elemento,
        double* Pto1, double* Pto2,
        double Radio, double Parametro, double Longitud,
        double Az1, double Az2,
        double* Centro, sbyte* Descripcion)
    {
        AxisElement* nuevo = (AxisElement*)malloc((uint)sizeof(AxisElement));
        if (nuevo == null) return null;

        nuevo->NumElemento = NumEje;
        nuevo->DeQueAlineacion = DeQueAlineacion;
        nuevo->PK = PK;
        nuevo->marcado = marcado;
        nuevo->TipoClotoide = TipoClotoide;
        nuevo->Algo = Algo;
        nuevo->Elemento = Elemento;
        nuevo->xP1 = Pto1[0]; nuevo->yP1 = Pto1[1];
        nuevo->xP2 = Pto2[0]; nuevo->yP2 = Pto2[1];
        nuevo->Radio = Radio;
        nuevo->Parametro = Parametro;
        nuevo->Longitud = Longitud;
        nuevo->Az1 = Az1; nuevo->Az2 = Az2;
        nuevo->xCentro = Centro[0]; nuevo->yCentro = Centro[1];

        sbyte* destino = nuevo->Descripcion;
        sbyte* origen = Descripcion;
        sbyte caracter;
        do
        {
            caracter = *origen;
            *destino = caracter;
            origen++;
            destino++;
        } while (caracter != 0);

        nuevo->Sig = null;
        nuevo->Ant = null;

        if (*buffer == null)
        {
            *buffer = nuevo;
            return nuevo;
        }

        if (Indice == null)
        {
            Indice = *buffer;
            while (Indice->Sig != null)
                Indice = Indice->Sig;
        }

        if (Indice->Sig == null)
        {
            Indice->Sig = nuevo;
            nuevo->Ant = Indice;
        }
        else
        {
            AxisElement* ant = Indice->Ant;
            if (ant == null)
            {
                *buffer = nuevo;
                nuevo->Sig = Indice;
                Indice->Ant = nuevo;
            }
            else
            {
                ant->Sig = nuevo;
                nuevo->Ant = ant;
                nuevo->Sig = Indice;
                Indice->Ant = nuevo;
            }
        }

        return nuevo;
    }

    // ==================== Errores ====================

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool FreeList(CAlineaciones* alineaciones,
        ErrorStringNode** Buf_Errores)
    {
        ErrorStringNode* elemento = *Buf_Errores;
        while (elemento != null)
        {
            ErrorStringNode* siguiente = elemento->Sig;
            free(elemento);
            elemento = siguiente;
        }
        *Buf_Errores = null;
        return true;
    }

    internal static int CountNodes(CAlineaciones* alineaciones, ErrorStringNode* Buf_Errores)
    {
        ErrorStringNode* aux = Buf_Errores;
        int cuenta = 0;
        while (aux != null)
        {
            aux = aux->Sig;
            cuenta++;
        }
        return cuenta;
    }

    // ==================== Puntos de replanteo ====================

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool FreeList(CAlineaciones* alineaciones,
        _PUNTOSREPLANTEO** Buf_PuntosReplanteo)
    {
        _PUNTOSREPLANTEO* elemento = *Buf_PuntosReplanteo;
        while (elemento != null)
        {
            _PUNTOSREPLANTEO* siguiente = elemento->Sig;
            free(elemento);
            elemento = siguiente;
        }
        *Buf_PuntosReplanteo = null;
        return true;
    }

    internal static int CountNodes(CAlineaciones* alineaciones, _PUNTOSREPLANTEO* Buf_PuntosReplanteo)
    {
        _PUNTOSREPLANTEO* aux = Buf_PuntosReplanteo;
        int cuenta = 0;
        while (aux != null)
        {
            aux = aux->Sig;
            cuenta++;
        }
        return cuenta;
    }

    /// <summary>
    /// PuntoPK is read as three values: X, Y and Altura. Numero and Codigo are each copied up to
    /// their terminating zero into fixed fields, and placement follows the same rules as the other
    /// AppendNode overloads.
    /// </summary>
    internal static _PUNTOSREPLANTEO* AppendNode(CAlineaciones* alineaciones,
        _PUNTOSREPLANTEO** buffer, _PUNTOSREPLANTEO* Indice,
        double P_K, int elemento, double* PuntoPK,
        sbyte* Numero, sbyte* Codigo)
    {
        _PUNTOSREPLANTEO* nuevo = (_PUNTOSREPLANTEO*)malloc((uint)sizeof(_PUNTOSREPLANTEO));
        if (nuevo == null) return null;

        nuevo->PK = P_K;
        nuevo->elemento = elemento;
        nuevo->X = PuntoPK[0];
        nuevo->Y = PuntoPK[1];
        nuevo->Altura = PuntoPK[2];

        sbyte* dn = Numero;
        sbyte* dc = nuevo->Numero;
        sbyte caracter;
        do { caracter = *dn; *dc = caracter; dn++; dc++; } while (caracter != 0);

        dn = Codigo;
        dc = nuevo->Codigo;
        do { caracter = *dn; *dc = caracter; dn++; dc++; } while (caracter != 0);

        nuevo->Sig = null;
        nuevo->Ant = null;

        if (*buffer == null)
        {
            *buffer = nuevo;
            return nuevo;
        }

        if (Indice == null)
        {
            Indice = *buffer;
            while (Indice->Sig != null)
                Indice = Indice->Sig;
        }

        if (Indice->Sig == null)
        {
            Indice->Sig = nuevo;
            nuevo->Ant = Indice;
        }
        else
        {
            _PUNTOSREPLANTEO* ant = Indice->Ant;
            if (ant == null)
            {
                *buffer = nuevo;
                nuevo->Sig = Indice;
                Indice->Ant = nuevo;
            }
            else
            {
                ant->Sig = nuevo;
                nuevo->Ant = ant;
                nuevo->Sig = Indice;
                Indice->Ant = nuevo;
            }
        }

        return nuevo;
    }

    // ==================== CLongitudinal ====================

    internal static int FreePlants(libreria* pDatos, Planta** Buf_Linea)
    {
        // Frees a Planta list through siguiente and clears the head like FreeList, but reports
        // 5100 instead of true; FreeProfiles does the same for _PERFILES.
        Planta* buf = *Buf_Linea;
        while (buf != null)
        {
            Planta* siguiente = buf->siguiente;
            free(buf);
            buf = siguiente;
        }
        *Buf_Linea = null;
        return 5100;
    }

    internal static short FreeProfiles(CLongitudinal* longitudinal, _PERFILES** Buf_Perfil)
    {
        _PERFILES* buf = *Buf_Perfil;
        while (buf != null)
        {
            _PERFILES* siguiente = buf->Sig;
            free(buf);
            buf = siguiente;
        }
        *Buf_Perfil = null;
        return 5100;
    }

    /// <summary>
    /// Calcula la cota de un punto que se encuentra entre dos perfiles, que tiene acuerdo vertical.
    /// </summary>
    internal static double ComputeParabolaHeight(CLongitudinal* longitudinal,
        _PERFILES* Perfil, double PK)
    {
        // Requires Perfil to have both Ant and Sig. pendiente is the incoming grade (elevation
        // change per station), diferenciaPendientes the outgoing one, and a falling grade makes
        // the radius negative. The result is the tangent elevation at the curve start, plus grade
        // times distance, plus distance squared over twice the signed radius.
        _PERFILES* p = Perfil;
        double diferenciaPendientes, pendiente, diferencia;
        _PERFILES* PerfAnt = p->Ant;
        _PERFILES* PerfSig = p->Sig;
        double Resultado, difX, difY;
        double PK_PerfRec, difX_PerAc, incPer;

        difY = p->yPt - PerfAnt->yPt;
        difX = p->xPt - PerfAnt->xPt;
        incPer = PerfSig->yPt - p->yPt;
        PK_PerfRec = PerfSig->xPt - p->xPt;

        pendiente = difX / difY;
        diferenciaPendientes = PK_PerfRec / incPer;

        double Sentido = Math.Abs(p->Radio);
        if (diferenciaPendientes < pendiente)
            Sentido = Sentido * -1.0;

        // The curve starts Desplazado/2 before the profile's station. Example: station 100,
        // elevation 10, grades 0.02 in and -0.01 out, Radio 1000, Desplazado 40. The radius
        // becomes -1000, the curve starts at station 80 at elevation 9.6, and PK 90 gives 9.6 +
        // 0.2 - 100/2000 = 9.75.
        diferencia = PK - (p->yPt - p->Desplazado / 2.0);
        difX_PerAc = p->xPt - p->Desplazado / 2.0 * pendiente;

        Resultado = difX_PerAc + pendiente * diferencia
            + diferencia * diferencia / (2.0 * Sentido);
        return Resultado;
    }

    /// <summary>
    /// Returns the elevation at station PK from the profile list selected by tipo. It returns 0
    /// when the list has fewer than two entries and -1 when PK lies past the last profile or before
    /// the first; otherwise it returns the exact, linear or parabolic value. A nonzero soloRasante
    /// skips both Espesor and the curves.
    /// </summary>
    internal static double ComputeProfileElevation(CLongitudinal* longitudinal,
        sbyte tipo, double PK, sbyte soloRasante)
    {
        // The list is located by raw offset: an int count at byte 48 + tipo * 8 of the
        // CLongitudinal, then four bytes later an int read as the head pointer. The struct layout
        // must match this arithmetic.
        byte* tabla = (byte*)longitudinal + 48 + tipo * 8;
        if (*(int*)tabla < 2)
            return 0.0;

        _PERFILES* perfil = (_PERFILES*)*(int*)(tabla + 4);
        // Stops at the first profile whose station plus 0.0009 reaches PK, which assumes stations
        // run in ascending order.
        while (perfil != null && perfil->yPt + 0.0009 < PK)
            perfil = perfil->Sig;

        if (perfil == null)
            return -1.0;

        // Within ±0.0009 of a profile's station, that profile's own elevation is returned, less
        // Espesor unless soloRasante is set. This is the only path that subtracts Espesor.
        if (perfil->yPt - 0.0009 < PK && perfil->yPt + 0.0009 > PK)
        {
            if (soloRasante != 0)
                return perfil->xPt;
            return perfil->xPt - perfil->Espesor;
        }

        // Reached only when PK lies before the first profile; the slightly wider ±0.001 window
        // still accepts points just outside the earlier tolerance.
        if (perfil->Ant == null)
        {
            if (perfil->yPt - 0.001 < PK && perfil->yPt + 0.001 > PK)
                return perfil->xPt;
            return -1.0;
        }

        // Zeroing the last profile's Desplazado writes into the list. It keeps the parabola branch
        // below, which needs a following profile, from being used for the last one.
        if (perfil->Sig == null)
            perfil->Desplazado = 0.0;

        _PERFILES* anterior = perfil->Ant;
        double difPK = perfil->yPt - anterior->yPt;
        double difCota = perfil->xPt - anterior->xPt;
        // Linear interpolation between the two profiles, with a zero station gap replaced by
        // 0.00001. For anterior at station 0, elevation 100, perfil at 50, elevation 105, and PK
        // 20: 105 - 30 * 5 / 50 = 102.
        double divisor = (difPK == 0) ? 1e-05 : difPK;
        double cota = perfil->xPt - (perfil->yPt - PK) * difCota / divisor;

        if (soloRasante != 0)
            return cota;

        // The straight grade is kept when neither end has a curve, or when an overlap flag is set:
        // dobleAcuerdo on the earlier profile or acuerdo on the later one.
        if ((anterior->Desplazado == 0 && perfil->Desplazado == 0) ||
            anterior->dobleAcuerdo != 0 || perfil->acuerdo != 0)
            return cota;

        // A curve applies when PK lies within half of Desplazado after the earlier profile or
        // before the later one, checked in that order.
        if (anterior->Desplazado != 0 && anterior->Desplazado / 2.0 > PK - anterior->yPt)
            return ComputeParabolaHeight(longitudinal, anterior, PK);

        if (perfil->Desplazado != 0 && perfil->Desplazado / 2.0 > perfil->yPt - PK)
            return ComputeParabolaHeight(longitudinal, perfil, PK);

        return cota;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool UpdateProfileFlags(CLongitudinal* longitudinal,
        _PERFILES* Perfil)
    {
        // Recomputes acuerdo (toward the previous profile) and dobleAcuerdo (toward the next) for
        // one profile. The value is 0 for no clash, 2 when its own half-curve reaches past that
        // neighbour, 1 when it overlaps that neighbour's curve, and 3 for both when Desplazado is
        // negative. Null returns false; otherwise the result is true.
        _PERFILES* p;

        if (Perfil == null) return false;

        Perfil->dobleAcuerdo = 0;
        Perfil->acuerdo = 0;

        // A profile without Radio has no curve, so both flags stay 0.
        if (Perfil->Radio == 0)
            return true;

        if (Perfil->Desplazado < 0)
        {
            Perfil->dobleAcuerdo = 3;
            Perfil->acuerdo = 3;
            return true;
        }

        double diferencia1 = 0, diferencia2 = 0;

        p = Perfil->Ant;
        if (p != null)
        {
            diferencia1 = Perfil->yPt - p->yPt;
            if (Perfil->Desplazado / 2.0 > diferencia1)
                Perfil->acuerdo = 2;
        }

        p = Perfil->Sig;
        if (p != null)
        {
            diferencia2 = p->yPt - Perfil->yPt;
            if (Perfil->Desplazado / 2.0 > diferencia2)
            {
                Perfil->dobleAcuerdo = 2;
                if (Perfil->acuerdo == 2)
                    return true;  // Salir sin procesar
            }
        }

        // Overlap test: the gap to the previous profile exceeds that profile's half-curve but is
        // smaller than both half-curves together. For a gap of 30 with half-curves of 20
        // (previous) and 15 (this), 30 > 20 and 30 < 35, so acuerdo becomes 1.
        if (Perfil->acuerdo == 0 && Perfil->Ant != null && Perfil->Ant->Radio != 0 &&
            diferencia1 > Perfil->Ant->Desplazado / 2.0 &&
            diferencia1 < Perfil->Ant->Desplazado / 2.0 + Perfil->Desplazado / 2.0)
        {
            Perfil->acuerdo = 1;
        }

        if (Perfil->dobleAcuerdo == 0 && Perfil->Sig != null && Perfil->Sig->Radio != 0 &&
            diferencia2 > Perfil->Sig->Desplazado / 2.0 &&
            diferencia2 < Perfil->Sig->Desplazado / 2.0 + Perfil->Desplazado / 2.0)
        {
            Perfil->dobleAcuerdo = 1;
        }

        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ProcessProfileNode(CLongitudinal* longitudinal,
        _PERFILES* Perfil, int opcion)
    {
        // Option 0 or 1 recomputes incrementoCota, the grade in percent from the previous profile;
        // option 2 recomputes xPt from that grade; any other value only refreshes flags. Null
        // returns false.
        if (Perfil == null) return false;

        _PERFILES* primeroPerfil = Perfil->Ant;
        _PERFILES* segundoPerfil = Perfil->Sig;
        int Opc = opcion;

        switch (Opc)
        {
            case 0:
            case 1:
                if (primeroPerfil != null)
                {
                    // For a previous profile at station 0, elevation 100, and this one at station
                    // 50, elevation 101: 1 / 50 * 100 = 2 percent. A zero gap is replaced by
                    // 0.0001.
                    double diff1 = (Perfil->yPt - primeroPerfil->yPt);
                    double incrementoPK = (diff1 == 0) ? 0.0001 : diff1;
                    Perfil->incrementoCota = (Perfil->xPt - primeroPerfil->xPt) / incrementoPK * 100.0;
                }
                break;

            case 2:
                // Without a previous profile, the stored grade is reset to 0 and xPt is left as it
                // is.
                if (primeroPerfil == null)
                    Perfil->incrementoCota = 0.0;
                else
                    Perfil->xPt = primeroPerfil->xPt + Perfil->incrementoCota / 100.0 * (Perfil->yPt - primeroPerfil->yPt);
                break;
        }

        // The neighbours' flags are refreshed as well, because their overlap tests read this
        // profile's station and curve length.
        if (primeroPerfil != null)
            UpdateProfileFlags(longitudinal, primeroPerfil);
        UpdateProfileFlags(longitudinal, Perfil);
        if (segundoPerfil != null)
            UpdateProfileFlags(longitudinal, segundoPerfil);

        return true;
    }
}
