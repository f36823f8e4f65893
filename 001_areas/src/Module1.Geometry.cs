/*
 * Geometry routines and native-memory housekeeping that work on raw structures through pointers
 * and fixed byte offsets. cbc intersects two segments given by their end points, with typeA and
 * typeB controlling end-point hits and range checks. cbd sums a closed polygon's signed area, and
 * cbe and cbf derive azimuths on a 0 to 400 turn from caw. The remaining methods reset fields or
 * release linked node chains: cci empties a CMDTVar by calling one ccj overload per list it holds,
 * where owner overloads free nested lists before their own node, then resets counters and the
 * configuration block at offset 88 through ccd. ccz grows a dd buffer before setting its count.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{

    /// <summary>
    /// Returns whether segment A (a1 to a2) and segment B (b1 to b2) meet, writing the point to
    /// result as x, y and a third value. result starts zeroed, so horizontal, vertical and crossing
    /// hits leave the third value 0, while the collinear b1, b2 and a1 hits of the general parallel
    /// case copy it. Horizontal pairs and vertical pairs are settled on one coordinate, other
    /// parallel pairs by cay values, and crossing pairs by solving both line equations. Type 4
    /// replaces range checks with an end-point choice, and types 0, 2 and 3 refuse hits at
    /// particular ends.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cbc(CGeometria* self, double* a1, double* a2, double* b1, double* b2, double* result, sbyte typeA, sbyte typeB, double precision)
    {
        result[0] = 0.0;
        result[1] = 0.0;
        result[2] = 0.0;
        bool found;
        double dxA, cA;
        double dyA = a2[1] - a1[1], dxB;
        double dyB = b2[1] - b1[1];
        // Both segments horizontal: they can only meet when a1 and b1 share the same y, and after
        // that only the x ranges matter.
        if (dyA == 0.0 && dyB == 0.0)
        {
            if (a1[1] != b1[1])
            {
                found = false;
            }
            else if (typeA == 4)
            {
                // With typeA 4, A's x range is not tested: the answer is b2 unless an end of A
                // lies within precision of b2.x, in which case b1 is taken. Example: a1.x 0, a2.x
                // 5, b1.x 2, b2.x 5.0001 and precision 0.001 give x 2.
                result[0] = b2[0];
                if (a1[0] + precision > b2[0] && a1[0] - precision < b2[0] || a2[0] + precision > b2[0] && a2[0] - precision < b2[0])
                {
                    result[0] = b1[0];
                }

                result[1] = b1[1];
                found = true;
            }
            else if (typeB == 4)
            {
                // Mirror of the typeA 4 case: a2 is preferred unless an end of B lies within
                // precision of a2.x, and then a1 is used; y comes from b1, which equals a1's y
                // here.
                result[0] = a2[0];
                if (b1[0] + precision > a2[0] && b1[0] - precision < a2[0] || b2[0] + precision > a2[0] && b2[0] - precision < a2[0])
                {
                    result[0] = a1[0];
                }

                result[1] = b1[1];
                found = true;
            }
            else
            {
                // Exact overlap tests on x: first an end of B inside A's range, then A's lower end
                // inside B's range, whichever way B runs. Example: A 0..10 and B 12..4 return b2
                // at x 4; A 2..3 and B 0..10 return a1 at x 2.
                if (a2[0] > a1[0])
                {
                    if (b1[0] >= a1[0] && b1[0] <= a2[0])
                    {
                        result[0] = b1[0];
                        result[1] = b1[1];
                        return true;
                    }

                    if (b2[0] >= a1[0] && b2[0] <= a2[0])
                    {
                        result[0] = b2[0];
                        result[1] = b2[1];
                        return true;
                    }

                    if (b1[0] < b2[0])
                    {
                        if (b1[0] <= a1[0] && b2[0] >= a1[0])
                        {
                            result[0] = a1[0];
                            result[1] = a1[1];
                            return true;
                        }
                    }
                    else if (b2[0] <= a1[0] && b1[0] >= a1[0])
                    {
                        result[0] = a1[0];
                        result[1] = a1[1];
                        return true;
                    }
                }
                else
                {
                    // A runs towards smaller x, so a2 is its lower end and takes a1's role in the
                    // same three tests.
                    if (b1[0] >= a2[0] && b1[0] <= a1[0])
                    {
                        result[0] = b1[0];
                        result[1] = b1[1];
                        return true;
                    }

                    if (b2[0] >= a2[0] && b2[0] <= a1[0])
                    {
                        result[0] = b2[0];
                        result[1] = b2[1];
                        return true;
                    }

                    if (b1[0] < b2[0])
                    {
                        if (b1[0] <= a2[0] && b2[0] >= a2[0])
                        {
                            result[0] = a2[0];
                            result[1] = a2[1];
                            return true;
                        }
                    }
                    else if (b2[0] <= a2[0] && b1[0] >= a2[0])
                    {
                        result[0] = a2[0];
                        result[1] = a2[1];
                        return true;
                    }
                }

                // Disjoint x ranges; these comparisons are exact, so ranges that only come within
                // precision of each other do not count.
                found = false;
            }
        }
        else
        {
            // dxA and dxB hold the negated x extents so that dyA*x + dxA*y = cA is the line
            // through a1 and a2 (and likewise for B), which the determinant and the solution below
            // rely on.
            dxA = -(a2[0] - a1[0]);
            dxB = -(b2[0] - b1[0]);
            // Both vertical: the horizontal handling with x and y swapped; the result x is b1's,
            // which equals a1's here.
            if (dxA == 0.0 && dxB == 0.0)
            {
                if (a1[0] != b1[0])
                {
                    found = false;
                }
                else if (typeA == 4)
                {
                    result[0] = b1[0];
                    result[1] = b2[1];
                    if (a1[1] + precision > b2[1] && a1[1] - precision < b2[1] || a2[1] + precision > b2[1] && a2[1] - precision < b2[1])
                    {
                        result[1] = b1[1];
                    }

                    found = true;
                }
                else if (typeB == 4)
                {
                    result[0] = b1[0];
                    result[1] = a2[1];
                    if (b1[1] + precision > a2[1] && b1[1] - precision < a2[1] || b2[1] + precision > a2[1] && b2[1] - precision < a2[1])
                    {
                        result[1] = a1[1];
                    }

                    found = true;
                }
                else
                {
                    // As in the horizontal branch, the lower y end of A decides which end B has to
                    // span.
                    if (a2[1] > a1[1])
                    {
                        if (b1[1] >= a1[1] && b1[1] <= a2[1])
                        {
                            result[0] = b1[0];
                            result[1] = b1[1];
                            return true;
                        }

                        if (b2[1] >= a1[1] && b2[1] <= a2[1])
                        {
                            result[0] = b2[0];
                            result[1] = b2[1];
                            return true;
                        }

                        if (b1[1] < b2[1])
                        {
                            if (b1[1] <= a1[1] && b2[1] >= a1[1])
                            {
                                result[0] = a1[0];
                                result[1] = a1[1];
                                return true;
                            }
                        }
                        else if (b2[1] <= a1[1] && b1[1] >= a1[1])
                        {
                            result[0] = a1[0];
                            result[1] = a1[1];
                            return true;
                        }
                    }
                    else
                    {
                        if (b1[1] >= a2[1] && b1[1] <= a1[1])
                        {
                            result[0] = b1[0];
                            result[1] = b1[1];
                            return true;
                        }

                        if (b2[1] >= a2[1] && b2[1] <= a1[1])
                        {
                            result[0] = b2[0];
                            result[1] = b2[1];
                            return true;
                        }

                        if (b1[1] < b2[1])
                        {
                            if (b1[1] <= a2[1] && b2[1] >= a2[1])
                            {
                                result[0] = a2[0];
                                result[1] = a2[1];
                                return true;
                            }
                        }
                        else if (b2[1] <= a2[1] && b1[1] >= a2[1])
                        {
                            result[0] = a2[0];
                            result[1] = a2[1];
                            return true;
                        }
                    }

                    found = false;
                }
            }
            else
            {
                // cA and cB are the right-hand sides of the two line equations, each evaluated at
                // the segment's first point. Example: A (0,0)-(2,2) gives dyA 2, dxA -2, cA 0; B
                // (0,2)-(2,0) gives dyB -2, dxB -2, cB -4, so det is -8.
                cA = a1[0] * (a2[1] - a1[1]) - a1[1] * (a2[0] - a1[0]);
                double det, distB2, distB1;
                double cB = b1[0] * (b2[1] - b1[1]) - b1[1] * (b2[0] - b1[0]);
                det = dyA * dxB - dxA * dyB;
                // A determinant inside plus or minus 1e-7 means parallel lines; this threshold
                // does not depend on precision. det is then reused for the absolute caz value of
                // b1 against A, and a value above precision means separate parallel lines.
                if (det < 1e-7 && det > -1e-7)
                {
                    det = System.Math.Abs(caz(self, a1, a2, b1[0], b1[1]));
                    if (det > precision)
                    {
                        found = false;
                    }
                    else if (typeA == 4)
                    {
                        // Same end-point choice as in the horizontal case, but both coordinates
                        // come from the chosen end of B, while only x is compared against
                        // precision.
                        result[0] = b2[0];
                        result[1] = b2[1];
                        if (a1[0] + precision > b2[0] && a1[0] - precision < b2[0] || a2[0] + precision > b2[0] && a2[0] - precision < b2[0])
                        {
                            result[0] = b1[0];
                            result[1] = b1[1];
                        }

                        found = true;
                    }
                    else if (typeB == 4)
                    {
                        result[0] = a2[0];
                        result[1] = a2[1];
                        if (b1[0] + precision > a2[0] && b1[0] - precision < a2[0] || b2[0] + precision > a2[0] && b2[0] - precision < a2[0])
                        {
                            result[0] = a1[0];
                            result[1] = a1[1];
                        }

                        found = true;
                    }
                    else
                    {
                        // The variables are reused for cay values: dyA for a1-b1, dxA for a2-b1,
                        // cA for a1-a2, dyB for a2-b2 and dxB for b1-b2, compared additively as
                        // lengths along the shared line.
                        dyA = cay(self, a1, b1);
                        dxA = cay(self, a2, b1);
                        cA = cay(self, a1, a2);
                        dyB = cay(self, a2, b2);
                        dxB = cay(self, b1, b2);
                        // b1 matches a1 and the values place b2 beyond b1 away from a2, so B only
                        // touches A at that end; this counts as no intersection.
                        if (dyA < precision && dyA > -precision && dxA < cA + precision && dxA > cA - precision && dyB < cA + dxB + precision && dyB > cA + dxB - precision)
                        {
                            found = false;
                        }
                        else
                        {
                            // dyB now holds the a1-b2 value for the mirrored test: B starts at a2
                            // and runs away from A, again no intersection.
                            dyB = cay(self, a1, b2);
                            if (dxA < precision && dxA > -precision && dyA < cA + precision && dyA > cA - precision && dyB < cA + dxB + precision && dyB > cA + dxB - precision)
                            {
                                found = false;
                            }
                            else if (dyA + dxA < cA + precision && dyA + dxA > cA - precision)
                            {
                                // The two values from b1 add up to A's value within precision, so
                                // b1 lies on A and is returned with its third coordinate.
                                result[0] = b1[0];
                                result[1] = b1[1];
                                result[2] = b1[2];
                                found = true;
                            }
                            else
                            {
                                // The same three tests repeated with the roles of b1 and b2
                                // swapped.
                                dyA = cay(self, a1, b2);
                                dxA = cay(self, a2, b2);
                                dyB = cay(self, a2, b1);
                                dxB = cay(self, b1, b2);
                                if (dyA < precision && dyA > -precision && dxA < cA + precision && dxA > cA - precision && dyB < cA + dxB + precision && dyB > cA + dxB - precision)
                                {
                                    found = false;
                                }
                                else
                                {
                                    dyB = cay(self, a1, b1);
                                    if (dxA < precision && dxA > -precision && dyA < cA + precision && dyA > cA - precision && dyB < cA + dxB + precision && dyB > cA + dxB - precision)
                                    {
                                        found = false;
                                    }
                                    else if (dyA + dxA < cA + precision && dyA + dxA > cA - precision)
                                    {
                                        result[0] = b2[0];
                                        result[1] = b2[1];
                                        result[2] = b2[2];
                                        found = true;
                                    }
                                    // Neither end of B lies on A, but a1 lies on B: B holds all of A.
                                    else if (dyA + dyB < dxB + precision && dyA + dyB > dxB - precision)
                                    {
                                        result[0] = a1[0];
                                        result[1] = a1[1];
                                        result[2] = a1[2];
                                        found = true;
                                    }
                                    else
                                    {
                                        // No end of B lies on A and a1 is not on B, so the
                                        // collinear segments do not overlap.
                                        found = false;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Cramer's rule on dyA*x + dxA*y = cA and dyB*x + dxB*y = cB. With the example
                    // above: x = (0*-2 - (-2)*(-4)) / -8 = 1 and y = (2*(-4) - 0) / -8 = 1.
                    result[0] = (cA * dxB - dxA * cB) / det;
                    result[1] = (dyA * cB - cA * dyB) / det;
                    result[2] = 0.0;
                    // A hit within precision of an end point is refused when that segment's type
                    // excludes that end: 0 or 2 excludes the first end, 0 or 3 the second. result
                    // still holds the computed point on these false returns.
                    if (result[0] + precision > a1[0] && result[0] - precision < a1[0] && result[1] + precision > a1[1] && result[1] - precision < a1[1])
                    {
                        if (typeA == 0 || typeA == 2)
                        {
                            return false;
                        }
                    }

                    if (result[0] + precision > a2[0] && result[0] - precision < a2[0] && result[1] + precision > a2[1] && result[1] - precision < a2[1])
                    {
                        if (typeA == 0 || typeA == 3)
                        {
                            return false;
                        }
                    }

                    if (result[0] + precision > b1[0] && result[0] - precision < b1[0] && result[1] + precision > b1[1] && result[1] - precision < b1[1])
                    {
                        if (typeB == 0 || typeB == 2)
                        {
                            return false;
                        }
                    }

                    if (result[0] + precision > b2[0] && result[0] - precision < b2[0] && result[1] + precision > b2[1] && result[1] - precision < b2[1])
                    {
                        if (typeB == 0 || typeB == 3)
                        {
                            return false;
                        }
                    }

                    // Range check for A unless typeA is 4: neither end's value may exceed A's
                    // length by more than precision, and otherwise the two values together may
                    // not. When one value is over the length but within tolerance, the sum test is
                    // skipped.
                    if (typeA != 4)
                    {
                        dxA = cay(self, a1, a2);
                        dyA = cay(self, a1, result);
                        dyB = cay(self, a2, result);
                        if (dyA > dxA || dyB > dxA)
                        {
                            if (dyA > dxA && dyA > dxA + precision)
                            {
                                return false;
                            }

                            if (dyB > dxA && dyB > dxA + precision)
                            {
                                return false;
                            }
                        }
                        else if (dyA + dyB > dxA + precision)
                        {
                            return false;
                        }
                    }

                    // The same range check for B, using distB1 and distB2 measured from b1 and b2.
                    if (typeB != 4)
                    {
                        dxB = cay(self, b1, b2);
                        distB1 = cay(self, b1, result);
                        distB2 = cay(self, b2, result);
                        if (distB1 > dxB || distB2 > dxB)
                        {
                            if (distB1 > dxB && distB1 > dxB + precision)
                            {
                                return false;
                            }

                            if (distB2 > dxB && distB2 > dxB + precision)
                            {
                                return false;
                            }
                        }
                        else if (distB1 + distB2 > dxB + precision)
                        {
                            return false;
                        }
                    }

                    found = true;
                }
            }
        }

        return found;
    }

    /// <summary>
    /// Signed area of the closed polygon formed by count vertices, each read as 24 bytes with x at
    /// offset 0 and y at offset 8, as the sum of x_i*(y_next - y_prev)/2 with wrap-around; the sign
    /// follows the vertex order. Fewer than 3 vertices give 0. Example: (0,0),(1,0),(1,1),(0,1) add
    /// 0, 1, 1 and 0, which halves to 1.
    /// </summary>
    internal static unsafe double cbd(CGeometria* self, a.gl* points, int count)
    {
        int i;
        a.gl* vertices;
        double sum = 0.0;
        double prevY, nextY, area;
        if (count < 3)
        {
            area = 0.0;
        }
        else
        {
            // count becomes the last index, so the loop covers 0 to count, and the wrap-around
            // reads index 0 after the last vertex and the last vertex before index 0.
            count = count - 1;
            vertices = points;
            for (i = 0; i <= count; i = i + 1)
            {
                double previous, next;
                double currentX = *(double*)((nint)vertices + (i * 24));
                if (i == count)
                {
                    nextY = *(double*)((nint)vertices + 8);
                }
                else
                {
                    nextY = *(double*)((nint)vertices + ((i + 1) * 24) + 8);
                }

                next = nextY;
                if (i == 0)
                {
                    prevY = *(double*)((nint)vertices + (count * 24) + 8);
                }
                else
                {
                    prevY = *(double*)((nint)vertices + ((i - 1) * 24) + 8);
                }

                previous = prevY;
                sum = sum + (currentX * (next - previous) / 2.0);
            }

            area = sum;
        }

        return area;
    }

    /// <summary>
    /// Derives an azimuth at start from the chord to end, a radius and an arc length, passes
    /// center, start, absRadius and that azimuth to cax, and returns 5100. Zero radius, or a
    /// start-end cay value below 0.001, returns -5001 without calling cax. The sign of radius
    /// chooses the turning direction, and the arc length relative to the radius chooses between the
    /// two candidate arcs.
    /// </summary>
    internal static unsafe short cbe(CGeometria* self, double radius, double arcLength, double* start, double* end, double* center)
    {
        double azimuth, absRadius, halfAngle, absLength;
        short status;
        if (radius == 0.0)
        {
            status = -5001;
        }
        else
        {
            absRadius = radius;
            if (radius < 0.0)
            {
                absRadius = absRadius * -1.0;
            }

            absLength = arcLength;
            if (arcLength < 0.0)
            {
                absLength = absLength * -1.0;
            }

            double shortArcAzimuth, longArcAzimuth;
            double chord = cay(self, start, end);
            if (chord < 0.001)
            {
                status = -5001;
            }
            else
            {
                // The angle whose cosine is chord/(2*radius), converted to units where a full turn
                // is 400 (Acos(0)*2 is pi). Example: radius 10 and chord 10 give Acos(0.5) = pi/3,
                // which is 66.67.
                halfAngle = System.Math.Acos(chord / (2.0 * absRadius)) * 200.0 / (System.Math.Acos(0.0) * 2.0);
                // An arc turning through more than pi radians uses the opposite turning direction
                // from a shorter arc with the same radius sign.
                if (absLength / absRadius > System.Math.Acos(0.0) * 2.0)
                {
                    if (radius > 0.0)
                    {
                        longArcAzimuth = caw(self, start, end) - halfAngle;
                    }
                    else
                    {
                        longArcAzimuth = caw(self, start, end) + halfAngle;
                    }

                    azimuth = longArcAzimuth;
                }
                else
                {
                    if (radius > 0.0)
                    {
                        shortArcAzimuth = caw(self, start, end) + halfAngle;
                    }
                    else
                    {
                        shortArcAzimuth = caw(self, start, end) - halfAngle;
                    }

                    azimuth = shortArcAzimuth;
                }

                // Brings the azimuth back into 0 to 400 with one correction in each direction.
                if (azimuth < 0.0)
                {
                    azimuth = 400.0 + azimuth;
                }

                if (azimuth >= 400.0)
                {
                    azimuth = azimuth - 400.0;
                }

                cax(self, center, start, absRadius, azimuth);
                status = 5100;
            }
        }

        return status;
    }

    /// <summary>
    /// Returns through azimuth the caw value from start to end, turned by a quarter of a 400 turn
    /// (+100 for positive side, -100 for negative), with status 5100; side 0 returns -5001 and
    /// leaves azimuth untouched. Example: caw 350 with side 1 gives 450, wrapped to 50.
    /// </summary>
    internal static unsafe short cbf(CGeometria* self, double* start, double side, double* end, double* azimuth)
    {
        double offset;
        short status;
        if (side == 0.0)
        {
            status = -5001;
        }
        else
        {
            if (side > 0.0)
            {
                offset = 100.0;
            }
            else
            {
                offset = -100.0;
            }

            *azimuth = caw(self, start, end) + offset;
            if (*azimuth < 0.0)
            {
                *azimuth = *azimuth + 400.0;
            }

            if (*azimuth >= 400.0)
            {
                *azimuth = *azimuth - 400.0;
            }

            status = 5100;
        }

        return status;
    }

    /// <summary>
    /// Returns self unchanged; no fields are touched.
    /// </summary>
    internal static unsafe CFechaHora* cbh(CFechaHora* self)
    {
        return self;
    }

    /// <summary>
    /// Has an empty body, so calling it has no effect.
    /// </summary>
    internal static unsafe void cbi(CFechaHora* self)
    {
    }

    /// <summary>
    /// Releases memory with Crt.free and skips a null pointer.
    /// </summary>
    internal static unsafe void cbk(void* memory)
    {
        if (memory != null)
        {
            Crt.free(memory);
        }
    }

    /// <summary>
    /// Frees the buffer whose pointer sits in the first field of self, if set; the field itself is
    /// not cleared.
    /// </summary>
    internal static unsafe void cbt(bi* self)
    {
        if ((void*)*(int*)self != null)
        {
            Crt.free((void*)*(int*)self);
        }
    }

    /// <summary>
    /// Initialises a _MDTCONFIGURACION in place through ccd and returns the same pointer.
    /// </summary>
    internal static unsafe _MDTCONFIGURACION* ccc(_MDTCONFIGURACION* self)
    {
        ccd(self);
        return self;
    }

    /// <summary>
    /// Writes defaults at fixed offsets: zeros for most fields and 30 into the int at 516 and the
    /// double at 528. Bytes 1 to 491 are not written.
    /// </summary>
    internal static unsafe void ccd(_MDTCONFIGURACION* self)
    {
        *(sbyte*)self = 0;
        *(int*)((nint)self + 492) = 0;
        *(double*)((nint)self + 496) = 0.0;
        *(double*)((nint)self + 504) = 0.0;
        *(sbyte*)((nint)self + 512) = 0;
        *(int*)((nint)self + 516) = 30;
        *(int*)((nint)self + 520) = 0;
        *(double*)((nint)self + 528) = 30.0;
    }

    /// <summary>
    /// Zeroes the byte at 8, the int at 12 and the six doubles at 16 to 56 of a CMDTVar; the list
    /// heads from offset 64 on are left alone.
    /// </summary>
    internal static unsafe void cch(CMDTVar* self)
    {
        *(sbyte*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
        *(double*)((nint)self + 32) = 0.0;
        *(double*)((nint)self + 24) = 0.0;
        *(double*)((nint)self + 16) = 0.0;
        *(double*)((nint)self + 56) = 0.0;
        *(double*)((nint)self + 48) = 0.0;
        *(double*)((nint)self + 40) = 0.0;
    }

    /// <summary>
    /// Empties a CMDTVar: each list head it holds goes to its ccj overload, which frees the nodes
    /// and zeroes the head. Then the int at 12 and the doubles at 16 to 56 are cleared, and the
    /// configuration block at 88 is reset through ccd.
    /// </summary>
    internal static unsafe void cci(CMDTVar* self)
    {
        ccj(self, (_LINEAS**)((nint)self + 68));
        ccj(self, (_TRIANGULOS**)((nint)self + 72));
        // borrarrotura true keeps none of these nodes; if the list is non-empty, ccj also runs
        // cch, because this head is the one at offset 64.
        ccj(self, (_PUNTOS**)((nint)self + 64), true);
        ccj(self, (_HAZPUNTOS**)((nint)self + 648));
        ccj(self, (_LINEASROTURA**)((nint)self + 76));
        ccj(self, (_CONTORNOS**)((nint)self + 80));
        ccj(self, (_CURVASNIVEL**)((nint)self + 84));
        *(int*)((nint)self + 12) = 0;
        *(double*)((nint)self + 32) = 0.0;
        *(double*)((nint)self + 24) = 0.0;
        *(double*)((nint)self + 16) = 0.0;
        *(double*)((nint)self + 56) = 0.0;
        *(double*)((nint)self + 48) = 0.0;
        *(double*)((nint)self + 40) = 0.0;
        ccd((_MDTCONFIGURACION*)((nint)self + 88));
    }

    /// <summary>
    /// Frees a doubly linked _PUNTOS list with next at 32 and previous at 36. With borrarrotura
    /// false, nodes whose byte at 28 is non-zero are first unlinked in order into a separate chain,
    /// which survives and becomes the new list; with true every node is freed and the head ends
    /// null. Example: A, B*, C, D* (starred non-zero) frees A and C and leaves B and D linked both
    /// ways.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ccj(CMDTVar* self, _PUNTOS** line, [MarshalAs(UnmanagedType.U1)] bool borrarrotura)
    {
        _PUNTOS* node, next, previous, lastRotura, firstRotura = default;
        if (!borrarrotura)
        {
            firstRotura = null;
            lastRotura = firstRotura;
            node = (_PUNTOS*)*(int*)line;
            while (node != null)
            {
                if (*(byte*)((nint)node + 28) == 0)
                {
                    node = (_PUNTOS*)*(int*)((nint)node + 32);
                }
                else
                {
                    // Both neighbours are read before the node's own links are cleared, because
                    // they are needed to close the gap it leaves.
                    previous = (_PUNTOS*)*(int*)((nint)node + 36);
                    next = (_PUNTOS*)*(int*)((nint)node + 32);
                    *(int*)((nint)node + 32) = 0;
                    *(int*)((nint)node + 36) = 0;
                    if (lastRotura != null)
                    {
                        *(int*)((nint)lastRotura + 32) = (int)node;
                        *(int*)((nint)node + 36) = (int)lastRotura;
                    }
                    else
                    {
                        firstRotura = node;
                    }

                    lastRotura = node;
                    node = next;
                    // When the removed node was the head, the head moves to next, whose previous
                    // link is set to null.
                    if (previous == null)
                    {
                        if (next == null)
                        {
                            *(int*)line = 0;
                        }
                        else
                        {
                            *(int*)((nint)next + 36) = (int)previous;
                            *(int*)line = (int)next;
                        }
                    }
                    else
                    {
                        *(int*)((nint)previous + 32) = (int)next;
                        if (next != null)
                        {
                            *(int*)((nint)next + 36) = (int)previous;
                        }
                    }
                }
            }
        }

        // If the remaining list is the one CMDTVar holds at offset 64, its fields are reset
        // through cch; when every node was kept aside the head is already null and cch is not
        // called.
        if ((_PUNTOS*)*(int*)line != null)
        {
            if ((_PUNTOS*)*(int*)line == (_PUNTOS*)*(int*)((nint)self + 64))
            {
                cch(self);
            }
        }

        // The next link is read before free, since the node's memory must not be read afterwards.
        node = (_PUNTOS*)*(int*)line;
        while (node != null)
        {
            previous = (_PUNTOS*)*(int*)((nint)node + 32);
            free((void*)node);
            node = previous;
        }

        _PUNTOS* remaining;
        // The head is replaced by the kept chain, or by null when everything was freed.
        if (borrarrotura)
        {
            remaining = null;
        }
        else
        {
            remaining = firstRotura;
        }

        *(int*)line = (int)remaining;
        return true;
    }

    /// <summary>
    /// Frees a _LINEAS chain linked through offset 24 and zeroes the head; an empty list just gets
    /// the zero. Returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ccj(CMDTVar* self, _LINEAS** line)
    {
        _LINEAS* node = (_LINEAS*)*(int*)line;
        bool ok;
        while (node != null)
        {
            _LINEAS* next = (_LINEAS*)*(int*)((nint)node + 24);
            free((void*)node);
            node = next;
        }

        *(int*)line = 0;
        ok = true;
        return ok;
    }

    /// <summary>
    /// Same as the _LINEAS overload with the next link at offset 28.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ccj(CMDTVar* self, _TRIANGULOS** line)
    {
        _TRIANGULOS* node = (_TRIANGULOS*)*(int*)line;
        bool ok;
        while (node != null)
        {
            _TRIANGULOS* next = (_TRIANGULOS*)*(int*)((nint)node + 28);
            free((void*)node);
            node = next;
        }

        *(int*)line = 0;
        ok = true;
        return ok;
    }

    /// <summary>
    /// _HAZ chain with its next link at 16; also called on the first field of each _HAZPUNTOS node.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ccj(CMDTVar* self, _HAZ** line)
    {
        _HAZ* node = (_HAZ*)*(int*)line;
        bool ok;
        while (node != null)
        {
            _HAZ* next = (_HAZ*)*(int*)((nint)node + 16);
            free((void*)node);
            node = next;
        }

        *(int*)line = 0;
        ok = true;
        return ok;
    }

    /// <summary>
    /// Each _HAZPUNTOS node holds a _HAZ list head in its first field, freed before the node
    /// itself; the next link at 4 is read before either free.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ccj(CMDTVar* self, _HAZPUNTOS** line)
    {
        _HAZPUNTOS* node = (_HAZPUNTOS*)*(int*)line;
        bool ok;
        while (node != null)
        {
            _HAZPUNTOS* next = (_HAZPUNTOS*)*(int*)((nint)node + 4);
            ccj(self, (_HAZ**)node);
            free((void*)node);
            node = next;
        }

        *(int*)line = 0;
        ok = true;
        return ok;
    }

    /// <summary>
    /// Each _LINEASROTURA node owns a _LINEAS list at 260, freed before the node; the chain
    /// continues through 264.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ccj(CMDTVar* self, _LINEASROTURA** line)
    {
        _LINEASROTURA* node = (_LINEASROTURA*)*(int*)line;
        bool ok;
        while (node != null)
        {
            _LINEASROTURA* next = (_LINEASROTURA*)*(int*)((nint)node + 264);
            ccj(self, (_LINEAS**)((nint)node + 260));
            free((void*)node);
            node = next;
        }

        *(int*)line = 0;
        ok = true;
        return ok;
    }

    /// <summary>
    /// Each _CONTORNOS node's _PUNTOS list at 260 is freed whole (borrarrotura true) before the
    /// node; next is at 264.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ccj(CMDTVar* self, _CONTORNOS** line)
    {
        _CONTORNOS* node = (_CONTORNOS*)*(int*)line;
        bool ok;
        while (node != null)
        {
            _CONTORNOS* next = (_CONTORNOS*)*(int*)((nint)node + 264);
            ccj(self, (_PUNTOS**)((nint)node + 260), true);
            free((void*)node);
            node = next;
        }

        *(int*)line = 0;
        ok = true;
        return ok;
    }

    /// <summary>
    /// Like the _CONTORNOS overload, with the _PUNTOS list at 12 and next at 16.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ccj(CMDTVar* self, _CURVASNIVEL** line)
    {
        _CURVASNIVEL* node = (_CURVASNIVEL*)*(int*)line;
        bool ok;
        while (node != null)
        {
            _CURVASNIVEL* next = (_CURVASNIVEL*)*(int*)((nint)node + 16);
            ccj(self, (_PUNTOS**)((nint)node + 12), true);
            free((void*)node);
            node = next;
        }

        *(int*)line = 0;
        ok = true;
        return ok;
    }

    /// <summary>
    /// Counts nodes by following the next link at 32; a null start gives 0.
    /// </summary>
    internal static unsafe int cck(CMDTVar* self, _PUNTOS* node)
    {
        int count = 0;
        while (node != null)
        {
            node = (_PUNTOS*)*(int*)((nint)node + 32);
            count = count + 1;
        }

        return count;
    }

    /// <summary>
    /// Follows next links at 32 to the last node; a null start gives null. Each call walks the
    /// whole list.
    /// </summary>
    internal static unsafe _PUNTOS* ccn(CMDTVar* self, _PUNTOS* first)
    {
        _PUNTOS* node, last;
        if (first == null)
        {
            last = null;
        }
        else
        {
            node = first;
            while ((_PUNTOS*)*(int*)((nint)node + 32) != null)
            {
                node = (_PUNTOS*)*(int*)((nint)node + 32);
            }

            last = node;
        }

        return last;
    }

    /// <summary>
    /// Same tail search for _CURVASNIVEL, with next at 16.
    /// </summary>
    internal static unsafe _CURVASNIVEL* ccn(CMDTVar* self, _CURVASNIVEL* first)
    {
        _CURVASNIVEL* node, last;
        if (first == null)
        {
            last = null;
        }
        else
        {
            node = first;
            while ((_CURVASNIVEL*)*(int*)((nint)node + 16) != null)
            {
                node = (_CURVASNIVEL*)*(int*)((nint)node + 16);
            }

            last = node;
        }

        return last;
    }

    /// <summary>
    /// Reverses a doubly linked _PUNTOS list in place: the head becomes the old tail, then walking
    /// back through previous links, each node's two links are swapped. Example: A-B-C becomes
    /// C-B-A, with C's previous null and A's next null. An empty list stays empty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cco(CMDTVar* self, _PUNTOS** list)
    {
        _PUNTOS* node = ccn(self, (_PUNTOS*)*(int*)list);
        *(int*)list = (int)node;
        _PUNTOS* current;
        while (node != null)
        {
            current = node;
            // The old previous link is saved before the swap overwrites it.
            node = (_PUNTOS*)*(int*)((nint)node + 36);
            *(int*)((nint)current + 36) = *(int*)((nint)current + 32);
            *(int*)((nint)current + 32) = (int)node;
        }

        return true;
    }

    /// <summary>
    /// Unlinks point, frees it and returns its successor, so a caller can keep walking after a
    /// delete; a null list or null point returns null and changes nothing. Splicing uses only the
    /// node's own links, so it must belong to this list; removing the head moves the head to next.
    /// </summary>
    internal static unsafe _PUNTOS* ccp(CMDTVar* self, _PUNTOS** list, _PUNTOS* point)
    {
        _PUNTOS* next, previous, result;
        if ((_PUNTOS*)*(int*)list == null || point == null)
        {
            result = null;
        }
        else
        {
            previous = (_PUNTOS*)*(int*)((nint)point + 36);
            next = (_PUNTOS*)*(int*)((nint)point + 32);
            if (previous == null)
            {
                *(int*)list = (int)next;
                if (next != null)
                {
                    *(int*)((nint)next + 36) = 0;
                }
            }
            else
            {
                *(int*)((nint)previous + 32) = (int)next;
                if (next != null)
                {
                    *(int*)((nint)next + 36) = (int)previous;
                }
            }

            free((void*)point);
            result = next;
        }

        return result;
    }

    /// <summary>
    /// Frees the dd buffer stored in its first field if non-null; the pointer is left as it was.
    /// </summary>
    internal static unsafe void ccy(dd* self)
    {
        if ((void*)*(int*)self != null)
        {
            Crt.free((void*)*(int*)self);
        }
    }

    /// <summary>
    /// Sets the count at 8 to size, clamped to at least 0, first growing the capacity at 4 through
    /// cda when size exceeds it. Growth is the larger of a step and the int at 12; the step is the
    /// current capacity while capacity*24 stays below 65536, else 2730 (2730*24 = 65520). Example:
    /// capacity 100, size 101, int at 12 zero: new capacity 200; capacity 3000 gives step 2730 and
    /// 5730. Shrinking never reallocates.
    /// </summary>
    internal static unsafe dd* ccz(dd* self, int size)
    {
        int newCapacity, newSize, growth, step;
        if (size > *(int*)((nint)self + 4))
        {
            int defaultStep;
            if ((uint)(*(int*)((nint)self + 4) * 24) < 65536U)
            {
                defaultStep = *(int*)((nint)self + 4);
            }
            else
            {
                defaultStep = 2730;
            }

            step = defaultStep;
            if (step > *(int*)((nint)self + 12))
            {
                growth = step;
            }
            else
            {
                growth = *(int*)((nint)self + 12);
            }

            newCapacity = *(int*)((nint)self + 4) + growth;
            // A large request is met in one step: size 500 against capacity 100 gives 500, not
            // 200.
            if (size > newCapacity)
            {
                newCapacity = size;
            }

            cda(self, newCapacity);
        }

        if (size >= 0)
        {
            newSize = size;
        }
        else
        {
            newSize = 0;
        }

        *(int*)((nint)self + 8) = newSize;
        return self;
    }

    /// <summary>
    /// Zeroes the three ints at offsets 0, 4 and 8 and returns self.
    /// </summary>
    internal static unsafe _VERTICESPARCELA* cdm(_VERTICESPARCELA* self)
    {
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Frees a _VERTICESPARCELA chain through the next link at 4 and zeroes the head; returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cdx(CParcelario* self, _VERTICESPARCELA** list)
    {
        _VERTICESPARCELA* node = (_VERTICESPARCELA*)*(int*)list;
        bool ok;
        while (node != null)
        {
            _VERTICESPARCELA* next = (_VERTICESPARCELA*)*(int*)((nint)node + 4);
            free((void*)node);
            node = next;
        }

        *(int*)list = 0;
        ok = true;
        return ok;
    }
}
