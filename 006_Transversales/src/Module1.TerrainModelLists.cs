/*
 * Manages intrusive linked lists of terrain-model records that are read and written through raw
 * byte offsets, with every link kept as a 32-bit int slot. The routines reset records to defaults,
 * walk chains by a fixed next-link offset to count nodes, find the tail, unlink or release them,
 * and fit an axis-aligned bounding box over every stored point. Container release routines first
 * release the child list each node owns, then the node, then zero the caller's head slot so the
 * list reads as empty. Other routines copy fixed-layout records field by field and evaluate
 * clothoid series for spiral transition curves.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Resets a Planta record: clears the two flag bytes at 8 and 9 and the nine doubles from 16 to
    /// 80, sets the doubles at 88 and 96 to -1.0, and zeroes the link ints at 104 and 108. Offset
    /// 104 is the next link that gqx and gra follow, so a reset node is detached from any chain.
    /// Returns the constant 5100, the same value gqx returns.
    /// </summary>
    internal static unsafe short gqt(Planta* planta)
    {
        *(sbyte*)((byte*)planta + 8) = 0;
        *(sbyte*)((byte*)planta + 9) = 0;
        *(double*)((byte*)planta + 32) = 0.0;
        *(double*)((byte*)planta + 24) = 0.0;
        *(double*)((byte*)planta + 16) = 0.0;
        *(double*)((byte*)planta + 56) = 0.0;
        *(double*)((byte*)planta + 48) = 0.0;
        *(double*)((byte*)planta + 40) = 0.0;
        *(double*)((byte*)planta + 80) = 0.0;
        *(double*)((byte*)planta + 72) = 0.0;
        *(double*)((byte*)planta + 64) = 0.0;
        *(double*)((byte*)planta + 96) = -1.0;
        *(double*)((byte*)planta + 88) = -1.0;
        *(int*)((byte*)planta + 108) = 0;
        *(int*)((byte*)planta + 104) = 0;

        return 5100;
    }

    /// <summary>
    /// Releases a whole Planta chain whose head is kept in the slot at inicio, following the next
    /// link at offset 104, then zeroes the slot.
    /// </summary>
    internal static unsafe int gqx(libreria* lib, Planta** inicio)
    {
        var actual = (Planta*)*(int*)inicio;

        while (actual != null)
        {
            // The successor has to be read before free, because the node's memory can't be read
            // once it is released.
            var siguiente = (Planta*)*(int*)((byte*)actual + 104);

            free(actual);
            actual = siguiente;
        }

        *(int*)inicio = 0;

        return 5100;
    }

    /// <summary>
    /// Counts Planta nodes by following offset 104 from inicio. A null start returns 0, and a chain
    /// of three nodes returns 3.
    /// </summary>
    internal static unsafe int gra(libreria* lib, Planta* inicio)
    {
        var cuenta = 0;
        var actual = inicio;

        while (actual != null)
        {
            cuenta = cuenta + 1;
            actual = (Planta*)*(int*)((byte*)actual + 104);
        }

        return cuenta;
    }

    /// <summary>
    /// Widens a bounding box stored in the CMDT so it includes the point's x, y, z (offsets 0, 8,
    /// 16). Maxima sit at 16, 24, 32 and minima at 40, 48, 56. Returns true if any bound moved.
    /// While the box is still inverted from grp's seeds, one point moves both its maximum and its
    /// minimum: the first point (5, 7, 2) sets both corners to (5, 7, 2).
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gro(CMDT* mdt, _PUNTOS* punto)
    {
        var cambiado = false;

        if (*(double*)(punto) > *(double*)((byte*)mdt + 16))
        {
            cambiado = true;
            *(double*)((byte*)mdt + 16) = *(double*)(punto);
        }

        if (*(double*)((byte*)punto + 8) > *(double*)((byte*)mdt + 24))
        {
            cambiado = true;
            *(double*)((byte*)mdt + 24) = *(double*)((byte*)punto + 8);
        }

        if (*(double*)((byte*)punto + 16) > *(double*)((byte*)mdt + 32))
        {
            cambiado = true;
            *(double*)((byte*)mdt + 32) = *(double*)((byte*)punto + 16);
        }

        if (*(double*)(punto) < *(double*)((byte*)mdt + 40))
        {
            cambiado = true;
            *(double*)((byte*)mdt + 40) = *(double*)(punto);
        }

        if (*(double*)((byte*)punto + 8) < *(double*)((byte*)mdt + 48))
        {
            cambiado = true;
            *(double*)((byte*)mdt + 48) = *(double*)((byte*)punto + 8);
        }

        if (*(double*)((byte*)punto + 16) < *(double*)((byte*)mdt + 56))
        {
            cambiado = true;
            *(double*)((byte*)mdt + 56) = *(double*)((byte*)punto + 16);
        }

        return cambiado;
    }

    /// <summary>
    /// Recomputes the model's bounding box from three sources. Maxima are seeded at -1e11 and
    /// minima at +1e11 so that the first point replaces them. The sources are the loose point chain
    /// (next link at 32), every contour's point chain (contour next at 264, points at 260), and
    /// every level curve's point chain (curve next at 16, points at 12). Returns false, with a
    /// zeroed box, when no point moved the bounds.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool grp(CMDT* mdt, _PUNTOS* pinicio, _CONTORNOS* cinicio, _CURVASNIVEL* ninicio)
    {
        *(double*)((byte*)mdt + 32) = -100000000000.0;
        *(double*)((byte*)mdt + 24) = -100000000000.0;
        *(double*)((byte*)mdt + 16) = -100000000000.0;
        *(double*)((byte*)mdt + 56) = +100000000000.0;
        *(double*)((byte*)mdt + 48) = +100000000000.0;
        *(double*)((byte*)mdt + 40) = +100000000000.0;

        var curva = default(_CURVASNIVEL*);
        var punto = pinicio;
        while (punto != null)
        {
            gro(mdt, punto);
            punto = (_PUNTOS*)*(int*)((byte*)punto + 32);
        }

        for (var contorno = cinicio; contorno != null; contorno = (_CONTORNOS*)*(int*)((byte*)contorno + 264))
        {
            for (punto = (_PUNTOS*)*(int*)((byte*)contorno + 260); punto != null; punto = (_PUNTOS*)*(int*)((byte*)punto + 32))
            {
                gro(mdt, punto);
            }
        }

        for (curva = ninicio; curva != null; curva = (_CURVASNIVEL*)*(int*)((byte*)curva + 16))
        {
            for (punto = (_PUNTOS*)*(int*)((byte*)curva + 12); punto != null; punto = (_PUNTOS*)*(int*)((byte*)punto + 32))
            {
                gro(mdt, punto);
            }
        }

        var resultado = default(bool);

        // If either x bound still holds its seed, no point moved it. The box is then cleared to
        // zeros rather than left inverted, which callers see as the false result.
        if (*(double*)((byte*)mdt + 16) == -100000000000.0 || *(double*)((byte*)mdt + 40) == +100000000000.0)
        {
            *(double*)((byte*)mdt + 32) = 0.0;
            *(double*)((byte*)mdt + 24) = 0.0;
            *(double*)((byte*)mdt + 16) = 0.0;
            *(double*)((byte*)mdt + 56) = 0.0;
            *(double*)((byte*)mdt + 48) = 0.0;
            *(double*)((byte*)mdt + 40) = 0.0;
            resultado = false;
        }
        else
        {
            resultado = true;
        }

        return resultado;
    }

    /// <summary>
    /// Compares directions from origin to p1 and to p2 using the 2D cross product dx1*dy2 -
    /// dy1*dx2. Positive gives 1 and negative gives -1. For collinear points, opposite directions
    /// give -1. Same direction gives 1 when p1 is nearer than p2, and 0 otherwise.
    /// </summary>
    internal static unsafe int grr(CMDT* mdt, double* origen, double* p1, double* p2)
    {
        var resultado = default(int);
        var dx1 = *p1 - *origen;
        var dy2 = default(double);
        var dx2 = default(double);
        var dy1 = *(double*)((byte*)p1 + 8) - *(double*)((byte*)origen + 8);
        dx2 = *p2 - *origen;
        dy2 = *(double*)((byte*)p2 + 8) - *(double*)((byte*)origen + 8);

        // With origin (0,0): p1 (1,0) and p2 (0,1) give 1*1 > 0*0, so 1. p1 (1,0) and p2 (2,0) are
        // collinear with dx1*dx2 = 2, and 1 < 4, so 1. p1 (2,0) and p2 (1,0) fall through to 0. p1
        // (1,0) and p2 (-1,0) have dx1*dx2 = -1, so -1.
        if (dx1 * dy2 > dy1 * dx2)
        {
            resultado = 1;
        }
        else if (dx1 * dy2 < dy1 * dx2)
        {
            resultado = -1;
        }
        else if (dx1 * dx2 < 0 || dy1 * dy2 < 0)
        {
            resultado = -1;
        }
        else if (dx1 * dx1 + dy1 * dy1 < dx2 * dx2 + dy2 * dy2)
        {
            resultado = 1;
        }
        else
        {
            resultado = 0;
        }

        return resultado;
    }

    /// <summary>
    /// Applies gru's defaults to configuracion and hands back the same pointer, so the call can be
    /// used inline where the record is set up.
    /// </summary>
    internal static unsafe _MDTCONFIGURACION* grt(_MDTCONFIGURACION* configuracion)
    {
        gru(configuracion);
        return configuracion;
    }

    /// <summary>
    /// Sets configuration defaults. It clears the first byte, the int at 492, the doubles at 496
    /// and 504, the byte at 512 and the int at 520, and sets the int at 516 to 30 and the double at
    /// 528 to 30.0. Bytes 1 to 491 keep whatever they held.
    /// </summary>
    internal static unsafe void gru(_MDTCONFIGURACION* configuracion)
    {
        *(sbyte*)(configuracion) = 0;
        *(int*)((byte*)configuracion + 492) = 0;
        *(double*)((byte*)configuracion + 496) = 0.0;
        *(double*)((byte*)configuracion + 504) = 0.0;
        *(sbyte*)((byte*)configuracion + 512) = 0;
        *(int*)((byte*)configuracion + 516) = 30;
        *(int*)((byte*)configuracion + 520) = 0;
        *(double*)((byte*)configuracion + 528) = 30.0;
    }

    /// <summary>
    /// Clears the model's flag byte at 8, its count at 12 and the six bounding-box doubles from 16
    /// to 56. The list heads from offset 64 on are left as they are, so this does not release
    /// anything.
    /// </summary>
    internal static unsafe void gry(CMDTVar* mdt)
    {
        *(sbyte*)((byte*)mdt + 8) = 0;
        *(int*)((byte*)mdt + 12) = 0;
        *(double*)((byte*)mdt + 32) = 0.0;
        *(double*)((byte*)mdt + 24) = 0.0;
        *(double*)((byte*)mdt + 16) = 0.0;
        *(double*)((byte*)mdt + 56) = 0.0;
        *(double*)((byte*)mdt + 48) = 0.0;
        *(double*)((byte*)mdt + 40) = 0.0;
    }

    /// <summary>
    /// Empties the whole model. It releases, in this order, the lines (68), triangles (72), every
    /// point (64, with borrarrotura true), point bundles (648), break lines (76), contours (80) and
    /// level curves (84). It then zeroes the count and box and resets the configuration embedded at
    /// offset 88 through gru.
    /// </summary>
    internal static unsafe void grz(CMDTVar* mdt)
    {
        gsa(mdt, (_LINEAS**)((byte*)mdt + 68));
        gsa(mdt, (_TRIANGULOS**)((byte*)mdt + 72));
        gsa(mdt, (_PUNTOS**)((byte*)mdt + 64), true);
        gsa(mdt, (_HAZPUNTOS**)((byte*)mdt + 648));
        gsa(mdt, (_LINEASROTURA**)((byte*)mdt + 76));
        gsa(mdt, (_CONTORNOS**)((byte*)mdt + 80));
        gsa(mdt, (_CURVASNIVEL**)((byte*)mdt + 84));
        *(int*)((byte*)mdt + 12) = 0;
        *(double*)((byte*)mdt + 32) = 0.0;
        *(double*)((byte*)mdt + 24) = 0.0;
        *(double*)((byte*)mdt + 16) = 0.0;
        *(double*)((byte*)mdt + 56) = 0.0;
        *(double*)((byte*)mdt + 48) = 0.0;
        *(double*)((byte*)mdt + 40) = 0.0;
        gru((_MDTCONFIGURACION*)((byte*)mdt + 88));
    }

    /// <summary>
    /// Releases points from a doubly linked chain (next at 32, previous at 36) whose head is in the
    /// slot at line. With borrarrotura true, every node is released and the head becomes null. With
    /// false, nodes whose byte at 28 is nonzero are first moved, in their original order, into a
    /// separate chain; the rest are released, and the kept chain becomes the new head. For example,
    /// A(0) B(1) C(0) D(1) leaves B then D, and A and C are released. Always returns true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gsa(CMDTVar* mdt, _PUNTOS** line, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool borrarrotura)
    {
        var siguiente = default(_PUNTOS*);
        var actual = default(_PUNTOS*);
        var ultimo = default(_PUNTOS*);
        _PUNTOS* primero = default;
        if (!borrarrotura)
        {
            primero = null;
            ultimo = primero;

            // In the flagged branch, actual is already moved to siguiente, so the loop's own step
            // assigns the same value again and no node is skipped.
            for (actual = (_PUNTOS*)*(int*)line; actual != null; actual = siguiente)
            {
                if (*(sbyte*)((byte*)actual + 28) == 0)
                {
                    siguiente = (_PUNTOS*)*(int*)((byte*)actual + 32);
                }
                else
                {
                    siguiente = (_PUNTOS*)*(int*)((byte*)actual + 32);
                    // The previous link is captured before both links are cleared, because it is
                    // needed to splice the source chain around the moved node.
                    var anterior = (_PUNTOS*)*(int*)((byte*)actual + 36);

                    *(int*)((byte*)actual + 32) = 0;
                    *(int*)((byte*)actual + 36) = 0;

                    // Appends the moved node to the kept chain. The first moved node becomes
                    // primero and receives no previous link.
                    if (ultimo != null)
                    {
                        *(int*)((byte*)ultimo + 32) = (int)actual;
                        *(int*)((byte*)actual + 36) = (int)ultimo;
                    }
                    else
                    {
                        primero = actual;
                    }

                    ultimo = actual;
                    actual = siguiente;

                    // Splices the source chain: if the moved node was the head, its successor
                    // becomes the new head with a null previous link; otherwise the predecessor is
                    // joined to the successor.
                    if (anterior == null)
                    {
                        if (actual == null)
                        {
                            *(int*)line = 0;
                        }
                        else
                        {
                            *(int*)((byte*)actual + 36) = (int)anterior;
                            *(int*)(line + 0) = (int)actual;
                        }
                    }
                    else
                    {
                        *(int*)((byte*)anterior + 32) = (int)actual;

                        if (actual != null)
                        {
                            *(int*)((byte*)actual + 36) = (int)anterior;
                        }
                    }
                }
            }
        }

        // When the chain being released starts at the same node as the model's own point list at
        // offset 64, gry clears the model's flag, count and box first. An empty chain skips this
        // because of the zero test.
        if (*(int*)line != 0 && (_PUNTOS*)*(int*)(line + 0) == (_PUNTOS*)*(int*)((byte*)mdt + 64))
        {
            gry(mdt);
        }

        // Everything still in the source chain is released here. With borrarrotura false, that is
        // only the unflagged nodes, because the flagged ones were moved out above.
        var punto = (_PUNTOS*)*(int*)(line + 0);
        while (punto != null)
        {
            var siguientePunto = (_PUNTOS*)*(int*)((byte*)punto + 32);
            free(punto);
            punto = siguientePunto;
        }

        *(int*)(line + 0) = (int)(borrarrotura ? null : primero);

        return true;
    }

    /// <summary>
    /// Releases a line chain following the next link at offset 24, then zeroes the head slot.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gsa(CMDTVar* mdt, _LINEAS** line)
    {
        var actual = (_LINEAS*)*(int*)(line + 0);

        while (actual != null)
        {
            var siguiente = (_LINEAS*)*(int*)((byte*)actual + 24);

            free(actual);
            actual = siguiente;
        }

        *(int*)(line + 0) = 0;

        return true;
    }

    /// <summary>
    /// Releases a triangle chain following the next link at offset 28, then zeroes the head slot.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gsa(CMDTVar* mdt, _TRIANGULOS** line)
    {
        var actual = (_TRIANGULOS*)*(int*)(line + 0);

        while (actual != null)
        {
            var siguiente = (_TRIANGULOS*)*(int*)((byte*)actual + 28);

            free(actual);
            actual = siguiente;
        }

        *(int*)(line + 0) = 0;

        return true;
    }

    /// <summary>
    /// Releases a _HAZ chain following the next link at offset 16, then zeroes the head slot.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gsa(CMDTVar* mdt, _HAZ** line)
    {
        var actual = (_HAZ*)*(int*)(line + 0);

        while (actual != null)
        {
            var siguiente = (_HAZ*)*(int*)((byte*)actual + 16);

            free(actual);
            actual = siguiente;
        }

        *(int*)(line + 0) = 0;

        return true;
    }

    /// <summary>
    /// Releases point bundles chained by the link at offset 4. Each bundle's first slot heads its
    /// own _HAZ chain, so the node pointer itself is passed as that head slot and the chain is
    /// released before the bundle.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gsa(CMDTVar* mdt, _HAZPUNTOS** line)
    {
        var actual = (_HAZPUNTOS*)*(int*)(line + 0);

        while (actual != null)
        {
            var siguiente = (_HAZPUNTOS*)*(int*)((byte*)actual + 4);

            gsa(mdt, (_HAZ**)actual);
            free(actual);
            actual = siguiente;
        }

        *(int*)(line + 0) = 0;

        return true;
    }

    /// <summary>
    /// Releases break lines chained at 264, first releasing each one's line chain held at offset
    /// 260.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gsa(CMDTVar* mdt, _LINEASROTURA** line)
    {
        var actual = (_LINEASROTURA*)*(int*)(line + 0);

        while (actual != null)
        {
            var siguiente = (_LINEASROTURA*)*(int*)((byte*)actual + 264);

            gsa(mdt, (_LINEAS**)((byte*)actual + 260));
            free(actual);
            actual = siguiente;
        }

        *(int*)(line + 0) = 0;

        return true;
    }

    /// <summary>
    /// Releases contours chained at 264, first releasing every point in each contour's chain at
    /// 260. Passing true means no point is kept back by the flag at 28.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gsa(CMDTVar* mdt, _CONTORNOS** line)
    {
        var actual = (_CONTORNOS*)*(int*)(line + 0);

        while (actual != null)
        {
            var siguiente = (_CONTORNOS*)*(int*)((byte*)actual + 264);

            gsa(mdt, (_PUNTOS**)((byte*)actual + 260), true);
            free(actual);
            actual = siguiente;
        }

        *(int*)(line + 0) = 0;

        return true;
    }

    /// <summary>
    /// Releases level curves chained at 16, first releasing all points of each curve's chain at
    /// offset 12.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gsa(CMDTVar* mdt, _CURVASNIVEL** line)
    {
        var actual = (_CURVASNIVEL*)*(int*)(line + 0);

        while (actual != null)
        {
            var siguiente = (_CURVASNIVEL*)*(int*)((byte*)actual + 16);

            gsa(mdt, (_PUNTOS**)((byte*)actual + 12), true);
            free(actual);
            actual = siguiente;
        }

        *(int*)(line + 0) = 0;

        return true;
    }

    /// <summary>
    /// Counts points by following the next link at offset 32. A null start gives 0.
    /// </summary>
    internal static unsafe int gsb(CMDTVar* mdt, _PUNTOS* punto)
    {
        var cuenta = 0;

        while (punto != null)
        {
            punto = (_PUNTOS*)*(int*)((byte*)punto + 32);
            cuenta = cuenta + 1;
        }

        var resultado = cuenta;

        return resultado;
    }

    /// <summary>
    /// Counts contours by following the next link at offset 264. A null start gives 0.
    /// </summary>
    internal static unsafe int gsb(CMDTVar* mdt, _CONTORNOS* contorno)
    {
        var cuenta = 0;

        while (contorno != null)
        {
            contorno = (_CONTORNOS*)*(int*)((byte*)contorno + 264);

            cuenta = cuenta + 1;
        }

        var resultado = cuenta;

        return resultado;
    }

    /// <summary>
    /// Walks to the last point, the one whose next link at 32 is null. Returns null for an empty
    /// chain.
    /// </summary>
    internal static unsafe _PUNTOS* gsd(CMDTVar* mdt, _PUNTOS* inicio)
    {
        var actual = inicio;

        if (inicio != null)
        {
            while ((_PUNTOS*)*(int*)((byte*)actual + 32) != null)
            {
                actual = (_PUNTOS*)*(int*)((byte*)actual + 32);
            }

            return actual;
        }

        return null;
    }

    /// <summary>
    /// Walks to the last triangle through the link at offset 28. Returns null for an empty chain.
    /// </summary>
    internal static unsafe _TRIANGULOS* gsd(CMDTVar* mdt, _TRIANGULOS* inicio)
    {
        var actual = inicio;

        if (inicio != null)
        {
            while ((_TRIANGULOS*)*(int*)((byte*)actual + 28) != null)
            {
                actual = (_TRIANGULOS*)*(int*)((byte*)actual + 28);
            }

            return actual;
        }

        return null;
    }

    /// <summary>
    /// Walks to the last contour through the link at offset 264. Returns null for an empty chain.
    /// </summary>
    internal static unsafe _CONTORNOS* gsd(CMDTVar* mdt, _CONTORNOS* inicio)
    {
        var actual = inicio;

        if (inicio != null)
        {
            while ((_CONTORNOS*)*(int*)((byte*)actual + 264) != null)
            {
                actual = (_CONTORNOS*)*(int*)((byte*)actual + 264);
            }

            return actual;
        }

        return null;
    }

    /// <summary>
    /// Walks to the last level curve through the link at offset 16. Returns null for an empty
    /// chain.
    /// </summary>
    internal static unsafe _CURVASNIVEL* gsd(CMDTVar* mdt, _CURVASNIVEL* inicio)
    {
        var actual = inicio;

        if (inicio != null)
        {
            while ((_CURVASNIVEL*)*(int*)((byte*)actual + 16) != null)
            {
                actual = (_CURVASNIVEL*)*(int*)((byte*)actual + 16);
            }

            return actual;
        }

        return null;
    }

    /// <summary>
    /// Unlinks punto from the doubly linked chain headed at inicio (next 32, previous 36), releases
    /// it and returns its successor, so a loop can continue with p = gse(mdt, head, p). Removing B
    /// from A-B-C joins A to C and returns C; removing A makes B the head with a null previous
    /// link. Only null is checked, so punto must belong to this chain. An empty chain or a null
    /// punto returns null and changes nothing.
    /// </summary>
    internal static unsafe _PUNTOS* gse(CMDTVar* mdt, _PUNTOS** inicio, _PUNTOS* punto)
    {
        var siguiente = default(_PUNTOS*);
        var resultado = default(_PUNTOS*);

        if ((_PUNTOS*)*(int*)(inicio + 0) != null && punto != null)
        {
            var anterior = (_PUNTOS*)*(int*)((byte*)punto + 36);
            siguiente = (_PUNTOS*)*(int*)((byte*)punto + 32);

            if (anterior == null)
            {
                *(int*)(inicio + 0) = (int)siguiente;

                if (siguiente != null)
                {
                    *(int*)((byte*)siguiente + 36) = 0;
                }
            }
            else
            {
                *(int*)((byte*)anterior + 32) = (int)siguiente;

                if (siguiente != null)
                {
                    *(int*)((byte*)siguiente + 36) = (int)anterior;
                }
            }

            free(punto);
            resultado = siguiente;
        }
        else
        {
            resultado = null;
        }

        return resultado;
    }

    /// <summary>
    /// Does the same as the point version for contours, with the next link at 264 and the previous
    /// link at 268, returning the removed contour's successor.
    /// </summary>
    internal static unsafe _CONTORNOS* gse(CMDTVar* mdt, _CONTORNOS** inicio, _CONTORNOS* contorno)
    {
        var siguiente = default(_CONTORNOS*);
        var resultado = default(_CONTORNOS*);

        if ((_CONTORNOS*)*(int*)(inicio + 0) != null && contorno != null)
        {
            var anterior = (_CONTORNOS*)*(int*)((byte*)contorno + 268);
            siguiente = (_CONTORNOS*)*(int*)((byte*)contorno + 264);

            if (anterior == null)
            {
                *(int*)(inicio + 0) = (int)siguiente;

                if (siguiente != null)
                {
                    *(int*)((byte*)siguiente + 268) = 0;
                }
            }
            else
            {
                *(int*)((byte*)anterior + 264) = (int)siguiente;

                if (siguiente != null)
                {
                    *(int*)((byte*)siguiente + 268) = (int)anterior;
                }
            }

            free(contorno);
            resultado = siguiente;
        }
        else
        {
            resultado = null;
        }

        return resultado;
    }

    /// <summary>
    /// Copies a code record's payload into destino. It copies the NUL-terminated strings at 8, 38,
    /// 297 and 553 with their terminators, the bytes at 294 to 296, the doubles at 816 to 832 and
    /// the ints at 840 to 848. The link at 852 and bytes 0 to 7 are not touched, so destino keeps
    /// its own place in the editor's chain. Each string copy stops only at a zero byte, so the
    /// source text must end inside its field.
    /// </summary>
    internal static unsafe CCodigo* gsi(CCodigo* destino, CCodigo* origen)
    {
        var desde = (sbyte*)origen + 8;
        var hasta = (sbyte*)destino + 8;

        while (true)
        {
            sbyte caracter = default;
            caracter = *desde;
            *hasta = caracter;
            desde = desde + 1;
            hasta = hasta + 1;
            if (caracter == 0)
            {
                break;
            }
        }

        desde = (sbyte*)origen + 38;
        hasta = (sbyte*)destino + 38;

        while (true)
        {
            sbyte caracter = default;
            caracter = *desde;
            *hasta = caracter;
            desde = desde + 1;
            hasta = hasta + 1;
            if (caracter == 0)
            {
                break;
            }
        }

        *(sbyte*)((byte*)destino + 294) = *(sbyte*)((byte*)origen + 294);
        *(sbyte*)((byte*)destino + 295) = *(sbyte*)((byte*)origen + 295);
        *(sbyte*)((byte*)destino + 296) = *(sbyte*)((byte*)origen + 296);
        desde = (sbyte*)origen + 297;
        hasta = (sbyte*)destino + 297;

        while (true)
        {
            sbyte caracter = default;
            caracter = *desde;
            *hasta = caracter;
            desde = desde + 1;
            hasta = hasta + 1;
            if (caracter == 0)
            {
                break;
            }
        }

        desde = (sbyte*)origen + 553;
        hasta = (sbyte*)destino + 553;

        while (true)
        {
            sbyte caracter = default;
            caracter = *desde;
            *hasta = caracter;
            desde = desde + 1;
            hasta = hasta + 1;
            if (caracter == 0)
            {
                break;
            }
        }

        *(double*)((byte*)destino + 816) = *(double*)((byte*)origen + 816);
        *(double*)((byte*)destino + 824) = *(double*)((byte*)origen + 824);
        *(double*)((byte*)destino + 832) = *(double*)((byte*)origen + 832);
        *(int*)((byte*)destino + 840) = *(int*)((byte*)origen + 840);
        *(int*)((byte*)destino + 844) = *(int*)((byte*)origen + 844);
        *(int*)((byte*)destino + 848) = *(int*)((byte*)origen + 848);

        return destino;
    }

    /// <summary>
    /// Counts the codes in the editor's chain, starting at the head at offset 4 and following the
    /// link at 852.
    /// </summary>
    internal static unsafe int gsq(CEditorCodigos* editor)
    {
        var codigo = default(CCodigo*);
        var cuenta = 0;
        codigo = (CCodigo*)*(int*)((byte*)editor + 4);

        while (codigo != null)
        {
            codigo = (CCodigo*)*(int*)((byte*)codigo + 852);
            cuenta = cuenta + 1;
        }

        var resultado = cuenta;

        return resultado;
    }

    /// <summary>
    /// Returns the last code in the editor's chain, or null when the chain is empty.
    /// </summary>
    internal static unsafe CCodigo* gsr(CEditorCodigos* editor)
    {
        var codigo = default(CCodigo*);

        if ((CCodigo*)*(int*)((byte*)editor + 4) != null)
        {
            for (codigo = (CCodigo*)*(int*)((byte*)editor + 4); (CCodigo*)*(int*)((byte*)codigo + 852) != null; codigo = (CCodigo*)*(int*)((byte*)codigo + 852))
            {
            }

            return codigo;
        }

        return null;
    }

    /// <summary>
    /// Returns one more than the largest int at offset 848 in the chain, which gives a value no
    /// present code holds there. Values 0, 3 and 1 give 4. An empty chain, or one where every value
    /// is at most -1, gives 0.
    /// </summary>
    internal static unsafe int gss(CEditorCodigos* editor)
    {
        var codigo = default(CCodigo*);
        var maximo = -1;
        codigo = (CCodigo*)*(int*)((byte*)editor + 4);

        while (codigo != null)
        {
            if (*(int*)((byte*)codigo + 848) > maximo)
            {
                maximo = *(int*)((byte*)codigo + 848);
            }

            codigo = (CCodigo*)*(int*)((byte*)codigo + 852);
        }

        var resultado = maximo + 1;

        return resultado;
    }

    /// <summary>
    /// Returns the first code whose int at 848 equals indice, or null if none matches, walking
    /// through the link at 852.
    /// </summary>
    internal static unsafe CCodigo* gst(CEditorCodigos* editor, int indice)
    {
        var codigo = default(CCodigo*);

        for (codigo = (CCodigo*)*(int*)((byte*)editor + 4); codigo != null && *(int*)((byte*)codigo + 848) != indice; codigo = (CCodigo*)*(int*)((byte*)codigo + 852))
        {
        }

        var resultado = codigo;

        return resultado;
    }

    /// <summary>
    /// Has an empty body and has no effect on objeto.
    /// </summary>
    internal static unsafe void gsy(AcRxObject* objeto)
    {
    }

    internal static unsafe void gta(AcRxEventReactor* reactor)
    {
    }

    internal static unsafe void gtb(AcEditorReactor* reactor)
    {
    }

    /// <summary>
    /// Copies an intersection record. It copies the byte at 8, the int at 12, the NUL-terminated
    /// strings at 16, 272, 528 and 824, the ints at 784 and 788, the doubles from 792 to 816, the
    /// byte at 1080 and the double at 1088. Unlike gtr, it sets the byte at 1096 to zero instead of
    /// copying it.
    /// </summary>
    internal static unsafe CVarTerrenoInterseccion* gtn(CVarTerrenoInterseccion* destino, CVarTerrenoInterseccion* origen)
    {
        *(sbyte*)((byte*)destino + 8) = *(sbyte*)((byte*)origen + 8);
        *(int*)((byte*)destino + 12) = *(int*)((byte*)origen + 12);
        var desde = (sbyte*)origen + 16;
        var hasta = (sbyte*)destino + 16;

        while (true)
        {
            sbyte caracter = default;
            caracter = *desde;
            *hasta = caracter;
            desde = desde + 1;
            hasta = hasta + 1;
            if (caracter == 0)
            {
                break;
            }
        }

        desde = (sbyte*)origen + 272;
        hasta = (sbyte*)destino + 272;

        while (true)
        {
            sbyte caracter = default;
            caracter = *desde;
            *hasta = caracter;
            desde = desde + 1;
            hasta = hasta + 1;
            if (caracter == 0)
            {
                break;
            }
        }

        desde = (sbyte*)origen + 528;
        hasta = (sbyte*)destino + 528;

        while (true)
        {
            sbyte caracter = default;
            caracter = *desde;
            *hasta = caracter;
            desde = desde + 1;
            hasta = hasta + 1;
            if (caracter == 0)
            {
                break;
            }
        }

        *(int*)((byte*)destino + 784) = *(int*)((byte*)origen + 784);
        *(int*)((byte*)destino + 788) = *(int*)((byte*)origen + 788);
        *(double*)((byte*)destino + 792) = *(double*)((byte*)origen + 792);
        *(double*)((byte*)destino + 800) = *(double*)((byte*)origen + 800);
        *(double*)((byte*)destino + 808) = *(double*)((byte*)origen + 808);
        *(double*)((byte*)destino + 816) = *(double*)((byte*)origen + 816);
        desde = (sbyte*)origen + 824;
        hasta = (sbyte*)destino + 824;

        while (true)
        {
            sbyte caracter = default;
            caracter = *desde;
            *hasta = caracter;
            desde = desde + 1;
            hasta = hasta + 1;
            if (caracter == 0)
            {
                break;
            }
        }

        *(sbyte*)((byte*)destino + 1080) = *(sbyte*)((byte*)origen + 1080);
        *(double*)((byte*)destino + 1088) = *(double*)((byte*)origen + 1088);
        *(sbyte*)((byte*)destino + 1096) = 0;

        return destino;
    }

    /// <summary>
    /// Fills a CTerrenoInterseccion from a CVarTerrenoInterseccion at the same offsets as gtn, so
    /// both types share that layout up to 1096. Here the byte at 1096 is copied from origen.
    /// </summary>
    internal static unsafe CTerrenoInterseccion* gtr(CTerrenoInterseccion* destino, CVarTerrenoInterseccion* origen)
    {
        *(sbyte*)((byte*)destino + 8) = *(sbyte*)((byte*)origen + 8);
        *(int*)((byte*)destino + 12) = *(int*)((byte*)origen + 12);
        var desde = (sbyte*)origen + 16;
        var hasta = (sbyte*)destino + 16;

        while (true)
        {
            sbyte caracter = default;
            caracter = *desde;
            *hasta = caracter;
            desde = desde + 1;
            hasta = hasta + 1;
            if (caracter == 0)
            {
                break;
            }
        }

        desde = (sbyte*)origen + 272;
        hasta = (sbyte*)destino + 272;

        while (true)
        {
            sbyte caracter = default;
            caracter = *desde;
            *hasta = caracter;
            desde = desde + 1;
            hasta = hasta + 1;
            if (caracter == 0)
            {
                break;
            }
        }

        desde = (sbyte*)origen + 528;
        hasta = (sbyte*)destino + 528;

        while (true)
        {
            sbyte caracter = default;
            caracter = *desde;
            *hasta = caracter;
            desde = desde + 1;
            hasta = hasta + 1;
            if (caracter == 0)
            {
                break;
            }
        }

        *(int*)((byte*)destino + 784) = *(int*)((byte*)origen + 784);
        *(int*)((byte*)destino + 788) = *(int*)((byte*)origen + 788);
        *(double*)((byte*)destino + 792) = *(double*)((byte*)origen + 792);
        *(double*)((byte*)destino + 800) = *(double*)((byte*)origen + 800);
        *(double*)((byte*)destino + 808) = *(double*)((byte*)origen + 808);
        *(double*)((byte*)destino + 816) = *(double*)((byte*)origen + 816);
        desde = (sbyte*)origen + 824;
        hasta = (sbyte*)destino + 824;

        while (true)
        {
            sbyte caracter = default;
            caracter = *desde;
            *hasta = caracter;
            desde = desde + 1;
            hasta = hasta + 1;
            if (caracter == 0)
            {
                break;
            }
        }

        *(sbyte*)((byte*)destino + 1080) = *(sbyte*)((byte*)origen + 1080);
        *(double*)((byte*)destino + 1088) = *(double*)((byte*)origen + 1088);
        *(sbyte*)((byte*)destino + 1096) = *(sbyte*)((byte*)origen + 1096);

        return destino;
    }

    /// <summary>
    /// Sets defaults: the ints at 0, 4 and 12, the byte at 8 and the doubles at 16, 24 and 48 are
    /// zero, and the doubles at 32 and 40 are 1.0. Returns the same pointer.
    /// </summary>
    internal static unsafe _DEFECTOPEGARVERTICESPKS* guc(_DEFECTOPEGARVERTICESPKS* defecto)
    {
        *(int*)(defecto) = 0;
        *(int*)((byte*)defecto + 4) = 0;
        *(sbyte*)((byte*)defecto + 8) = 0;
        *(int*)((byte*)defecto + 12) = 0;
        *(double*)((byte*)defecto + 16) = 0.0;
        *(double*)((byte*)defecto + 24) = 0.0;
        *(double*)((byte*)defecto + 32) = 1.0;
        *(double*)((byte*)defecto + 40) = 1.0;
        *(double*)((byte*)defecto + 48) = 0.0;

        return defecto;
    }

    /// <summary>
    /// Releases the property chain headed at offset 4 of propiedades, following the link at 296.
    /// Each node's embedded CPunto at offset 24 goes through gwq before the node is deleted. The
    /// head is then zeroed.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool guw(CPuntoProp* propiedades)
    {
        var actual = (_PUNTOPROP*)*(int*)((byte*)propiedades + 4);

        while (actual != null)
        {
            _PUNTOPROP* siguiente = (_PUNTOPROP*)*(int*)((byte*)actual + 296);

            gwq((CPunto*)((byte*)actual + 24));
            delete(actual);

            actual = siguiente;
        }

        *(int*)((byte*)propiedades + 4) = 0;

        return true;
    }

    /// <summary>
    /// Does the same release as the one-argument guw, but for any chain whose head slot is passed
    /// in inicio. That slot is zeroed afterwards.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool guw(CPuntoProp* propiedades, _PUNTOPROP** inicio)
    {
        var actual = (_PUNTOPROP*)*(int*)(inicio + 0);

        while (actual != null)
        {
            _PUNTOPROP* siguiente = (_PUNTOPROP*)*(int*)((byte*)actual + 296);

            gwq((CPunto*)((byte*)actual + 24));
            delete(actual);

            actual = siguiente;
        }

        *(int*)(inicio + 0) = 0;

        return true;
    }

    /// <summary>
    /// Returns the last property node, the one whose link at 296 is null, or null for an empty
    /// chain.
    /// </summary>
    internal static unsafe _PUNTOPROP* gux(CPuntoProp* propiedades, _PUNTOPROP* inicio)
    {
        var actual = inicio;

        if (inicio != null)
        {
            while ((_PUNTOPROP*)*(int*)((byte*)actual + 296) != null)
            {
                actual = (_PUNTOPROP*)*(int*)((byte*)actual + 296);
            }

            return actual;
        }

        return null;
    }

    /// <summary>
    /// Gives the clothoid x coordinate at arc length s = distancia for the spiral with R·L =
    /// radio·longitud. It uses the series s(1 - t²/10 + t⁴/216 - t⁶/9360 + t⁸/685440 -
    /// t¹⁰/76204800), where t = s²/(2RL). If 2RL is zero, 0.001 stands in to avoid dividing by
    /// zero. Example: s = L = 10 and R = 50 give 2RL = 1000 and t = 0.1, so x ≈ 10 - 0.01 = 9.99.
    /// </summary>
    internal static unsafe double gvk(CClotoide* clotoide, double distancia, double radio, double longitud)
    {
        var dosRL = default(double);
        var producto = default(double);
        var resultado = default(double);

        if (distancia == 0)
        {
            resultado = 0.0;
        }
        else
        {
            if (2.0 * radio * longitud == 0.0)
            {
                producto = 0.001;
            }
            else
            {
                producto = 2.0 * radio * longitud;
            }

            dosRL = producto;
            var valor = distancia - Math.Pow(distancia, 5) / (10.0 * Math.Pow(dosRL, 2)) + Math.Pow(distancia, 9) / (216.0 * Math.Pow(dosRL, 4)) - Math.Pow(distancia, 13) / (9360.0 * Math.Pow(dosRL, 6)) + Math.Pow(distancia, 17) / (685440.0 * Math.Pow(dosRL, 8)) - Math.Pow(distancia, 21) / (7.62048E+07 * Math.Pow(dosRL, 10));
            resultado = valor;
        }

        return resultado;
    }

    /// <summary>
    /// Gives the clothoid y coordinate at arc length s, using the series s(t/3 - t³/42 + t⁵/1320 -
    /// t⁷/75600 + t⁹/6894720 - t¹¹/918086400), where t = s²/(2RL). The zero guard matches gvk. With
    /// s = L = 10 and R = 50, the first two terms give 0.33333 - 0.00024 ≈ 0.3331.
    /// </summary>
    internal static unsafe double gvl(CClotoide* clotoide, double distancia, double radio, double longitud)
    {
        var dosRL = default(double);
        var producto = default(double);
        var resultado = default(double);

        if (distancia == 0)
        {
            resultado = 0.0;
        }
        else
        {
            if (2.0 * radio * longitud == 0.0)
            {
                producto = 0.001;
            }
            else
            {
                producto = 2.0 * radio * longitud;
            }

            dosRL = producto;
            var valor = Math.Pow(distancia, 3) / (3.0 * dosRL) - Math.Pow(distancia, 7) / (42.0 * Math.Pow(dosRL, 3)) + Math.Pow(distancia, 11) / (1320.0 * Math.Pow(dosRL, 5)) - Math.Pow(distancia, 15) / (75600.0 * Math.Pow(dosRL, 7)) + Math.Pow(distancia, 19) / (6.89472E+06 * Math.Pow(dosRL, 9)) - Math.Pow(distancia, 23) / (9.180864E+08 * Math.Pow(dosRL, 11));
            resultado = valor;
        }

        return resultado;
    }

    /// <summary>
    /// Computes the values at the end of a spiral of length L that meets a circle of radius R.
    /// Signs are dropped first, and the parameter A = √(RL) takes 0.0001 when RL is zero. x and y
    /// come from gvk and gvl, and tau = L²/(2A²) = L/(2R) radians, raised to 1e-6 if it is zero.
    /// The derived values use tau in radians; tau is then converted to gradians by 200/π, since
    /// Acos(0)·2 is π. Example: L = 10 and R = 50 give tau 0.1, xm ≈ 9.99 - 4.992 = 4.998,
    /// desplazamiento ≈ 0.3331 - 0.2498 = 0.0833, and tau becomes about 6.366. Always returns true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gvo(CClotoide* clotoide, double longitud, double radio, double* x, double* y, double* tau, double* xm, double* desplazamiento, double* tangenteCorta, double* tangenteLarga)
    {
        var parametro = default(double);
        var raiz = default(double);
        radio = Math.Abs(radio);
        longitud = Math.Abs(longitud);

        if (radio * longitud == 0)
        {
            raiz = 0.0001;
        }
        else
        {
            raiz = Math.Sqrt(radio * longitud);
        }

        parametro = raiz;
        *x = gvk(clotoide, longitud, radio, longitud);
        *y = gvl(clotoide, longitud, radio, longitud);
        *tau = 0.5 * longitud / parametro * longitud / parametro;

        if (*tau == 0)
        {
            *tau = 1E-06;
        }

        *xm = *x - radio * Math.Sin(*tau);
        *desplazamiento = *y + radio * (Math.Cos(*tau) - 1.0);
        *tangenteCorta = *y / Math.Sin(*tau);
        *tangenteLarga = *x - *y / Math.Tan(*tau);
        *tau = *tau * (200.0 / (Math.Acos(0.0) * 2.0));

        return true;
    }

    /// <summary>
    /// Copies only the six single bytes at offsets 4 to 9 from origen to destino. All other bytes
    /// of destino are left unchanged, and the same pointer is returned.
    /// </summary>
    internal static unsafe CPosicion* gwl(CPosicion* destino, CPosicion* origen)
    {
        *(sbyte*)((byte*)destino + 7) = *(sbyte*)((byte*)origen + 7);
        *(sbyte*)((byte*)destino + 8) = *(sbyte*)((byte*)origen + 8);
        *(sbyte*)((byte*)destino + 9) = *(sbyte*)((byte*)origen + 9);
        *(sbyte*)((byte*)destino + 4) = *(sbyte*)((byte*)origen + 4);
        *(sbyte*)((byte*)destino + 5) = *(sbyte*)((byte*)origen + 5);
        *(sbyte*)((byte*)destino + 6) = *(sbyte*)((byte*)origen + 6);

        return destino;
    }
}
