/*
 * Linked lists held in raw memory are walked, freed and measured here, and plane geometry is
 * computed over them. Every link is a 32-bit int at a fixed offset, read and cast back to a
 * pointer. Parcels carry a vertex list at 4048, the next parcel at 4056 and a nested parcel list
 * at 4064. Each vertex node holds a point pointer at 0, the next vertex at 4 and the previous at
 * 8. Points keep x, y and z doubles at 32, 40 and 48 and link through 108 (next) and 112
 * (previous). The area, perimeter and extent routines all reach coordinates through those
 * vertex-to-point pointers.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{

    /// <summary>
    /// Frees a parcel list and empties the caller's head. Each node's next pointer is read before
    /// anything is freed. Its vertex list and its nested parcel list are cleared next, the nested
    /// one by recursion, so sub-parcels at any depth go before their parent node.
    /// </summary>
    internal static unsafe bool BorrarLista(CParcelario* parcelario, PARCELA** lista)
    {
        PARCELA* actual = (PARCELA*)*(int*)lista;
        while (actual != null)
        {
            PARCELA* siguiente = (PARCELA*)*(int*)((nint)actual + 4056);
            BorrarLista(parcelario, (_VERTICESPARCELA**)((nint)actual + 4048));
            BorrarLista(parcelario, (PARCELA**)((nint)actual + 4064));
            free((void*)actual);
            actual = siguiente;
        }
        *(int*)lista = 0;
        return true;
    }

    /// <summary>
    /// Frees a chain of points linked through offset 108, then zeroes the caller's head so it can't
    /// be used again.
    /// </summary>
    internal static unsafe bool BorrarLista(CParcelario* parcelario, _EDITOR** lista)
    {
        _EDITOR* actual = (_EDITOR*)*(int*)lista;
        while (actual != null)
        {
            _EDITOR* siguiente = (_EDITOR*)*(int*)((nint)actual + 108);
            free((void*)actual);
            actual = siguiente;
        }
        *(int*)lista = 0;
        return true;
    }

    /// <summary>
    /// Counts vertices by walking the links at offset 4. A null first node gives 0, and the cost
    /// grows with the list's length.
    /// </summary>
    internal static unsafe int ContarElementos(CParcelario* parcelario, _VERTICESPARCELA* primero)
    {
        _VERTICESPARCELA* actual;
        int cuenta = 0;
        for (actual = primero; actual != null; actual = (_VERTICESPARCELA*)*(int*)((nint)actual + 4), cuenta++)
        {
        }
        return cuenta;
    }

    /// <summary>
    /// Counts parcels by following the next links at offset 4056.
    /// </summary>
    internal static unsafe int ContarElementos(CParcelario* parcelario, PARCELA* primero)
    {
        PARCELA* actual;
        int cuenta = 0;
        for (actual = primero; actual != null; actual = (PARCELA*)*(int*)((nint)actual + 4056), cuenta++)
        {
        }
        return cuenta;
    }

    /// <summary>
    /// Counts points by following the next links at offset 108.
    /// </summary>
    internal static unsafe int ContarElementos(CParcelario* parcelario, _EDITOR* primero)
    {
        _EDITOR* actual;
        int cuenta = 0;
        for (actual = primero; actual != null; actual = (_EDITOR*)*(int*)((nint)actual + 108), cuenta++)
        {
        }
        return cuenta;
    }

    /// <summary>
    /// Returns the tail of a parcel list by walking next links until one is zero. A null head gives
    /// null.
    /// </summary>
    internal static unsafe PARCELA* UltimoElemento(CParcelario* parcelario, PARCELA* primero)
    {
        PARCELA* actual, ultimo;
        if (primero == null)
            ultimo = null;
        else
        {
            actual = primero;
            while (*(int*)((nint)actual + 4056) != 0)
                actual = (PARCELA*)*(int*)((nint)actual + 4056);
            ultimo = actual;
        }
        return ultimo;
    }

    /// <summary>
    /// Returns the tail of a vertex list by walking next links until one is zero. A null head gives
    /// null.
    /// </summary>
    internal static unsafe _VERTICESPARCELA* UltimoElemento(CParcelario* parcelario, _VERTICESPARCELA* primero)
    {
        _VERTICESPARCELA* actual, ultimo;
        if (primero == null)
            ultimo = null;
        else
        {
            actual = primero;
            while (*(int*)((nint)actual + 4) != 0)
                actual = (_VERTICESPARCELA*)*(int*)((nint)actual + 4);
            ultimo = actual;
        }
        return ultimo;
    }

    /// <summary>
    /// Computes the area inside the closed ring of a parcel's vertices with the trapezoid form of
    /// the shoelace sum, adding (x2 - x1) * (y2 + y1) for each edge. For the unit square
    /// (0,0),(1,0),(1,1),(0,1) the four edges give 0, 0, -2 and 0, so the sum is -2. Halved that is
    /// -1, and Math.Abs turns it into 1 whichever way the ring runs.
    /// </summary>
    internal static unsafe double CalcularArea(CParcelario* parcelario, PARCELA* parcela)
    {
        double suma = 0d;
        _VERTICESPARCELA* vertice;
        double area;
        // Fewer than three vertices enclose nothing, so the result is 0.
        if (ContarElementos(parcelario, (_VERTICESPARCELA*)*(int*)((nint)parcela + 4048)) < 3)
            area = suma;
        else
        {
            for (vertice = (_VERTICESPARCELA*)*(int*)((nint)parcela + 4048); vertice != null; vertice = (_VERTICESPARCELA*)*(int*)((nint)vertice + 4))
            {
                _EDITOR* puntoSiguiente, puntoActual;
                _VERTICESPARCELA* verticeSiguiente = (_VERTICESPARCELA*)*(int*)((nint)vertice + 4);
                // The last vertex pairs with the first, which adds the closing edge.
                if (verticeSiguiente == null)
                    verticeSiguiente = (_VERTICESPARCELA*)*(int*)((nint)parcela + 4048);
                puntoActual = (_EDITOR*)*(int*)vertice;
                // A vertex with no point makes the whole area 0, not a partial sum.
                if (puntoActual == null)
                    return 0d;
                puntoSiguiente = (_EDITOR*)*(int*)verticeSiguiente;
                if (puntoSiguiente == null)
                    return 0d;
                suma = suma + (*(double*)((nint)puntoSiguiente + 32) - *(double*)((nint)puntoActual + 32)) * (*(double*)((nint)puntoSiguiente + 40) + *(double*)((nint)puntoActual + 40));
            }
            suma = suma / 2d;
            area = Math.Abs(suma);
        }
        return area;
    }

    /// <summary>
    /// Sums the Euclidean lengths of the edges of the closed ring, closing edge included. With
    /// exactly two vertices, (0,0) and (3,4), the segment is counted both ways, giving 5 + 5 = 10.
    /// </summary>
    internal static unsafe double CalcularPerimetro(CParcelario* parcelario, PARCELA* parcela)
    {
        _VERTICESPARCELA* vertice;
        double perimetro;
        double suma = 0d;
        // A single vertex or none gives a perimeter of 0.
        if (ContarElementos(parcelario, (_VERTICESPARCELA*)*(int*)((nint)parcela + 4048)) < 2)
            perimetro = suma;
        else
        {
            for (vertice = (_VERTICESPARCELA*)*(int*)((nint)parcela + 4048); vertice != null; vertice = (_VERTICESPARCELA*)*(int*)((nint)vertice + 4))
            {
                _EDITOR* puntoSiguiente, puntoActual;
                _VERTICESPARCELA* verticeSiguiente = (_VERTICESPARCELA*)*(int*)((nint)vertice + 4);
                if (verticeSiguiente == null)
                    verticeSiguiente = (_VERTICESPARCELA*)*(int*)((nint)parcela + 4048);
                puntoActual = (_EDITOR*)*(int*)vertice;
                if (puntoActual == null)
                    return 0d;
                puntoSiguiente = (_EDITOR*)*(int*)verticeSiguiente;
                if (puntoSiguiente == null)
                    return 0d;
                suma = suma + Math.Sqrt(pow(*(double*)((nint)puntoSiguiente + 32) - *(double*)((nint)puntoActual + 32), 2) + pow(*(double*)((nint)puntoSiguiente + 40) - *(double*)((nint)puntoActual + 40), 2));
            }
            perimetro = suma;
        }
        return perimetro;
    }

    /// <summary>
    /// Writes the plain mean of the vertex coordinates to x, y and z. This is a vertex average, not
    /// the centroid of the enclosed area. The outputs are zeroed first, so with no vertices they
    /// read 0 and the result is false.
    /// </summary>
    internal static unsafe bool CalcularCentroide(CParcelario* parcelario, PARCELA* parcela, double* x, double* y, double* z)
    {
        *z = 0d;
        *y = 0d;
        *x = 0d;
        _EDITOR* punto;
        _VERTICESPARCELA* vertice;
        int cuenta = ContarElementos(parcelario, (_VERTICESPARCELA*)*(int*)((nint)parcela + 4048));
        bool resultado;
        if (cuenta < 1)
            resultado = false;
        else
        {
            for (vertice = (_VERTICESPARCELA*)*(int*)((nint)parcela + 4048); vertice != null; vertice = (_VERTICESPARCELA*)*(int*)((nint)vertice + 4))
            {
                punto = (_EDITOR*)*(int*)vertice;
                // A missing point returns false and leaves the partial sums, not yet divided, in
                // the outputs.
                if (punto == null)
                    return false;
                *x = *x + *(double*)((nint)punto + 32);
                *y = *y + *(double*)((nint)punto + 40);
                *z = *z + *(double*)((nint)punto + 48);
            }
            *x = *x / cuenta;
            *y = *y / cuenta;
            *z = *z / cuenta;
            resultado = true;
        }
        return resultado;
    }

    /// <summary>
    /// Writes the largest x, y and z found among the vertices, each axis taken on its own, so the
    /// three can come from different points. The outputs are seeded from the first vertex. With no
    /// vertices, or a null first point, they are left untouched and the result is false.
    /// </summary>
    internal static unsafe bool CalcularMaximo(CParcelario* parcelario, PARCELA* parcela, double* x, double* y, double* z)
    {
        _EDITOR* punto;
        _VERTICESPARCELA* vertice;
        bool resultado;
        int cuenta = ContarElementos(parcelario, (_VERTICESPARCELA*)*(int*)((nint)parcela + 4048));
        if (cuenta < 1)
            resultado = false;
        else
        {
            vertice = (_VERTICESPARCELA*)*(int*)((nint)parcela + 4048);
            punto = (_EDITOR*)*(int*)vertice;
            if (punto == null)
                resultado = false;
            else
            {
                *x = *(double*)((nint)punto + 32);
                *y = *(double*)((nint)punto + 40);
                *z = *(double*)((nint)punto + 48);
                // The walk starts again at the first vertex, whose values only match the seed and
                // change nothing.
                for (vertice = (_VERTICESPARCELA*)*(int*)((nint)parcela + 4048); vertice != null; vertice = (_VERTICESPARCELA*)*(int*)((nint)vertice + 4))
                {
                    punto = (_EDITOR*)*(int*)vertice;
                    if (punto == null)
                        return false;
                    if (*(double*)((nint)punto + 32) > *x)
                        *x = *(double*)((nint)punto + 32);
                    if (*(double*)((nint)punto + 40) > *y)
                        *y = *(double*)((nint)punto + 40);
                    if (*(double*)((nint)punto + 48) > *z)
                        *z = *(double*)((nint)punto + 48);
                }
                resultado = true;
            }
        }
        return resultado;
    }

    /// <summary>
    /// Works like CalcularMaximo, but with less-than comparisons it writes the smallest x, y and z.
    /// The seed comes from the first vertex, and the same false cases leave the outputs unchanged.
    /// </summary>
    internal static unsafe bool CalcularMinimo(CParcelario* parcelario, PARCELA* parcela, double* x, double* y, double* z)
    {
        _EDITOR* punto;
        _VERTICESPARCELA* vertice;
        bool resultado;
        int cuenta = ContarElementos(parcelario, (_VERTICESPARCELA*)*(int*)((nint)parcela + 4048));
        if (cuenta < 1)
            resultado = false;
        else
        {
            vertice = (_VERTICESPARCELA*)*(int*)((nint)parcela + 4048);
            punto = (_EDITOR*)*(int*)vertice;
            if (punto == null)
                resultado = false;
            else
            {
                *x = *(double*)((nint)punto + 32);
                *y = *(double*)((nint)punto + 40);
                *z = *(double*)((nint)punto + 48);
                for (vertice = (_VERTICESPARCELA*)*(int*)((nint)parcela + 4048); vertice != null; vertice = (_VERTICESPARCELA*)*(int*)((nint)vertice + 4))
                {
                    punto = (_EDITOR*)*(int*)vertice;
                    if (punto == null)
                        return false;
                    if (*(double*)((nint)punto + 32) < *x)
                        *x = *(double*)((nint)punto + 32);
                    if (*(double*)((nint)punto + 40) < *y)
                        *y = *(double*)((nint)punto + 40);
                    if (*(double*)((nint)punto + 48) < *z)
                        *z = *(double*)((nint)punto + 48);
                }
                resultado = true;
            }
        }
        return resultado;
    }

    /// <summary>
    /// Unlinks and frees every point in the parcelario's list, head at 16768, whose first byte is
    /// nonzero. Unmarked points stay in their order.
    /// </summary>
    internal static unsafe bool EliminarMarcados(CParcelario* parcelario)
    {
        _EDITOR* actual = (_EDITOR*)*(int*)((nint)parcelario + 16768);
        while (actual != null)
        {
            // Both neighbours are read before the node is freed, because its link fields can't be
            // read after free.
            _EDITOR* anterior = (_EDITOR*)*(int*)((nint)actual + 112);
            _EDITOR* siguiente = (_EDITOR*)*(int*)((nint)actual + 108);
            if (*(sbyte*)actual != 0)
            {
                // A marked point with no predecessor is the head, so the head field moves on to
                // its successor.
                if (anterior != null)
                    *(int*)((nint)anterior + 108) = (int)siguiente;
                else
                    *(int*)((nint)parcelario + 16768) = (int)siguiente;
                if (siguiente != null)
                    *(int*)((nint)siguiente + 112) = (int)anterior;
                free((void*)actual);
            }
            actual = siguiente;
        }
        return true;
    }

    /// <summary>
    /// Turns every space (code 32) in a zero-terminated UTF-16 string into '0' (code 48), in place,
    /// so " 12" becomes "012". Other characters are left unchanged.
    /// </summary>
    internal static unsafe bool RellenarConCeros(CParcelario* parcelario, char* texto)
    {
        for (char* caracter = texto; *(ushort*)caracter != 0; caracter = (char*)((nint)caracter + 2))
        {
            if (*(ushort*)caracter == 32)
                *(short*)caracter = 48;
        }
        return true;
    }

    /// <summary>
    /// Returns the first vertex of Parc2 that refers to exactly the point object punto, or null.
    /// Pointers are compared, not coordinates, so a separate point at the same position doesn't
    /// match.
    /// </summary>
    internal static unsafe _VERTICESPARCELA* BuscarVertice(CParcelario* parcelario, _EDITOR* punto, PARCELA* Parc2)
    {
        _VERTICESPARCELA* vertice;
        for (vertice = (_VERTICESPARCELA*)*(int*)((nint)Parc2 + 4048); vertice != null; vertice = (_VERTICESPARCELA*)*(int*)((nint)vertice + 4))
        {
            // The stored 32-bit link is zero-extended through uint before it is compared with the
            // native pointer.
            if (!((nint)(nuint)(uint)(*(int*)vertice) != (nint)punto))
                return vertice;
        }
        return null;
    }

    /// <summary>
    /// Returns the first vertex of Parc1 whose point pointer appears nowhere in Parc2's vertex
    /// list, or null. If Parc2 has no vertices the inner loop never runs and encontrado stays true,
    /// so nothing counts as uncommon and the result is null.
    /// </summary>
    internal static unsafe _VERTICESPARCELA* BuscarVerticeNoComun(CParcelario* parcelario, PARCELA* Parc1, PARCELA* Parc2)
    {
        _VERTICESPARCELA* vertice1;
        bool encontrado;
        _VERTICESPARCELA* vertice2;
        for (vertice1 = (_VERTICESPARCELA*)*(int*)((nint)Parc1 + 4048); vertice1 != null; vertice1 = (_VERTICESPARCELA*)*(int*)((nint)vertice1 + 4))
        {
            for (encontrado = true, vertice2 = (_VERTICESPARCELA*)*(int*)((nint)Parc2 + 4048); vertice2 != null; vertice2 = (_VERTICESPARCELA*)*(int*)((nint)vertice2 + 4))
            {
                if (*(int*)vertice1 == *(int*)vertice2)
                {
                    encontrado = true;
                    break;
                }
                encontrado = false;
            }
            if (!encontrado)
                return vertice1;
        }
        return null;
    }

    /// <summary>
    /// Reverses the direction of the vertex ring but keeps the same first vertex. For A,B,C the old
    /// predecessor of B is cleared, next and previous are swapped on B and C, then A is linked to C
    /// and C back to A. The list reads A,C,B, and A stays at 4048.
    /// </summary>
    internal static unsafe bool InvertirVertices(CParcelario* parcelario, PARCELA* parcela)
    {
        _VERTICESPARCELA* actual;
        // Lists of zero or one vertex return at once. Without this, actual would be null and the
        // write at offset 8 would land on no node.
        if (ContarElementos(parcelario, (_VERTICESPARCELA*)*(int*)((nint)parcela + 4048)) < 2)
            return true;
        _VERTICESPARCELA* ultimo = (_VERTICESPARCELA*)*(int*)((nint)parcela + 4048);
        while (*(int*)((nint)ultimo + 4) != 0)
            ultimo = (_VERTICESPARCELA*)*(int*)((nint)ultimo + 4);
        _VERTICESPARCELA* primero = (_VERTICESPARCELA*)*(int*)((nint)parcela + 4048);
        // The second vertex's back link is cleared so that, after the swap, it becomes the forward
        // terminator of the new tail.
        actual = (_VERTICESPARCELA*)*(int*)((nint)primero + 4);
        *(int*)((nint)actual + 8) = 0;
        while (actual != null)
        {
            int enlace;
            _VERTICESPARCELA* siguiente = (_VERTICESPARCELA*)*(int*)((nint)actual + 4);
            enlace = *(int*)((nint)actual + 4);
            *(int*)((nint)actual + 4) = *(int*)((nint)actual + 8);
            *(int*)((nint)actual + 8) = enlace;
            actual = siguiente;
        }
        *(int*)((nint)ultimo + 8) = (int)primero;
        *(int*)((nint)primero + 4) = (int)ultimo;
        return true;
    }

    /// <summary>
    /// Returns the largest integer parsed by atoi from the text at offset 1 of each point. An empty
    /// list, or one whose numbers are all non-positive or non-numeric, gives 0.
    /// </summary>
    internal static unsafe int MaximoNumero(CParcelario* parcelario)
    {
        _EDITOR* punto;
        int maximo = 0;
        for (punto = (_EDITOR*)*(int*)((nint)parcelario + 16768); punto != null; punto = (_EDITOR*)*(int*)((nint)punto + 108))
        {
            int numero = atoi((sbyte*)((nint)punto + 1));
            if (numero > maximo)
                maximo = numero;
        }
        return maximo;
    }

    /// <summary>
    /// Frees a chain of points through their 108 links and zeroes the head. It always returns 5100,
    /// the same value BorrarPlantas and BorrarPerfiles return.
    /// </summary>
    internal static unsafe short BorrarLista(CCoordenadas* coordenadas, _EDITOR** lista)
    {
        _EDITOR* actual = (_EDITOR*)*(int*)lista;
        while (actual != null)
        {
            _EDITOR* siguiente = (_EDITOR*)*(int*)((nint)actual + 108);
            free((void*)actual);
            actual = siguiente;
        }
        *(int*)lista = 0;
        return 5100;
    }

    /// <summary>
    /// Hands the CPosicion embedded at offset 516 to cfo. The _DGENERAL block itself is not freed.
    /// </summary>
    internal static unsafe void DestruirDatosGenerales(_DGENERAL* datos)
    {
        cfo((CPosicion*)((nint)datos + 516));
    }

    /// <summary>
    /// Passes the CPunto embedded at offset 264 to cfs.
    /// </summary>
    internal static unsafe void DestruirDefectoCopiarPunto(_DEFECTOCOPIARPPUNTO* datos)
    {
        cfs((CPunto*)((nint)datos + 264));
    }

    /// <summary>
    /// Passes the CPunto embedded at offset 1000 to cfs.
    /// </summary>
    internal static unsafe void DestruirDefectoPropiedadesPorCapas(_DEFECTOPROPIEDADESPORCAPAS* datos)
    {
        cfs((CPunto*)((nint)datos + 1000));
    }

    /// <summary>
    /// Copies only bytes 4 through 9 from origen to destino. Bytes 0 to 3 of destino keep their
    /// values. It returns destino so calls can be chained.
    /// </summary>
    internal static unsafe CPosicion* CopiarPosicion(CPosicion* destino, CPosicion* origen)
    {
        *(byte*)((nint)destino + 7) = *(byte*)((nint)origen + 7);
        *(byte*)((nint)destino + 8) = *(byte*)((nint)origen + 8);
        *(byte*)((nint)destino + 9) = *(byte*)((nint)origen + 9);
        *(sbyte*)((nint)destino + 4) = *(sbyte*)((nint)origen + 4);
        *(sbyte*)((nint)destino + 5) = *(sbyte*)((nint)origen + 5);
        *(sbyte*)((nint)destino + 6) = *(sbyte*)((nint)origen + 6);
        return destino;
    }

    /// <summary>
    /// Copies four zero-terminated byte strings that start 256 bytes apart at offsets 4, 260, 516
    /// and 772, then four ints at 1028 to 1040. Each string is copied up to and including its
    /// terminator, with no length check. Bytes after the terminator keep what destino held.
    /// </summary>
    internal static unsafe CPuntoExplode* CopiarPuntoExplode(CPuntoExplode* destino, CPuntoExplode* origen)
    {
        CPuntoExplode* desde, hasta;
        sbyte caracter;
        desde = (CPuntoExplode*)((nint)origen + 4);
        hasta = (CPuntoExplode*)((nint)destino + 4);
        do
        {
            caracter = *(sbyte*)desde;
            *(sbyte*)hasta = caracter;
            desde = (CPuntoExplode*)((nint)desde + 1);
            hasta = (CPuntoExplode*)((nint)hasta + 1);
        }
        while (caracter != 0);
        desde = (CPuntoExplode*)((nint)origen + 260);
        hasta = (CPuntoExplode*)((nint)destino + 260);
        do
        {
            caracter = *(sbyte*)desde;
            *(sbyte*)hasta = caracter;
            desde = (CPuntoExplode*)((nint)desde + 1);
            hasta = (CPuntoExplode*)((nint)hasta + 1);
        }
        while (caracter != 0);
        desde = (CPuntoExplode*)((nint)origen + 516);
        hasta = (CPuntoExplode*)((nint)destino + 516);
        do
        {
            caracter = *(sbyte*)desde;
            *(sbyte*)hasta = caracter;
            desde = (CPuntoExplode*)((nint)desde + 1);
            hasta = (CPuntoExplode*)((nint)hasta + 1);
        }
        while (caracter != 0);
        desde = (CPuntoExplode*)((nint)origen + 772);
        hasta = (CPuntoExplode*)((nint)destino + 772);
        do
        {
            caracter = *(sbyte*)desde;
            *(sbyte*)hasta = caracter;
            desde = (CPuntoExplode*)((nint)desde + 1);
            hasta = (CPuntoExplode*)((nint)hasta + 1);
        }
        while (caracter != 0);
        *(int*)((nint)destino + 1028) = *(int*)((nint)origen + 1028);
        *(int*)((nint)destino + 1032) = *(int*)((nint)origen + 1032);
        *(int*)((nint)destino + 1036) = *(int*)((nint)origen + 1036);
        *(int*)((nint)destino + 1040) = *(int*)((nint)origen + 1040);
        return destino;
    }

    /// <summary>
    /// Copies the point's scalar fields one by one, then its three zero-terminated strings and six
    /// doubles. Offsets not listed here, such as 0 to 7, keep destino's values.
    /// </summary>
    internal static unsafe CPunto* CopiarPunto(CPunto* destino, CPunto* origen)
    {
        *(int*)((nint)destino + 44) = *(int*)((nint)origen + 44);
        *(sbyte*)((nint)destino + 24) = *(sbyte*)((nint)origen + 24);
        *(sbyte*)((nint)destino + 41) = *(sbyte*)((nint)origen + 41);
        *(double*)((nint)destino + 16) = *(double*)((nint)origen + 16);
        *(double*)((nint)destino + 32) = *(double*)((nint)origen + 32);
        *(byte*)((nint)destino + 40) = *(byte*)((nint)origen + 40);
        *(byte*)((nint)destino + 104) = *(byte*)((nint)origen + 104);
        *(double*)((nint)destino + 112) = *(double*)((nint)origen + 112);
        *(int*)((nint)destino + 120) = *(int*)((nint)origen + 120);
        *(byte*)((nint)destino + 124) = *(byte*)((nint)origen + 124);
        *(double*)((nint)destino + 152) = *(double*)((nint)origen + 152);
        *(sbyte*)((nint)destino + 160) = *(sbyte*)((nint)origen + 160);
        *(int*)((nint)destino + 164) = *(int*)((nint)origen + 164);
        *(byte*)((nint)destino + 248) = *(byte*)((nint)origen + 248);
        *(double*)((nint)destino + 256) = *(double*)((nint)origen + 256);
        *(int*)((nint)destino + 264) = *(int*)((nint)origen + 264);
        *(byte*)((nint)destino + 8) = *(byte*)((nint)origen + 8);
        // The string copies include the terminator and have no length limit, so each source string
        // must end before the next field.
        CPunto* desde = (CPunto*)((nint)origen + 48);
        CPunto* hasta = (CPunto*)((nint)destino + 48);
        sbyte caracter;
        double valor;
        do
        {
            caracter = *(sbyte*)desde;
            *(sbyte*)hasta = caracter;
            desde = (CPunto*)((nint)desde + 1);
            hasta = (CPunto*)((nint)hasta + 1);
        }
        while (caracter != 0);
        desde = (CPunto*)((nint)origen + 63);
        hasta = (CPunto*)((nint)destino + 63);
        do
        {
            caracter = *(sbyte*)desde;
            *(sbyte*)hasta = caracter;
            desde = (CPunto*)((nint)desde + 1);
            hasta = (CPunto*)((nint)hasta + 1);
        }
        while (caracter != 0);
        desde = (CPunto*)((nint)origen + 168);
        hasta = (CPunto*)((nint)destino + 168);
        do
        {
            caracter = *(sbyte*)desde;
            *(sbyte*)hasta = caracter;
            desde = (CPunto*)((nint)desde + 1);
            hasta = (CPunto*)((nint)hasta + 1);
        }
        while (caracter != 0);
        valor = *(double*)((nint)origen + 80);
        *(double*)((nint)destino + 80) = valor;
        valor = *(double*)((nint)origen + 88);
        *(double*)((nint)destino + 88) = valor;
        valor = *(double*)((nint)origen + 128);
        *(double*)((nint)destino + 128) = valor;
        valor = *(double*)((nint)origen + 136);
        *(double*)((nint)destino + 136) = valor;
        valor = *(double*)((nint)origen + 224);
        *(double*)((nint)destino + 224) = valor;
        valor = *(double*)((nint)origen + 232);
        *(double*)((nint)destino + 232) = valor;
        return destino;
    }

    /// <summary>
    /// Frees a list of plantas linked through offset 104, zeroes the head and returns 5100.
    /// </summary>
    internal static unsafe int BorrarPlantas(libreria* libreria, Planta** lista)
    {
        Planta* actual = (Planta*)*(int*)lista;
        while (actual != null)
        {
            Planta* siguiente = (Planta*)*(int*)((nint)actual + 104);
            free((void*)actual);
            actual = siguiente;
        }
        *(int*)lista = 0;
        return 5100;
    }

    /// <summary>
    /// Releases the string list whose head sits at offset 8 of the file object. These nodes go
    /// through delete, not free, and the next link at offset 8 is read before each one is released.
    /// </summary>
    internal static unsafe bool BorrarCadenas(CFicheroIdioma* fichero)
    {
        _CADENA* actual = (_CADENA*)*(int*)((nint)fichero + 8);
        while (actual != null)
        {
            _CADENA* siguiente = (_CADENA*)*(int*)((nint)actual + 8);
            delete((void*)actual);
            actual = siguiente;
        }
        *(int*)((nint)fichero + 8) = 0;
        return true;
    }

    /// <summary>
    /// Crossing-number point-in-polygon test over numverts (x, y) pairs of doubles, 16 bytes each.
    /// The first edge runs from the last vertex to the first. Each edge whose ends lie on opposite
    /// sides of the line y = vY is checked, by multiplication with no division, for a crossing to
    /// the right of the point, and every such crossing flips the result. For the square
    /// (0,0),(2,0),(2,2),(0,2) and the point (1,1), only the edge at x = 2 flips it, so the result
    /// is true.
    /// </summary>
    internal static unsafe bool PuntoEnPoligono(CPMath* math, a.ig* pgon, int numverts, double vX, double vY)
    {
        double puntoX = vX;
        double puntoY = vY;
        double* anterior = (double*)((nint)pgon + (numverts - 1) * 16);
        int anteriorArriba;
        if (*(double*)((nint)anterior + 8) >= puntoY)
            anteriorArriba = 1;
        else
            anteriorArriba = 0;
        double* actual = (double*)pgon;
        // Starting at numverts + 1 and decrementing before the check gives exactly numverts edges.
        int restantes = numverts + 1;
        bool dentro = false;
        int actualArriba;
        do
        {
            restantes--;
            if (restantes == 0)
                break;
            if (*(double*)((nint)actual + 8) >= puntoY)
                actualArriba = 1;
            else
                actualArriba = 0;
            if (anteriorArriba != actualArriba)
            {
                int cruce;
                // The cross-multiplied side test is compared with the upper endpoint's flag, so
                // one comparison covers both upward and downward edges.
                if ((*(double*)((nint)actual + 8) - puntoY) * (*anterior - *actual) >= (*actual - puntoX) * (*(double*)((nint)anterior + 8) - *(double*)((nint)actual + 8)))
                    cruce = 1;
                else
                    cruce = 0;
                if (cruce == actualArriba)
                    dentro = !dentro;
            }
            anteriorArriba = actualArriba;
            anterior = actual;
            actual = (double*)((nint)actual + 16);
        }
        while (true);
        return dentro;
    }

    /// <summary>
    /// Same crossing test as the other overload. The last vertex is found as index numverts * 2 - 2
    /// among the doubles, which is the same (numverts - 1) * 16 bytes.
    /// </summary>
    internal static unsafe bool PuntoEnPoligono(CPMath* math, _ppoligon* poligon, int numverts, double vX, double vY)
    {
        double* actual;
        double* anterior;
        int actualArriba;
        bool dentro;
        int restantes;
        double puntoY;
        int anteriorArriba;
        double* vertices = (double*)poligon;
        bool resultado;
        double puntoX = vX;
        puntoY = vY;
        anterior = (double*)((nint)vertices + (numverts * 2 - 2) * 8);
        if (*(double*)((nint)anterior + 8) >= puntoY)
            anteriorArriba = 1;
        else
            anteriorArriba = 0;
        actual = vertices;
        restantes = numverts + 1;
        dentro = false;
        do
        {
            restantes--;
            if (restantes == 0)
                break;
            if (*(double*)((nint)actual + 8) >= puntoY)
                actualArriba = 1;
            else
                actualArriba = 0;
            if (anteriorArriba != actualArriba)
            {
                int cruce;
                if ((*(double*)((nint)actual + 8) - puntoY) * (*anterior - *actual) >= (*actual - puntoX) * (*(double*)((nint)anterior + 8) - *(double*)((nint)actual + 8)))
                    cruce = 1;
                else
                    cruce = 0;
                if (cruce == actualArriba)
                    dentro = !dentro;
            }
            anteriorArriba = actualArriba;
            anterior = actual;
            actual = (double*)((nint)actual + 16);
        }
        while (true);
        resultado = dentro;
        return resultado;
    }

    /// <summary>
    /// Always reports the drawable type kGeometry.
    /// </summary>
    internal static unsafe AcGiDrawable.DrawableType ObtenerTipoDibujable(AcGiDrawable* dibujable)
    {
        return AcGiDrawable.DrawableType.kGeometry;
    }

    /// <summary>
    /// Does no highlighting and always returns 0.
    /// </summary>
    internal static unsafe int ResaltarSubentidad(AcGiDrawable* dibujable, uint nSubentId, uint nMouseFlags, int bReset)
    {
        return 0;
    }

    /// <summary>
    /// Sets no viewport flags and always returns 0.
    /// </summary>
    internal static unsafe uint ObtenerIndicadoresVista(AcGiDrawable* dibujable, AcGiViewportDraw* vd)
    {
        return 0u;
    }

    /// <summary>
    /// Always returns 0.
    /// </summary>
    internal static unsafe int ObtenerValorEntidad(AcDbEntity* entidad)
    {
        return 0;
    }

    /// <summary>
    /// Always reports eNotApplicable, so callers get no plane or planarity data.
    /// </summary>
    internal static unsafe Acad.ErrorStatus ObtenerPlano(AcDbEntity* entidad, AcGePlane* plano, AcDb.Planarity* planaridad)
    {
        return Acad.ErrorStatus.eNotApplicable;
    }

    internal static unsafe void ComprobarLectura(AcDbEntity* entidad)
    {
        AcDbObject.assertReadEnabled((AcDbObject*)entidad);
    }

    /// <summary>
    /// Checks that the entity is open for read, draws nothing and returns 0.
    /// </summary>
    internal static unsafe int DibujarPunto(CEntidadPunto* entidad, AcGiWorldDraw* dibujo)
    {
        AcDbObject.assertReadEnabled((AcDbObject*)entidad);
        return 0;
    }

    /// <summary>
    /// Transforms the point stored at offset 8 of the entity by the given matrix, in place.
    /// </summary>
    internal static unsafe Acad.ErrorStatus TransformarPunto(CEntidadPunto* entidad, AcGeMatrix3d* matriz)
    {
        // The write check comes first, with undo recording and modified marking both on, so the
        // change is recorded before the point is transformed.
        assertWriteEnabled((AcDbObject*)entidad, 1, 1);
        AcGePoint3d.transformBy((AcGePoint3d*)((nint)entidad + 8), matriz);
        return Acad.ErrorStatus.eOk;
    }

    /// <summary>
    /// Frees the property list whose head sits at offset 4. For each node, the CPunto embedded at
    /// 24 goes to cfs before the node is deleted, and the next link at 296 is read first. The head
    /// is zeroed afterward.
    /// </summary>
    internal static unsafe bool BorrarPropiedades(CPuntoProp* propiedades)
    {
        _PUNTOPROP* propiedad;
        _PUNTOPROP* actual = (_PUNTOPROP*)*(int*)((nint)propiedades + 4);
        while (actual != null)
        {
            _PUNTOPROP* siguiente;
            propiedad = actual;
            siguiente = (_PUNTOPROP*)*(int*)((nint)actual + 296);
            if (propiedad != null)
            {
                cfs((CPunto*)((nint)propiedad + 24));
                delete((void*)propiedad);
            }
            actual = siguiente;
        }
        *(int*)((nint)propiedades + 4) = 0;
        return true;
    }

    /// <summary>
    /// Returns the last property by following the links at 296. A null start gives null.
    /// </summary>
    internal static unsafe _PUNTOPROP* UltimaPropiedad(CPuntoProp* propiedades, _PUNTOPROP* primera)
    {
        _PUNTOPROP* actual, ultima;
        if (primera == null)
            ultima = null;
        else
        {
            actual = primera;
            while (*(int*)((nint)actual + 296) != 0)
                actual = (_PUNTOPROP*)*(int*)((nint)actual + 296);
            ultima = actual;
        }
        return ultima;
    }

    /// <summary>
    /// Fills the ellipsoid fields. Offsets 16 and 56 receive the two radii, which
    /// GeograficasACartesianas treats as the values at latitude 0 and at the poles, and offset 24
    /// receives the value f. From f it derives sqrt(f * (2 - f)) into 32, and from that value e it
    /// derives sqrt(e² / (1 - e²)) into 40. The flag chooses between the two constant sets.
    /// </summary>
    internal static unsafe void EstablecerElipsoide(CGeoUTM* geo, bool internacional)
    {
        if (internacional)
        {
            *(double*)((nint)geo + 16) = 6.378388e6;
            *(double*)((nint)geo + 56) = 6.356911946e6;
            *(double*)((nint)geo + 24) = 0.003367003367003367;
        }
        else
        {
            *(double*)((nint)geo + 16) = 6.378137e06;
            *(double*)((nint)geo + 56) = 6.356752314e06;
            *(double*)((nint)geo + 24) = 0.0033528106647474805;
        }
        *(double*)((nint)geo + 32) = Math.Sqrt(*(double*)((nint)geo + 24) * (2d - *(double*)((nint)geo + 24)));
        *(double*)((nint)geo + 40) = Math.Sqrt(pow(*(double*)((nint)geo + 32), 2) / (1d - pow(*(double*)((nint)geo + 32), 2)));
    }

    /// <summary>
    /// Evaluates a meridian-arc series in powers of the value at offset 32, with terms in the
    /// latitude and in the sines of 2, 4 and 6 times it, and scales the sum by the double at offset
    /// 8. Both latitude arguments are used, so they must describe the same angle.
    /// </summary>
    internal static unsafe double CalcularArcoMeridiano(CGeoUTM* geo, double latitudGrados, double latitudRadianes)
    {
        double resultado;
        double coefA = 1d + 0.75 * pow(*(double*)((nint)geo + 32), 2) + 0.703125 * pow(*(double*)((nint)geo + 32), 4) + 0.68359375 * pow(*(double*)((nint)geo + 32), 6);
        double coefB = 0.75 * pow(*(double*)((nint)geo + 32), 2) + 0.9375 * pow(*(double*)((nint)geo + 32), 4) + 1.025390625 * pow(*(double*)((nint)geo + 32), 6);
        double coefC = 0.234375 * pow(*(double*)((nint)geo + 32), 4) + 0.41015625 * pow(*(double*)((nint)geo + 32), 6);
        double coefD = 0.068359375 * pow(*(double*)((nint)geo + 32), 6);
        double terminoA = coefA * *(double*)((nint)geo + 16) * (1d - pow(*(double*)((nint)geo + 32), 2));
        double terminoB = coefB / 2d * *(double*)((nint)geo + 16) * (1d - pow(*(double*)((nint)geo + 32), 2));
        double terminoC = coefC / 4d * *(double*)((nint)geo + 16) * (1d - pow(*(double*)((nint)geo + 32), 2));
        double terminoD = coefD / 6d * *(double*)((nint)geo + 16) * (1d - pow(*(double*)((nint)geo + 32), 2));
        // Math.Acos(0) * 2 is π, so the first term turns degrees into radians. The sine terms use
        // the separate radian argument.
        double arco = terminoA * (latitudGrados * (Math.Acos(0d) * 2d) / 180d) - terminoB * Math.Sin(2d * latitudRadianes) + terminoC * Math.Sin(4d * latitudRadianes) - terminoD * Math.Sin(6d * latitudRadianes);
        resultado = *(double*)((nint)geo + 8) * arco;
        return resultado;
    }

    /// <summary>
    /// Maps latitude L and longitude M, both in degrees, plus height zeta to x, y and z written
    /// into punto[0], punto[1] and punto[2].
    /// </summary>
    internal static unsafe void GeograficasACartesianas(CGeoUTM* geo, double L, double M, double zeta, double* punto)
    {
        double latitud = L * (Math.Acos(0d) * 2d) / 180d;
        double proyeccion, radio;
        // The longitude is negated, which flips the sign of x.
        double longitud = M * (Math.Acos(0d) * 2d) / 180d * -1d;
        // The radius is interpolated linearly in |latitude| from the value at 16 at the equator to
        // the value at 56 at the poles, then zeta is added. At 90° the factor |lat| * 2 / π is 1,
        // leaving exactly the value at 56.
        radio = *(double*)((nint)geo + 16) - Math.Abs(latitud) * (*(double*)((nint)geo + 16) - *(double*)((nint)geo + 56)) * 2d / (Math.Acos(0d) * 2d) + zeta;
        *(double*)((nint)punto + 16) = radio * Math.Sin(latitud);
        // The distance from the polar axis is split into x = p * sin(lon) and y = p * cos(lon),
        // while z = r * sin(lat).
        proyeccion = radio * Math.Cos(latitud);
        *punto = proyeccion * Math.Sin(longitud);
        *(double*)((nint)punto + 8) = proyeccion * Math.Cos(longitud);
    }

    /// <summary>
    /// Frees a profile list linked through offset 36, zeroes the head and returns 5100.
    /// </summary>
    internal static unsafe short BorrarPerfiles(CPerfill* perfil, _PERFILL** lista)
    {
        _PERFILL* actual = (_PERFILL*)*(int*)lista;
        while (actual != null)
        {
            _PERFILL* siguiente = (_PERFILL*)*(int*)((nint)actual + 36);
            free((void*)actual);
            actual = siguiente;
        }
        *(int*)lista = 0;
        return 5100;
    }

    /// <summary>
    /// Resets a planta. Two bytes and nine coordinates become 0 and the doubles at 88 and 96 become
    /// -1. The links at 104 and 108 are cleared, so the node starts detached. It returns 5100.
    /// </summary>
    internal static unsafe short InicializarPlanta(Planta* planta)
    {
        *(sbyte*)((nint)planta + 8) = 0;
        *(sbyte*)((nint)planta + 9) = 0;
        *(double*)((nint)planta + 32) = 0d;
        *(double*)((nint)planta + 24) = 0d;
        *(double*)((nint)planta + 16) = 0d;
        *(double*)((nint)planta + 56) = 0d;
        *(double*)((nint)planta + 48) = 0d;
        *(double*)((nint)planta + 40) = 0d;
        *(double*)((nint)planta + 80) = 0d;
        *(double*)((nint)planta + 72) = 0d;
        *(double*)((nint)planta + 64) = 0d;
        *(double*)((nint)planta + 96) = -1d;
        *(double*)((nint)planta + 88) = -1d;
        *(int*)((nint)planta + 108) = 0;
        *(int*)((nint)planta + 104) = 0;
        return 5100;
    }
}
