/*
 * Keeps sorted, doubly linked lists of volume nodes and provides plane-geometry helpers that work
 * in centesimal degrees (gons). Each 40-byte volume node holds a chainage double at offset 0, two
 * area doubles at 8 and 16, an error byte at 24, and next/previous pointers stored as 32-bit ints
 * at 28 and 32. The list head is the int at offset 4 of the CVolumen header. AgregarVolumen and
 * InsertarVolumen build these lists, and SumarVolumen/RestarVolumen merge one list into another
 * through InsertarVolumen. TotalesVolumen sums the areas and integrates them over chainage. Points
 * are read as consecutive doubles x, y and optionally z.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{





    //--------------------------------------------------------
    internal static unsafe _VOLUMEN* AgregarVolumen(CVolumen* volumen, _VOLUMEN* ultimo, double pk, double st, double sd, sbyte error)
    {
        // Returns null on allocation failure and leaves the list untouched. When the list already
        // has a head, the node is linked after ultimo without walking the list, so ultimo must be
        // the current tail; callers normally feed each returned node back in as the next ultimo.
        _VOLUMEN* nodo = (_VOLUMEN*)malloc((uint)40);
        _VOLUMEN* resultado;
        if (nodo == null) { resultado = null; return resultado; }
        *(double*)nodo = pk;
        *(double*)((byte*)nodo + 16) = st;
        *(double*)((byte*)nodo + 8) = sd;
        *(sbyte*)((byte*)nodo + 24) = error;
        *(int*)((byte*)nodo + 32) = 0;
        *(int*)((byte*)nodo + 28) = 0;
        // An empty list (head 0) takes the node as its head, and ultimo is not read in that case.
        if (*(int*)((byte*)volumen + 4) != 0)
        {
            *(int*)((byte*)ultimo + 28) = (int)nodo;
            *(int*)((byte*)nodo + 32) = (int)ultimo;
        }
        else
        {
            *(int*)((byte*)volumen + 4) = (int)nodo;
        }
        resultado = nodo;
        return resultado;
    }
    //--------------------------------------------------------
    internal static unsafe bool TotalesVolumen(CVolumen* volumen, double* sumaSd, double* sumaSt, double* volumenSd, double* volumenSt)
    {
        *volumenSd = 0;
        *volumenSt = 0;
        *sumaSt = 0;
        *sumaSd = 0;
        // An empty list yields true with all four outputs zero.
        if (*(int*)((byte*)volumen + 4) == 0) return true;
        _VOLUMEN* nodo, siguiente;
        nodo = (_VOLUMEN*)(*(int*)((byte*)volumen + 4));
        // First pass: plain sums of the two areas over every node.
        while (nodo != null)
        {
            *sumaSd = *sumaSd + *(double*)((byte*)nodo + 8);
            *sumaSt = *sumaSt + *(double*)((byte*)nodo + 16);
            nodo = (_VOLUMEN*)(*(int*)((byte*)nodo + 28));
        }
        // Second pass applies the average end-area rule over each consecutive pair: for chainages
        // 0 and 20 with areas 10 and 30, the volume is (10+30)/2*20 = 400. A one-node list adds
        // nothing, and chainages out of ascending order give negative terms.
        nodo = (_VOLUMEN*)(*(int*)((byte*)volumen + 4));
        siguiente = (_VOLUMEN*)(*(int*)((byte*)nodo + 28));
        while (siguiente != null)
        {
            *volumenSd = *volumenSd + (*(double*)((byte*)nodo + 8) + *(double*)((byte*)siguiente + 8)) / 2 * (*(double*)siguiente - *(double*)nodo);
            *volumenSt = *volumenSt + (*(double*)((byte*)nodo + 16) + *(double*)((byte*)siguiente + 16)) / 2 * (*(double*)siguiente - *(double*)nodo);
            nodo = siguiente;
            siguiente = (_VOLUMEN*)(*(int*)((byte*)siguiente + 28));
        }
        return true;
    }
    //--------------------------------------------------------
    internal static unsafe bool LiberarLista(CVolumen* volumen, _MOVIDO** buffer)
    {
        // The next pointer is at offset 16 and is read before the node is freed.
        _MOVIDO* nodo = (_MOVIDO*)(*(int*)buffer);
        while (nodo != null)
        {
            _MOVIDO* siguiente = (_MOVIDO*)(*(int*)((byte*)nodo + 16));
            free((void*)nodo);
            nodo = siguiente;
        }
        *(int*)buffer = 0;
        // The head is zeroed after the walk, so the caller's list reads as empty afterwards.
        return true;
    }
    internal static unsafe bool LiberarLista(CVolumen* volumen, _TRANSPORTE** buffer)
    {
        // Transport nodes chain through offset 48 and own two moved-node lists at offsets 40 and
        // 44. Those lists are freed and zeroed before their parent node.
        _TRANSPORTE* nodo = (_TRANSPORTE*)(*(int*)buffer);
        while (nodo != null)
        {
            _TRANSPORTE* siguiente = (_TRANSPORTE*)(*(int*)((byte*)nodo + 48));
            LiberarLista(volumen, (_MOVIDO**)((byte*)nodo + 40));
            LiberarLista(volumen, (_MOVIDO**)((byte*)nodo + 44));
            free((void*)nodo);
            nodo = siguiente;
        }
        *(int*)buffer = 0;
        return true;
    }
    internal static unsafe _VOLUMEN* InsertarVolumen(CVolumen* volumen, _VOLUMEN** buffer, _VOLUMEN* indice, bool insertar, double pk, double st, double sd, sbyte error)
    {
        // Fills the same node layout as AgregarVolumen. The new node goes at the head of an empty
        // list; after indice when indice is the tail and insertar is false; and before indice in
        // every other case.
        _VOLUMEN* nodo = (_VOLUMEN*)@new(40u);
        _VOLUMEN* resultado;

        if (nodo == null) { resultado = null; return resultado; }
        *(double*)nodo = pk;
        *(double*)((byte*)nodo + 8) = sd;
        *(double*)((byte*)nodo + 16) = st;
        *(sbyte*)((byte*)nodo + 24) = error;
        *(int*)((byte*)nodo + 32) = 0;
        *(int*)((byte*)nodo + 28) = 0;
        if (*(int*)buffer == 0)
        {
            *(int*)buffer = (int)nodo;
            resultado = nodo;
            return resultado;
        }
        // A null indice means the tail, found by walking the next pointers.
        if (indice == null)
        {
            indice = (_VOLUMEN*)(*(int*)buffer);
            while (*(int*)((byte*)indice + 28) != 0)
            {
                indice = (_VOLUMEN*)(*(int*)((byte*)indice + 28));
            }
        }
        // Appending happens only at the tail. A non-tail indice with insertar false still gets the
        // node inserted before it.
        if (*(int*)((byte*)indice + 28) == 0 && !insertar)
        {
            *(int*)((byte*)indice + 28) = (int)nodo;
            *(int*)((byte*)nodo + 32) = (int)indice;
            resultado = nodo;
            return resultado;
        }
        // indice is the head, so the new node becomes the new head.
        if (*(int*)((byte*)indice + 32) == 0)
        {
            *(int*)buffer = (int)nodo;
            *(int*)((byte*)nodo + 28) = (int)indice;
            *(int*)((byte*)indice + 32) = (int)nodo;
            resultado = nodo;
            return resultado;
        }

        {
            // General case: the node is spliced between indice's predecessor and indice. For
            // example, inserting before 20 in 0,20,40 gives 0,new,20,40.
            _VOLUMEN* anterior = (_VOLUMEN*)(*(int*)((byte*)indice + 32));
            *(int*)((byte*)anterior + 28) = (int)nodo;
            *(int*)((byte*)nodo + 32) = (int)anterior;
            *(int*)((byte*)nodo + 28) = (int)indice;
            *(int*)((byte*)indice + 32) = (int)nodo;
            resultado = nodo;
            return resultado;
        }
    }
    //--------------------------------------------------------------------
    internal static unsafe CVolumen* SumarVolumen(CVolumen* volumen, CVolumen* otro)
    {
        _VOLUMEN* destino;
        _VOLUMEN* origen;
        // Each node of otro is matched against volumen. otro itself is only read, and each match
        // costs a scan of volumen.
        origen = (_VOLUMEN*)(*(int*)((byte*)otro + 4));
        while (origen != null)
        {
            destino = (_VOLUMEN*)(*(int*)((byte*)volumen + 4));
            while (destino != null)
            {
                // Chainages match when they differ by less than 0.0001; both areas of the matched
                // node are then added in place.
                if (*(double*)origen + 0.0001 > *(double*)destino && *(double*)origen - 0.0001 < *(double*)destino)
                {
                    *(double*)((byte*)destino + 8) = *(double*)((byte*)destino + 8) + *(double*)((byte*)origen + 8);
                    *(double*)((byte*)destino + 16) = *(double*)((byte*)destino + 16) + *(double*)((byte*)origen + 16);
                    break;
                }
                destino = (_VOLUMEN*)(*(int*)((byte*)destino + 28));
            }
            // If no node matched, the new node goes before the first node whose chainage is not
            // smaller. With volumen at 0 and 20, chainage 10 lands before 20. If no such node
            // exists, destino is null and insertar is false, so InsertarVolumen appends at the
            // tail.
            if (destino == null)
            {
                destino = (_VOLUMEN*)(*(int*)((byte*)volumen + 4));
                while (destino != null && *(double*)origen > *(double*)destino)
                {
                    destino = (_VOLUMEN*)(*(int*)((byte*)destino + 28));
                }
                // InsertarVolumen takes st before sd, so offset 16 is passed ahead of offset 8.
                InsertarVolumen(volumen, (_VOLUMEN**)((byte*)volumen + 4), destino, destino != null, *(double*)origen, *(double*)((byte*)origen + 16), *(double*)((byte*)origen + 8), *(sbyte*)((byte*)origen + 24));
            }
            origen = (_VOLUMEN*)(*(int*)((byte*)origen + 28));
        }
        return volumen;
    }
    //--------------------------------------------------------------------
    internal static unsafe CVolumen* RestarVolumen(CVolumen* volumen, CVolumen* otro)
    {
        _VOLUMEN* destino;
        _VOLUMEN* origen;
        // Mirrors SumarVolumen but subtracts the areas of matched chainages.
        origen = (_VOLUMEN*)(*(int*)((byte*)otro + 4));
        while (origen != null)
        {
            destino = (_VOLUMEN*)(*(int*)((byte*)volumen + 4));
            while (destino != null)
            {
                if (*(double*)origen + 0.0001 > *(double*)destino && *(double*)origen - 0.0001 < *(double*)destino)
                {
                    *(double*)((byte*)destino + 8) = *(double*)((byte*)destino + 8) - *(double*)((byte*)origen + 8);
                    *(double*)((byte*)destino + 16) = *(double*)((byte*)destino + 16) - *(double*)((byte*)origen + 16);
                    break;
                }
                destino = (_VOLUMEN*)(*(int*)((byte*)destino + 28));
            }
            if (destino == null)
            {
                destino = (_VOLUMEN*)(*(int*)((byte*)volumen + 4));
                while (destino != null && *(double*)origen > *(double*)destino)
                {
                    destino = (_VOLUMEN*)(*(int*)((byte*)destino + 28));
                }
                // An unmatched chainage is inserted with both areas negated, so the result is
                // still volumen minus otro; the error byte is copied as is.
                InsertarVolumen(volumen, (_VOLUMEN**)((byte*)volumen + 4), destino, destino != null, *(double*)origen, -*(double*)((byte*)origen + 16), -*(double*)((byte*)origen + 8), *(sbyte*)((byte*)origen + 24));
            }
            origen = (_VOLUMEN*)(*(int*)((byte*)origen + 28));
        }
        return volumen;
    }
    //--------------------------------------------------------
    internal static unsafe bool ExtraerRaizRed(CDirIni* dirIni, sbyte* ruta, sbyte* raiz)
    {
        // Copies the leading backslashes, the first name, a separator, the second name and a final
        // separator, then terminates. "\\srv\share\dir\f" gives "\\srv\share\", and "C:\dir\x"
        // gives "C:\dir\".
        sbyte* leido = ruta;
        sbyte* escrito = raiz;
        for (; *leido != 0 && *leido == '\\'; leido++, escrito++)
        {
            *escrito = *leido;
        }
        for (; *leido != 0 && *leido != '\\'; leido++, escrito++)
        {
            *escrito = *leido;
        }
        // Returns false when the path ends before a separator after either name, as with
        // "\\srv\share". raiz then holds a partial copy with no terminator.
        if (*leido == 0) return false;
        *escrito = *leido;
        leido++;
        escrito++;
        for (; *leido != 0 && *leido != '\\'; leido++, escrito++)
        {
            *escrito = *leido;
        }
        if (*leido == 0) return false;
        *escrito = *leido;
        leido++;
        escrito++;
        *escrito = 0;
        return true;
    }
    //--------------------------------------------------------
    internal static unsafe void LiberarMemoria(void* p)
    {
        // A null pointer is skipped, so callers can pass pointers that may be unset.
        if (p != null)
        {
            Crt.free(p);
        }
    }
    //--------------------------------------------------------
    internal static unsafe _RPKS* InicializarRpk(_RPKS* rpk)
    {
        *(double*)rpk = 0;
        *(sbyte*)((byte*)rpk + 8) = 0;
        *(sbyte*)((byte*)rpk + 9) = 3;
        *(double*)((byte*)rpk + 16) = 0;
        *(double*)((byte*)rpk + 24) = 0;
        *(int*)((byte*)rpk + 32) = 0;
        *(int*)((byte*)rpk + 36) = 0;
        // Every field is zeroed except the byte at offset 9, which is set to 3. The same pointer
        // is returned so the call can be chained.
        return rpk;
    }
    //--------------------------------------------------------
    internal static unsafe double Angulo(CGeometria* geometria, double* vertice, double* punto1, double* punto2)
    {
        double lado1, lado2, angulo;
        double opuesto = Distancia(geometria, punto1, punto2);
        lado2 = Distancia(geometria, vertice, punto2);
        lado1 = Distancia(geometria, vertice, punto1);
        // A side shorter than 0.001 makes the triangle degenerate, and the angle reported is 0.
        if (opuesto < 0.001 || lado2 < 0.001 || lado1 < 0.001)
        {
            angulo = 0;
        }
        else
        {
            // Law of cosines at the vertex; Acos(0)*2 is pi, so the result is converted from
            // radians to gons in the range 0..200. For vertex (0,0) with points (1,0) and (0,1),
            // the cosine is (1+1-2)/2 = 0, giving 100.
            angulo = Math.Acos((lado2 * lado2 + lado1 * lado1 - opuesto * opuesto) / (2 * lado2 * lado1)) * 200 / (Math.Acos(0) * 2);
        }
        return angulo;
    }
    internal static unsafe double Acimut(CGeometria* geometria, double* origen, double* destino)
    {
        double acimut;
        // Azimuth is measured clockwise from the +y axis as atan(dx/dy), then moved into its
        // quadrant. To (1,1) it is 50, to (-1,-1) it is 50+200 = 250, and to (-1,1) it is -50+400
        // = 350.
        if (*(double*)((byte*)destino + 8) != *(double*)((byte*)origen + 8))
        {
            acimut = Math.Atan((*destino - *origen) / (*(double*)((byte*)destino + 8) - *(double*)((byte*)origen + 8))) * 200 / (Math.Acos(0) * 2);
            if (*origen > *destino)
            {
                acimut = (*(double*)((byte*)origen + 8) > *(double*)((byte*)destino + 8) ? acimut + 200 : acimut + 400);
            }
            else
            {
                acimut = (*(double*)((byte*)origen + 8) > *(double*)((byte*)destino + 8) ? acimut + 200 : acimut);
            }
        }
        else
        {
            // With equal y the direction is due east (100) or due west (300). Identical points
            // also give 100.
            acimut = (*origen > *destino ? 300 : 100);
        }
        // Values at or just under 400 wrap to 0, so the result stays in [0,400).
        acimut = (acimut >= 399.99999999 ? 0 : acimut);
        return acimut;
    }
    //--------------------------------------------------------
    internal static unsafe void PuntoPolar(CGeometria* geometria, double* punto, double* origen, double D, double Ang)
    {
        *punto = *origen + Math.Abs(D) * Math.Sin(Ang * (Math.Acos(0) * 2) / 200);
        *(double*)((byte*)punto + 8) = *(double*)((byte*)origen + 8) + Math.Abs(D) * Math.Cos(Ang * (Math.Acos(0) * 2) / 200);
    }
    //--------------------------------------------------------
    internal static unsafe double Distancia(CGeometria* geometria, double* origen, double* destino)
    {
        // Uses only x and y; a z value at offset 16 is ignored here, unlike Distancia3D.
        return Math.Sqrt((*destino - *origen) * (*destino - *origen) + (*(double*)((byte*)destino + 8) - *(double*)((byte*)origen + 8)) * (*(double*)((byte*)destino + 8) - *(double*)((byte*)origen + 8)));
    }
    //--------------------------------------------------------
    internal static unsafe double Distancia3D(CGeometria* geometria, double* origen, double* destino)
    {
        return Math.Sqrt((*destino - *origen) * (*destino - *origen) + (*(double*)((byte*)destino + 8) - *(double*)((byte*)origen + 8)) * (*(double*)((byte*)destino + 8) - *(double*)((byte*)origen + 8)) + (*(double*)((byte*)destino + 16) - *(double*)((byte*)origen + 16)) * (*(double*)((byte*)destino + 16) - *(double*)((byte*)origen + 16)));
    }
    //--------------------------------------------------------
    internal static unsafe double DistanciaRecta(CGeometria* geometria, double* origen, double* destino, double l, double o)
    {
        double difX;
        // Builds the line a*x + b*y + c = 0 through origen and destino and evaluates it at point
        // (l, o), normalized to a signed distance. For the line (0,0)-(0,10), point (3,5) gives 3
        // and (-3,5) gives -3, so the right side, looking from origen to destino, is positive.
        double difY = *(double*)((byte*)destino + 8) - *(double*)((byte*)origen + 8);
        difX = *origen - *destino;
        double termino = -(*origen * difY + *(double*)((byte*)origen + 8) * difX);
        double distancia;
        // Coincident endpoints define no line, and the distance is reported as 0.
        if (difY * difY + difX * difX == 0)
        {
            distancia = 0;
        }
        else
        {
            distancia = (difY * l + difX * o + termino) / Math.Sqrt(difY * difY + difX * difX);
        }
        return distancia;
    }
    //--------------------------------------------------------
    internal static unsafe bool EnDistancia(CGeometria* geometria, double* centro, double radio, double* punto, double precision)
    {
        int resultado;
        double distancia = Distancia(geometria, centro, punto);
        // True when the point lies within precision of the circle of radius |radio|. Both bounds
        // are strict.
        if (distancia + precision > Math.Abs(radio) && distancia - precision < Math.Abs(radio))
        {
            resultado = 1;
        }
        else
        {
            resultado = 0;
        }
        return resultado != 0;
    }
    //--------------------------------------------------------
    internal static unsafe bool EnSegmento(CGeometria* geometria, double* inicio, double* fin, double* punto, double precision)
    {
        // Collinearity alone is not enough, so the distances are checked next.
        if (EnRecta(geometria, inicio, fin, punto, precision) == 0)
        {
            return false;
        }

        {
            double longitud;
            double hastaFin, hastaInicio;
            hastaInicio = Distancia(geometria, punto, inicio);
            hastaFin = Distancia(geometria, punto, fin);
            longitud = Distancia(geometria, inicio, fin);
            // A collinear point is between the endpoints only when its two distances add up to the
            // length. For (0,0)-(10,0), point (12,0) gives 12+2 = 14, not 10.
            return (hastaInicio + hastaFin) + precision > longitud && (hastaInicio + hastaFin) - precision < longitud;
        }
    }
    //--------------------------------------------------------
    internal static unsafe sbyte EnRecta(CGeometria* geometria, double* inicio, double* fin, double* punto, double precision)
    {
        double desvio, termino, coefY;
        double coefX = *(double*)((byte*)fin + 8) - *(double*)((byte*)inicio + 8);
        coefY = -(*fin - *inicio);
        termino = (*inicio) * (*(double*)((byte*)fin + 8) - *(double*)((byte*)inicio + 8)) - *(double*)((byte*)inicio + 8) * (*fin - *inicio);
        // The residual is not divided by the segment length, so precision is compared with the
        // perpendicular distance times that length. For (0,0)-(10,0), point (5,0.01) gives 0.1.
        desvio = Math.Abs((coefX) * (*punto) + coefY * (*(double*)((byte*)punto + 8)) - termino);
        if (desvio < precision)
        {
            return 1;
        }
        return 0;
    }
    //--------------------------------------------------------
    internal static unsafe bool Interseccion(CGeometria* geometria, double* inicio1, double* fin1, double* inicio2, double* fin2, double* corte)
    {
        *corte = 0;
        *(double*)((byte*)corte + 8) = 0;
        *(double*)((byte*)corte + 16) = 0;
        double determinante;
        double termino2, termino1, coefY2, coefY1, coefX2;
        double coefX1 = *(double*)((byte*)fin1 + 8) - *(double*)((byte*)inicio1 + 8);
        coefX2 = *(double*)((byte*)fin2 + 8) - *(double*)((byte*)inicio2 + 8);
        coefY1 = -(*fin1 - *inicio1);
        coefY2 = -(*fin2 - *inicio2);
        // Each line becomes a*x + b*y = c, and the two infinite lines are solved by Cramer's rule,
        // so the crossing may lie outside both segments.
        termino1 = (*inicio1) * (*(double*)((byte*)fin1 + 8) - *(double*)((byte*)inicio1 + 8)) - *(double*)((byte*)inicio1 + 8) * (*fin1 - *inicio1);
        termino2 = (*inicio2) * (*(double*)((byte*)fin2 + 8) - *(double*)((byte*)inicio2 + 8)) - *(double*)((byte*)inicio2 + 8) * (*fin2 - *inicio2);
        determinante = coefX1 * coefY2 - coefY1 * coefX2;
        // A determinant within 0.001 of zero is treated as parallel lines; false is returned and
        // corte stays at zeros. The threshold scales with the product of the two lines' lengths.
        if (determinante + 0.001 > 0 && determinante - 0.001 < 0)
        {
            return false;
        }
        *corte = (termino1 * coefY2 - coefY1 * termino2) / determinante;
        *(double*)((byte*)corte + 8) = (coefX1 * termino2 - termino1 * coefX2) / determinante;
        *(double*)((byte*)corte + 16) = 0;
        // Example: (0,0)-(10,0) and (5,-5)-(5,5) give determinant 100 and a crossing at (500/100,
        // 0) = (5,0). z is always 0.
        return true;
    }


    //--------------------------------------------------------
}
