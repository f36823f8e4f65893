/*
 * Keeps doubly linked lists of _PERFILES nodes inside a CLongitudinal. Each node holds x at double
 * 1, y at double 2, the percent slope from its previous node at double 3 and three linked values
 * at doubles 4 to 6, with next at int slot 15 and previous at slot 16. obo and obp insert and
 * remove nodes, keep a per-list count and refresh neighbours through obn and obl; obm recomputes
 * one node's slope or y, obq recomputes a list and obr reverses it. The rest frees, counts,
 * reverses and unlinks CMDTVar lists, builds a CMDT bounding box, orients three points, resets
 * defaults, reads a file line and copies a path prefix. Pointers are kept in 32-bit int slots.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

partial class Module1
{
    /// <summary>
    /// Recomputes one node from its previous neighbour and returns false only when b is null. Modes
    /// 0 and 1 derive the percent slope from the two points. Mode 2 keeps the slope and moves b's y
    /// to match, or zeroes the slope when b has no previous node. Other modes change nothing. obl
    /// is then called on the previous node, b and the next node in that order, even when a
    /// neighbour is null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool obm(CLongitudinal *a, _PERFILES *b, int c)
    {
        if ((int)b != 0)
        {
            // Int slot 16 is the previous link and slot 15 the next link, the same layout obo,
            // obp, obq and obr use.
            _PERFILES *d = (_PERFILES *)*((int *)b + 16);
            _PERFILES *s = (_PERFILES *)*((int *)b + 15);
        switch (c) {
        case 0:
        case 1:
            if ((int)d != 0)
            {
                double e = *((double *)b + 1) - *((double *)d + 1);
                // A zero run becomes 0.0001 so the division never divides by zero; a negative run
                // is kept and flips the slope's sign. Example: previous at (100, 50) and b at
                // (200, 52) give (52 − 50) / 100 × 100 = 2 percent.
                double f = ((double)e != 0) ? e : 0.000100000;
                *((double *)b + 3) = (*((double *)b + 2) - *((double *)d + 2))/(double)f * 100;
            }
        break;

        // Inverse of modes 0 and 1. With slope 2, previous at (100, 50) and b at x 200, y becomes
        // 50 + 2 / 100 × 100 = 52.
        case 2:
            if ((int)d != 0)
            {
                *((double *)b + 2) = *((double *)d + 2) + *((double *)b + 3)/(double)100 * (*((double *)b + 1) - *((double *)d + 1));
            }
            else
            {
                *((double *)b + 3) = 0;
            }
        break;

        }
        obl(a, d);
        obl(a, b);
        obl(a, s);
        return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Recomputes the values at doubles 4, 5 and 6 of b from the slope change at b, returning false
    /// only when b is null. After modes 3, 4 and 5 they satisfy double4 = double5 × p and double6 =
    /// double5 × p² / 8, and c picks which one is the input. A node with no previous node gets all
    /// three zeroed. A node with a previous but no next node is left untouched, and no obl calls
    /// are made for it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool obn(CLongitudinal *a, _PERFILES *b, int c)
    {
        if ((int)b != 0)
        {
            _PERFILES *n = (_PERFILES *)*((int *)b + 16);
            if ((int)n != 0)
            {
                _PERFILES *e = (_PERFILES *)*((int *)b + 15);
                if ((int)e != 0)
                {
                    double g = *((double *)b + 1) - *((double *)n + 1);
                    double o = *((double *)b + 2) - *((double *)n + 2);
                    double t = *((double *)e + 1) - *((double *)b + 1);
                    double x = *((double *)e + 2) - *((double *)b + 2);
                    // Runs that are zero or negative are replaced by 0.0001, unlike obm, which
                    // keeps negative runs.
                    double f = ((double)g > 0) ? g : 0.000100000;
                    double m = ((double)t > 0) ? t : 0.000100000;
                    // p is the incoming slope minus the outgoing slope, both as fractions.
                    // Example: a back run of 100 rising 2 and a forward run of 100 falling 1 give
                    // p = 0.02 − (−0.01) = 0.03.
                    double p = (double)o/(double)f - (double)x/(double)m;
                    switch (c) {
                    // Mode 3 takes double4 as given. With double4 = 30 and p = 0.03, double5
                    // becomes 1000 and double6 becomes 1000 × 0.0009 / 8 = 0.1125.
                    case 3:
                        double s = (double)p != 0 ? p : 0.000100000;
                        *((double *)b + 5) = *((double *)b + 4)/((double)s);
                        *((double *)b + 6) = *((double *)b + 5) * p*p/(double)8;
                    break;

                    // Mode 4 takes double5 as given and derives the other two from it.
                    case 4:
                        *((double *)b + 4) = *((double *)b + 5) * p;
                        *((double *)b + 6) = *((double *)b + 5) * p*p/(double)8;
                    break;

                    // Mode 5 takes double6 as given and divides by p², which is replaced by 0.0001
                    // only when p is exactly zero. Any other c leaves all three values but still
                    // runs obl on the three nodes.
                    case 5:
                        double v = (double)p != 0 ? p*p : 0.000100000;
                        *((double *)b + 5) = 8 * *((double *)b + 6)/((double)v);
                        *((double *)b + 4) = *((double *)b + 5) * p;
                    break;

                    }
                    obl(a, n);
                    obl(a, b);
                    obl(a, e);
                }
            }
            else
            {
                *((double *)b + 6) = 0;
                *((double *)b + 4) = 0;
                *((double *)b + 5) = 0;
            }
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Inserts a new node before the c-th node of list b, counting from 0, or appends it when c
    /// equals the list's length, and returns it. It returns null when c is past the end or
    /// allocation fails, leaving the list and count unchanged. List b's head sits at int slot 13 +
    /// 2b of a and its count at slot 12 + 2b. The 72-byte node goes through oau before both links
    /// are cleared. d is the mode passed to obn when the old tail gains a successor.
    /// </summary>
    internal unsafe static _PERFILES * obo(CLongitudinal *a, int b, int c, int d)
    {
        _PERFILES *period = (_PERFILES *)*((int *)a + 12 + (int)((int)b) * 2 + 1);
        int m = 0;
        while ((int)period != 0 && m != c) {
            m++;
            period = (_PERFILES *)*((int *)period + 15);
        }
        // Stopping on a null node with m equal to c means c is exactly the length, which is the
        // append case.
        if ((int)period == 0 && m != c)
        {
            return null;
        }
        _PERFILES *n = (_PERFILES *)malloc(72);
        if ((int)n == 0)
        {
            return null;
        }
        oau(a, n);
        *((int *)n + 16) = 0;
        *((int *)n + 15) = 0;
        // When appending to an empty list, n just becomes the head. Otherwise n goes after the
        // tail, 10 further along x at the tail's y, and obn recomputes the old tail now that it
        // has a next node.
        if ((int)period == 0) {
            int o = *((int *)a + 12 + (int)((int)b) * 2 + 1);
            if (o == 0)
            {
                *((int *)a + 12 + (int)((int)b) * 2 + 1) = (int)n;
            }
            else
            {
                period = (_PERFILES *)*((int *)a + 12 + (int)((int)b) * 2 + 1);
                while (*((int *)period + 15) != 0) period = (_PERFILES *)*((int *)period + 15);
                *((int *)period + 15) = (int)n;
                *((int *)n + 16) = (int)period;
                *((double *)n + 1) = *((double *)period + 1) + 10;
                *((double *)n + 2) = *((double *)period + 2);
                obn(a, period, d);
            }
        }
        else
        {
            // Insert before period. At the head, n takes period's y and keeps the x oau gave it.
            // In the middle, n sits halfway between p and period at p's y, and period's slope is
            // recomputed against n; for example, p at x 100 and period at x 200 put n at x 150.
            _PERFILES *p = (_PERFILES *)*((int *)period + 16);
            if ((int)p == 0)
            {
                *((int *)period + 16) = (int)n;
                *((int *)n + 15) = (int)period;
                *((int *)a + 12 + (int)((int)b) * 2 + 1) = (int)n;
                *((double *)n + 2) = *((double *)period + 2);
            }
            else
            {
                *((int *)p + 15) = (int)n;
                *((int *)n + 16) = (int)p;
                *((int *)n + 15) = (int)period;
                *((int *)period + 16) = (int)n;
                *((double *)n + 1) = *((double *)p + 1) + (*((double *)period + 1) - *((double *)p + 1))/(double)2;
                *((double *)n + 2) = *((double *)p + 2);
                double q = *((double *)period + 1) - *((double *)n + 1);
                double r = (double)q != 0 ? q : 0.000100000;
                *((double *)period + 3) = (*((double *)period + 2) - *((double *)n + 2))/(double)r * 100;
            }
            // p is null for a head insert and is still passed to obl. The count is raised only on
            // this success path, after the links are in place.
            obl(a, p);
            obl(a, n);
            obl(a, period);
        }
        *((int *)a + 12 + (int)((int)b) * 2) = *((int *)a + 12 + (int)((int)b) * 2) + 1;
        return n;
    }

    /// <summary>
    /// Removes and frees the c-th node of list b, counting from 0, and decrements the count. It
    /// returns the following node, or the previous one when the last node was removed, or null when
    /// the list becomes empty or c is past the end. Neighbours are relinked before the free;
    /// afterwards obn, with mode d, and obl refresh them and the nodes beyond them.
    /// </summary>
    internal unsafe static _PERFILES * obp(CLongitudinal *a, int b, int c, int d)
    {
        _PERFILES *period = (_PERFILES *)*((int *)a + 12 + (int)((int)b) * 2 + 1);
        int e = 0;
        while ((int)period != 0 && e != c) {
            e++;
            period = (_PERFILES *)*((int *)period + 15);
        }
        if ((int)period == 0)
        {
            return null;
        }
        _PERFILES *f = (_PERFILES *)*((int *)period + 16);
        _PERFILES *g = (_PERFILES *)*((int *)period + 15);
        // Removing the head makes the next node the head and shifts every remaining x so the new
        // head sits at 0. Example: x values 0, 100, 250 become 0, 150.
        if ((int)f == 0)
        {
            if ((int)g == 0)
            {
                *((int *)a + 12 + (int)((int)b) * 2 + 1) = 0;
            }
            else
            {
                *((int *)a + 12 + (int)((int)b) * 2 + 1) = (int)g;
                *((int *)g + 16) = 0;
                double m = *((double *)g + 1);
                int o = *((int *)a + 12 + (int)((int)b) * 2 + 1);
                while ((int)o != 0) {
                    *((double *)o + 1) = *((double *)o + 1) - m;
                    o = *((int *)o + 15);
                }
            }
        }
        else {
            *((int *)f + 15) = (int)g;
            // In the middle or at the end, the previous node is linked to the next, whose slope is
            // recomputed against its new previous node.
            if ((int)g != 0)
            {
                *((int *)g + 16) = (int)f;
                double p = *((double *)g + 1) - *((double *)f + 1);
                double q = (double)p != 0 ? p : 0.000100000;
                *((double *)g + 3) = (*((double *)g + 2) - *((double *)f + 2))/(double)q * 100;
            }
        }
        *((int *)a + 12 + (int)((int)b) * 2) = *((int *)a + 12 + (int)((int)b) * 2) - 1;
        // period is freed only after its links have been read. f or g may be null here, in which
        // case obn returns false without changes.
        free((void*)period);
        obn(a, f, d);
        obn(a, g, d);
        obl(a, f);
        if ((int)f != 0 && *((int *)f + 16) != 0) obl(a, (_PERFILES *)*((int *)f + 16));
        obl(a, g);
        if ((int)g != 0 && *((int *)g + 15) != 0) obl(a, (_PERFILES *)*((int *)g + 15));
        if ((int)g == 0)
        {
            return f;
        }
        else
        {
            return g;
        }
    }

    /// <summary>
    /// Recomputes every node of list b after calling oay on its head slot. The first node gets x,
    /// slope, doubles 4 to 6 and the bytes at offsets 56 and 57 zeroed. The last node gets its
    /// slope from the previous node and the rest of those fields zeroed. Each node in between gets
    /// its slope and then obn with mode c. Returns true in every case, including an empty list.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool obq(CLongitudinal *a, int b, int c)
    {
        oay(a, (_PERFILES **)((int *)a + 12 + (int)((int)b) * 2 + 1), false);
        _PERFILES *period = (_PERFILES *)*((int *)a + 12 + (int)((int)b) * 2 + 1);
        while ((int)period != 0) {
        // The head's x is zeroed before the second node's slope is computed, so that slope uses x
        // = 0 for the head.
        if (*((int *)period + 16) == 0)
        {
            *((double *)period + 1) = 0;
            *((double *)period + 3) = 0;
            *((double *)period + 6) = 0;
            *((double *)period + 4) = 0;
            *((double *)period + 5) = 0;
            *((sbyte *)period + 57) = 0;
            *((sbyte *)period + 56) = 0;
        }
        else
        {
            _PERFILES *g = (_PERFILES *)*((int *)period + 16);
            double e = *((double *)period + 1) - *((double *)g + 1);
            double m = (double)e != 0 ? e : 0.000100000;
            *((double *)period + 3) = (*((double *)period + 2) - *((double *)g + 2))/(double)m * 100;
            if (*((int *)period + 15) == 0)
            {
                *((double *)period + 6) = 0;
                *((double *)period + 4) = 0;
                *((double *)period + 5) = 0;
                *((sbyte *)period + 57) = 0;
                *((sbyte *)period + 56) = 0;
            }
            else
            {
                obn(a, period, c);
            }
        }
        period = (_PERFILES *)*((int *)period + 15);
        }
        return true;
    }

    /// <summary>
    /// Reverses list *b in place: the old tail becomes head, each node's links are swapped and each
    /// x becomes the old tail's x minus the old x. Each stored slope is negated but stays on the
    /// same node. Example: x values 0, 100, 250 read 0, 150, 250 from the new head. An empty list
    /// is left as is, and true is returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool obr(CLongitudinal *a, _PERFILES **b)
    {
        if (*((int *)b) == 0)
        {
            return true;
        }
        _PERFILES *period = (_PERFILES *)*((int *)b);
        while (*((int *)period + 15) != 0) period = (_PERFILES *)*((int *)period + 15);
        _PERFILES *last = null;
        // c is captured from the tail before any x is rewritten.
        double c = *((double *)period + 1);
        *((int *)b) = (int)period;
        while (true) {
            // copy holds the old previous node, which becomes the new next; last trails one node
            // behind and becomes the new previous.
            _PERFILES *copy = (_PERFILES *)*((int *)period + 16);
            *((int *)period + 15) = (int)copy;
            *((int *)period + 16) = (int)last;
            *((double *)period + 1) = c - *((double *)period + 1);
            *((double *)period + 3) = *((double *)period + 3) * -1;
            if (*((int *)period + 15) == 0) break;
            last = period;
            period = (_PERFILES *)*((int *)period + 15);
        }
        *((int *)period + 16) = (int)last;
        return true;
    }

    /// <summary>
    /// Reads one line from the stream at int slot 1 of a into info and drops carriage return, line
    /// feed, form feed and zero bytes. At most max − 1 bytes are read, plus a terminating zero, so
    /// info needs room for max bytes; with max 1 or less info becomes empty. Reading stops after a
    /// line feed, after a byte that reads as −1 (which is stored), or at end of file. Returns false
    /// only when ferror reports an error, leaving info without a terminator; end of file still
    /// returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool obw(CLeerLineaFichero *a, sbyte *info, int max)
    {
        sbyte t = 0;
        sbyte *linea = info;
        for (int cucu = 1; cucu < max && t != 10 && t != -1; ){
            t = (sbyte)fgetc((_iobuf *)*((int *)a + 1));
            cucu++;
            // The end-of-file check follows the read, so the value fgetc returns at end of file is
            // never stored.
            if (feof((_iobuf *)*((int *)a + 1)) != 0) break;
            switch (t) {
            case 13:

            case 10:

            case 12:

            case 0:
            break;

            default:
                *linea = t;
                linea++;
            break;

            }
            if (ferror((_iobuf *)*((int *)a + 1)) != 0)
            {
                return false;
            }
        }
        *linea = 0;
        return true;
    }

    /// <summary>
    /// Frees every node of the _LINEASS list at *b, following the link at int slot 8, sets *b to
    /// null and returns 5100 whether or not the list was empty.
    /// </summary>
    internal unsafe static short ocl(CLineas *a, _LINEASS **b)
    {
        _LINEASS *l = (_LINEASS *)*((int *)b);
        while ((int)l != 0) {
            _LINEASS *copy = (_LINEASS *)*((int *)l + 8);
            free((void*)l);
            l = copy;
        }
        *((int *)b) = 0;
        return (short)5100;
    }

    /// <summary>
    /// Widens a's bounding box to include point b. Doubles 2, 3 and 4 of a hold the largest x, y
    /// and z, and doubles 5, 6 and 7 the smallest, compared with the point's doubles 0, 1 and 2.
    /// Returns true when any bound moved. Each coordinate is tested against both its maximum and
    /// its minimum, so the first point after ocv's reset sets both.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ocu(CMDT *a, _PUNTOS *b)
    {
        bool c = false;
        if (*((double *)b + 0) > *((double *)a + 2))
        {
            c = true;
            *((double *)a + 2) = *((double *)b + 0);
        }
        if (*((double *)b + 1) > *((double *)a + 3))
        {
            c = true;
            *((double *)a + 3) = *((double *)b + 1);
        }
        if (*((double *)b + 2) > *((double *)a + 4))
        {
            c = true;
            *((double *)a + 4) = *((double *)b + 2);
        }
        if (*((double *)b + 0) < *((double *)a + 5))
        {
            c = true;
            *((double *)a + 5) = *((double *)b + 0);
        }
        if (*((double *)b + 1) < *((double *)a + 6))
        {
            c = true;
            *((double *)a + 6) = *((double *)b + 1);
        }
        if (*((double *)b + 2) < *((double *)a + 7))
        {
            c = true;
            *((double *)a + 7) = *((double *)b + 2);
        }
        return c;
    }

    /// <summary>
    /// Recomputes a's bounding box over the loose point list p0, every contour's points (head at
    /// int slot 65, next contour at slot 66) and every curve's points (head at slot 3, next curve
    /// at slot 4); points link through slot 8. Bounds start at ∓1e11, so any point inside that
    /// range replaces them. If the x bounds never move off their starting values, as with all lists
    /// empty, the box is zeroed and false is returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ocv(CMDT *a, _PUNTOS *p0, _CONTORNOS *cinicio, _CURVASNIVEL *ninicio)
    {
        *((double *)a + 4) = -1e+011;
        *((double *)a + 3) = -1e+011;
        *((double *)a + 2) = -1e+011;
        *((double *)a + 7) = 1e+011;
        *((double *)a + 6) = 1e+011;
        *((double *)a + 5) = 1e+011;
        _PUNTOS *b = p0;
        while ((int)b != 0) {
            ocu(a, b);
            b = (_PUNTOS *)*((int *)b + 8);
        }
        _CONTORNOS *c = cinicio;
        while ((int)c != 0) {
            b = (_PUNTOS *)*((int *)c + 65);
            while ((int)b != 0) {
                ocu(a, b);
                b = (_PUNTOS *)*((int *)b + 8);
            }
            c = (_CONTORNOS *)*((int *)c + 66);
        }
        _CURVASNIVEL *d = ninicio;
        while ((int)d != 0) {
            b = (_PUNTOS *)*((int *)d + 3);
            while ((int)b != 0) {
                ocu(a, b);
                b = (_PUNTOS *)*((int *)b + 8);
            }
            d = (_CURVASNIVEL *)*((int *)d + 4);
        }
        if (*((double *)a + 2) != -1e+011 && *((double *)a + 5) != 1e+011)
        {
            return true;
        }
        else
        {
            *((double *)a + 4) = 0;
            *((double *)a + 3) = 0;
            *((double *)a + 2) = 0;
            *((double *)a + 7) = 0;
            *((double *)a + 6) = 0;
            *((double *)a + 5) = 0;
            return false;
        }
    }

    /// <summary>
    /// Returns the turn from b→c to b→d: 1 when the cross product is positive, which is
    /// counterclockwise with y pointing up, and −1 when it is negative. For collinear points it
    /// gives −1 when c and d lie on opposite sides of b, 1 when c is nearer b than d, and 0
    /// otherwise. With b at the origin: c (1, 0) and d (0, 1) give 1; c (1, 0) and d (2, 0) give 1;
    /// c (2, 0) and d (1, 0) give 0; c (1, 0) and d (−1, 0) give −1.
    /// </summary>
    internal unsafe static int ocy(CMDT *a, double *b, double *c, double *d)
    {
        double d1 = *((double *)c + 0) - *((double *)b + 0);
        double d2 = *((double *)c + 1) - *((double *)b + 1);
        double d3 = *((double *)d + 0) - *((double *)b + 0);
        double d4 = *((double *)d + 1) - *((double *)b + 1);
        if (d1*d4 > d2*d3)
        {
            return 1;
        }
        else
        {
            if (d1*d4 < d2*d3)
            {
                return -1;
            }
            else
            {
                if (d1*d3 < 0 || d2*d4 < 0)
                {
                    return -1;
                }
                else
                {
                    if (d1*d1 + d2*d2 < d3*d3 + d4*d4)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Resets a through ode and returns the same pointer.
    /// </summary>
    internal unsafe static _MDTCONFIGURACION * odd(_MDTCONFIGURACION *a)
    {
        ode(a);
        return a;
    }

    /// <summary>
    /// Writes the defaults. The first byte and the byte at offset 512 become 0, the ints at 492 and
    /// 520 become 0 and the doubles at 496 and 504 become 0. The int at 516 and the double at 528
    /// both become 30. No other bytes are touched.
    /// </summary>
    internal unsafe static void ode(_MDTCONFIGURACION *a)
    {
        *(sbyte *)(a + 0) = 0;
        *((int *)a + 123) = 0;
        *((double *)a + 62) = 0;
        *((double *)a + 63) = 0;
        *((sbyte *)a + 512) = 0;
        *((int *)a + 129) = 30;
        *((int *)a + 130) = 0;
        *((double *)a + 66) = 30;
    }

    /// <summary>
    /// Zeroes the byte at offset 8, the int at offset 12 and the six doubles starting at offsets 16
    /// to 56 of a, leaving the list heads from offset 64 on untouched.
    /// </summary>
    internal unsafe static void odi(CMDTVar *a)
    {
        *((sbyte *)a + 8) = 0;
        *((int *)a + 3) = 0;
        *((double *)a + 4) = 0;
        *((double *)a + 3) = 0;
        *((double *)a + 2) = 0;
        *((double *)a + 7) = 0;
        *((double *)a + 6) = 0;
        *((double *)a + 5) = 0;
    }

    /// <summary>
    /// Frees every list a owns, at byte offsets 68, 72, 64, 648, 76, 80 and 84. It then zeroes the
    /// int at 12 and the doubles from 16 to 56 and resets the configuration embedded at offset 88
    /// with ode. The point list at 64 is freed with borrarrotura true, so none of its points are
    /// kept. When that list is not empty its head matches the slot odk compares against, so odi
    /// also clears the byte at offset 8.
    /// </summary>
    internal unsafe static void odj(CMDTVar *a)
    {
        odk(a, (_LINEAS **)((byte*)a + 68));
        odk(a, (_TRIANGULOS **)((byte*)a + 72));
        odk(a, (_PUNTOS **)((byte*)a + 64), true);
        odk(a, (_HAZPUNTOS **)((byte*)a + 648));
        odk(a, (_LINEASROTURA **)((byte*)a + 76));
        odk(a, (_CONTORNOS **)((byte*)a + 80));
        odk(a, (_CURVASNIVEL **)((byte*)a + 84));
        *((int *)a + 3) = 0;
        *((double *)a + 4) = 0;
        *((double *)a + 3) = 0;
        *((double *)a + 2) = 0;
        *((double *)a + 7) = 0;
        *((double *)a + 6) = 0;
        *((double *)a + 5) = 0;
        ode((_MDTCONFIGURACION *)((byte*)a + 88));
    }

    /// <summary>
    /// Frees a doubly linked point list, with next at int slot 8 and previous at slot 9. With
    /// borrarrotura true every point is freed and *line becomes null. With it false, points whose
    /// byte at offset 28 is nonzero are first moved, in order, into a new list that replaces *line,
    /// and only the others are freed. odi runs on a when the head left to free equals the pointer
    /// at offset 64 of a.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool odk(CMDTVar *a, _PUNTOS **line, [MarshalAs(UnmanagedType.U1)] bool borrarrotura)
    {
        _PUNTOS *fprimero = null;
        if (!borrarrotura)
        {
            _PUNTOS *fanterior = null;
            _PUNTOS *l = (_PUNTOS *)*((int *)line);
            while ((int)l != 0) {
                if (*((sbyte *)l + 28) == 0)
                {
                    l = (_PUNTOS *)*((int *)l + 8);
                }
                else {
                    // Both neighbours are saved before l's own links are cleared, so the gap is
                    // closed and the walk resumes at the old next node.
                    _PUNTOS *lt0 = (_PUNTOS *)*((int *)l + 9);
                    _PUNTOS *lt1 = (_PUNTOS *)*((int *)l + 8);
                    *((int *)l + 8) = 0;
                    *((int *)l + 9) = 0;
                    if ((int)fanterior != 0)
                    {
                        *((int *)fanterior + 8) = (int)l;
                        *((int *)l + 9) = (int)fanterior;
                    }
                    else
                    {
                        fprimero = l;
                    }
                    fanterior = l;
                    l = lt1;
                    if ((int)lt0 == 0)
                    {
                        if ((int)lt1 == 0)
                        {
                            *((int *)line) = 0;
                        }
                        else {
                            *((int *)lt1 + 9) = (int)lt0;
                            *((int *)line) = (int)lt1;
                        }
                    }
                    else {
                        *((int *)lt0 + 8) = (int)lt1;
                        if ((int)lt1 != 0)
                        {
                            *((int *)lt1 + 9) = (int)lt0;
                        }
                    }
                }
            }
        }
        if (*((int *)line) != 0 && *((int *)line) == *((int *)a + 16))
        {
            odi(a);
        }
        _PUNTOS *l2 = (_PUNTOS *)*((int *)line);
        while ((int)l2 != 0) {
            _PUNTOS *copy2 = (_PUNTOS *)*((int *)l2 + 8);
            free((void*)l2);
            l2 = copy2;
        }
        *((int *)line) = borrarrotura ? 0 : (int)fprimero;
        return true;
    }

    /// <summary>
    /// Frees a _LINEAS list through the link at int slot 6 and nulls the head.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool odk(CMDTVar *a, _LINEAS **line)
    {
        _LINEAS *l = (_LINEAS *)*((int *)line);
        while ((int)l != 0) {
            _LINEAS *copy = (_LINEAS *)*((int *)l + 6);
            free((void*)l);
            l = copy;
        }
        *((int *)line) = 0;
        return true;
    }

    /// <summary>
    /// Frees a _TRIANGULOS list linked at int slot 7, reading each next pointer before the free,
    /// and nulls the head.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool odk(CMDTVar *a, _TRIANGULOS **line)
    {
        _TRIANGULOS *copy = (_TRIANGULOS *)*((int *)line);
        _TRIANGULOS *l;
        while ((int)copy != 0) {
            l = (_TRIANGULOS *)*((int *)copy + 7);
            free((void*)copy);
            copy = l;
        }
        *((int *)line) = 0;
        return true;
    }

    /// <summary>
    /// Frees a _HAZ list linked at int slot 4 and nulls the head.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool odk(CMDTVar *a, _HAZ **line)
    {
        _HAZ *l = (_HAZ *)*((int *)line);
        while ((int)l != 0) {
            _HAZ *copy = (_HAZ *)*((int *)l + 4);
            free((void*)l);
            l = copy;
        }
        *((int *)line) = 0;
        return true;
    }

    /// <summary>
    /// Frees each _HAZPUNTOS node, linked at int slot 1, after freeing the _HAZ list whose head is
    /// the node's first field, so the inner list goes before its owner.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool odk(CMDTVar *a, _HAZPUNTOS **line)
    {
        _HAZPUNTOS *l = (_HAZPUNTOS *)*((int *)line);
        while ((int)l != 0) {
            _HAZPUNTOS *copy = (_HAZPUNTOS *)*((int *)l + 1);
            odk(a, (_HAZ **)l);
            free((void*)l);
            l = copy;
        }
        *((int *)line) = 0;
        return true;
    }

    /// <summary>
    /// Frees each node, linked at int slot 66, after freeing its _LINEAS list at byte offset 260.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool odk(CMDTVar *a, _LINEASROTURA **line)
    {
        _LINEASROTURA *l = (_LINEASROTURA *)*((int *)line);
        while ((int)l != 0) {
            _LINEASROTURA *copy = (_LINEASROTURA *)*((int *)l + 66);
            odk(a, (_LINEAS **)((byte*)l + 260));
            free((void*)l);
            l = copy;
        }
        *((int *)line) = 0;
        return true;
    }

    /// <summary>
    /// Frees each contour, linked at int slot 66, after freeing all its points at offset 260;
    /// borrarrotura true means no flagged point is kept.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool odk(CMDTVar *a, _CONTORNOS **line)
    {
        _CONTORNOS *l = (_CONTORNOS *)*((int *)line);
        while ((int)l != 0) {
            _CONTORNOS *copy = (_CONTORNOS *)*((int *)l + 66);
            odk(a, (_PUNTOS **)((byte*)l + 260), true);
            free((void*)l);
            l = copy;
        }
        *((int *)line) = 0;
        return true;
    }

    /// <summary>
    /// Frees each curve, linked at int slot 4, after freeing all its points at offset 12.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool odk(CMDTVar *a, _CURVASNIVEL **line)
    {
        _CURVASNIVEL *l = (_CURVASNIVEL *)*((int *)line);
        while ((int)l != 0) {
            _CURVASNIVEL *copy = (_CURVASNIVEL *)*((int *)l + 4);
            odk(a, (_PUNTOS **)((byte*)l + 12), true);
            free((void*)l);
            l = copy;
        }
        *((int *)line) = 0;
        return true;
    }

    /// <summary>
    /// Counts points by following int slot 8; null gives 0.
    /// </summary>
    internal unsafe static int odl(CMDTVar *a, _PUNTOS *b)
    {
        int c = 0;
        while ((int)b != 0) {
            b = (_PUNTOS *)*((int *)b + 8);
            c++;
        }
        return c;
    }

    /// <summary>
    /// Counts contours by following int slot 66; null gives 0.
    /// </summary>
    internal unsafe static int odl(CMDTVar *a, _CONTORNOS *b)
    {
        int c = 0;
        while ((int)b != 0) {
            b = (_CONTORNOS *)*((int *)b + 66);
            c++;
        }
        return c;
    }

    /// <summary>
    /// Returns the last point by following int slot 8, or null for an empty list.
    /// </summary>
    internal unsafe static _PUNTOS * odp(CMDTVar *a, _PUNTOS *c)
    {
        if ((int)c == 0)
        {
            return null;
        }
        _PUNTOS *b = c;
        while (*((int *)b + 8) != 0) b = (_PUNTOS *)*((int *)b + 8);
        return b;
    }

    /// <summary>
    /// Returns the last triangle by following int slot 7, or null.
    /// </summary>
    internal unsafe static _TRIANGULOS * odp(CMDTVar *a, _TRIANGULOS *c)
    {
        if ((int)c == 0)
        {
            return null;
        }
        _TRIANGULOS *b = c;
        while (*((int *)b + 7) != 0) b = (_TRIANGULOS *)*((int *)b + 7);
        return b;
    }

    /// <summary>
    /// Returns the last contour by following int slot 66, or null.
    /// </summary>
    internal unsafe static _CONTORNOS * odp(CMDTVar *a, _CONTORNOS *c)
    {
        if ((int)c == 0)
        {
            return null;
        }
        _CONTORNOS *b = c;
        while (*((int *)b + 66) != 0) b = (_CONTORNOS *)*((int *)b + 66);
        return b;
    }

    /// <summary>
    /// Returns the last curve by following int slot 4, or null.
    /// </summary>
    internal unsafe static _CURVASNIVEL * odp(CMDTVar *a, _CURVASNIVEL *c)
    {
        if ((int)c == 0)
        {
            return null;
        }
        _CURVASNIVEL *b = c;
        while (*((int *)b + 4) != 0) b = (_CURVASNIVEL *)*((int *)b + 4);
        return b;
    }

    /// <summary>
    /// Reverses the point list at *b in place. The tail becomes the head, then each node's two
    /// links are swapped while walking back along the previous links. Example: A⇄B⇄C becomes C⇄B⇄A,
    /// with C's previous and A's next null. An empty list stays empty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool odq(CMDTVar *a, _PUNTOS **b)
    {
        _PUNTOS *p = odp(a, (_PUNTOS *)*((int *)b));
        *((int *)b) = (int)p;
        while ((int)p != 0) {
            _PUNTOS *c = p;
            // p must be read from the previous link before the swap overwrites it.
            p = (_PUNTOS *)*((int *)p + 9);
            *((int *)c + 9) = *((int *)c + 8);
            *((int *)c + 8) = (int)p;
        }
        return true;
    }

    /// <summary>
    /// Unlinks point c from list *b, frees it and returns the point that followed it, or null when
    /// c was last. When c has no previous node, the head moves to its successor. c must belong to
    /// *b; when the list or c is null, null is returned and nothing is freed.
    /// </summary>
    internal unsafe static _PUNTOS * odr(CMDTVar *a, _PUNTOS **b, _PUNTOS *c)
    {
        if (*((int *)b) == 0 || (int)c == 0)
        {
            return null;
        }
        _PUNTOS *atras = (_PUNTOS *)*((int *)c + 9);
        _PUNTOS *delante = (_PUNTOS *)*((int *)c + 8);
        if ((int)atras == 0)
        {
            *((int *)b) = (int)delante;
            if ((int)delante != 0)
            {
                *((int *)delante + 9) = 0;
            }
        }
        else {
            *((int *)atras + 8) = (int)delante;
            if ((int)delante != 0)
            {
                *((int *)delante + 9) = (int)atras;
            }
        }
        free((void*)c);
        return delante;
    }

    /// <summary>
    /// Does the same for contours, with next at int slot 66 and previous at slot 67.
    /// </summary>
    internal unsafe static _CONTORNOS * odr(CMDTVar *a, _CONTORNOS **b, _CONTORNOS *c)
    {
        if (*((int *)b) == 0 || (int)c == 0)
        {
            return null;
        }
        _CONTORNOS *atras = (_CONTORNOS *)*((int *)c + 67);
        _CONTORNOS *delante = (_CONTORNOS *)*((int *)c + 66);
        if ((int)atras == 0)
        {
            *((int *)b) = (int)delante;
            if ((int)delante != 0)
            {
                *((int *)delante + 67) = 0;
            }
        }
        else {
            *((int *)atras + 66) = (int)delante;
            if ((int)delante != 0)
            {
                *((int *)delante + 67) = (int)atras;
            }
        }
        free((void*)c);
        return delante;
    }

    /// <summary>
    /// Copies into c the leading backslashes of b, the part up to the next backslash, that
    /// backslash, the following part and its closing backslash, then a terminating zero, and
    /// returns true. Examples: \\server\share\dir gives \\server\share\, and C:\dir\file gives
    /// C:\dir\. If b ends before either of those two backslashes, false is returned and c holds the
    /// characters copied so far with no terminator.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool odz(CDirIni *a, sbyte *b, sbyte *c)
    {
        sbyte *d = b;
        sbyte *e = c;
        while (*((sbyte *)d + 0) != 0 && *((sbyte *)d + 0) == 92) {
            *e = *d;
            d = (sbyte *)d + 1;
            e = (sbyte *)e + 1;
        }
        while (*((sbyte *)d + 0) != 0 && *((sbyte *)d + 0) != 92)
        {
            *e = *d;
            d = (sbyte *)d + 1;
            e = (sbyte *)e + 1;
        }
        if (*((sbyte *)d + 0) == 0)
        {
            return false;
        }
        *e = *d;
        e = (sbyte *)e + 1;
        d = (sbyte *)d + 1;
        while (*((sbyte *)d + 0) != 0 && *((sbyte *)d + 0) != 92) {
            *e = *d;
            d = (sbyte *)d + 1;
            e = (sbyte *)e + 1;
        }
        if (*((sbyte *)d + 0) == 0)
        {
            return false;
        }
        *e = *d;
        d = (sbyte *)d + 1;
        e = (sbyte *)e + 1;
        *e = 0;
        return true;
    }
}
