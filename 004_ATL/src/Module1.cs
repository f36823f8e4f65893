/*
 * Planar intersection and placement routines that read each point as doubles with x at index 0, y
 * at 1 and z at 2, and write their answers into caller-supplied buffers. agr cuts two lines or
 * segments, and ags cuts a line or segment with a circle. agt builds on ags to cut a line with an
 * arc, dropping circle points at excluded arc ends or on the rejected side of the arc's chord. agx
 * tests whether a point lies inside a polygon by counting edge crossings, agy places a point
 * sideways from a direction, and agu frees a linked list of nodes. End flags share one scheme: 0
 * rejects hits at both ends, 2 only at the start, 3 only at the end, and in agr 4 drops the
 * segment range check.
 */
using W = System.Runtime.InteropServices;

internal partial class Module1
{

    /// <summary>
    /// Intersects line A (startA–endA) with line B, writes the point into cut and returns whether
    /// it counts. Each line is written as rise*x + run*y = const. Lines that are both horizontal,
    /// both vertical or parallel within 1e-7 take their own branches, where an overlap yields one
    /// shared point rather than a range. The ends flags reject a hit within precision of an
    /// excluded end, and 4 skips the check that the hit lies inside the segment.
    /// </summary>
    [return: W.MarshalAs(W.UnmanagedType.U1)]
    internal unsafe static bool agr(CGeometria* e, double* startA, double* endA, double* startB, double* endB, double* cut, sbyte endsA, sbyte endsB, double precision)
    {
        cut[0] = 0; cut[1] = 0; cut[2] = 0;
        double riseA = endA[1] - startA[1];
        double riseB = endB[1] - startB[1];
        // Both horizontal: the lines meet only at the same y, and then one shared point is picked
        // from the overlap along x.
        if (riseA == 0 && riseB == 0)
        {
            if (startA[1] != startB[1])
                return false;
            // With A unbounded, the answer is B's end, switched to B's start when either end of A
            // sits within precision of B's end in x.
            if (endsA == 4)
            {
                cut[0] = endB[0];
                if (startA[0] + precision > endB[0] && startA[0] - precision < endB[0] || endA[0] + precision > endB[0] && endA[0] - precision < endB[0])
                    cut[0] = startB[0];
                cut[1] = startB[1];
                return true;
            }
            if (endsB == 4)
            {
                cut[0] = endA[0];
                if (startB[0] + precision > endA[0] && startB[0] - precision < endA[0] || endB[0] + precision > endA[0] && endB[0] - precision < endA[0])
                    cut[0] = startA[0];
                cut[1] = startB[1];
                return true;
            }
            // A runs toward larger x: the first of B's start and end that falls inside A's x span
            // wins, and failing that, A's start is the hit if B spans it. Example: A from x 0 to 4
            // and B from 6 to 2 give cut at x 2, which is B's end.
            if (endA[0] > startA[0])
            {
                if (startB[0] >= startA[0] && startB[0] <= endA[0]) { cut[0] = startB[0]; cut[1] = startB[1]; return true; }
                if (endB[0] >= startA[0] && endB[0] <= endA[0]) { cut[0] = endB[0]; cut[1] = endB[1]; return true; }
                if (startB[0] < endB[0])
                {
                    if (startB[0] <= startA[0] && endB[0] >= startA[0]) { cut[0] = startA[0]; cut[1] = startA[1]; return true; }
                }
                else if (endB[0] <= startA[0] && startB[0] >= startA[0]) { cut[0] = startA[0]; cut[1] = startA[1]; return true; }
            }
            else
            {
                // Mirror of the branch above for A running toward smaller x, where endA is the low
                // end.
                if (startB[0] >= endA[0] && startB[0] <= startA[0]) { cut[0] = startB[0]; cut[1] = startB[1]; return true; }
                if (endB[0] >= endA[0] && endB[0] <= startA[0]) { cut[0] = endB[0]; cut[1] = endB[1]; return true; }
                if (startB[0] < endB[0])
                {
                    if (startB[0] <= endA[0] && endB[0] >= endA[0]) { cut[0] = endA[0]; cut[1] = endA[1]; return true; }
                }
                else if (endB[0] <= endA[0] && startB[0] >= endA[0]) { cut[0] = endA[0]; cut[1] = endA[1]; return true; }
            }
            return false;
        }

        // run is the negated x change, so that both ends of each line satisfy rise*x + run*y =
        // const.
        double runA = -(endA[0] - startA[0]);
        double runB = -(endB[0] - startB[0]);
        // Both vertical: the same steps as the horizontal case, with x and y swapped.
        if (runA == 0 && runB == 0)
        {
            if (startA[0] != startB[0])
                return false;
            if (endsA == 4)
            {
                cut[0] = startB[0];
                cut[1] = endB[1];
                if (startA[1] + precision > endB[1] && startA[1] - precision < endB[1] || endA[1] + precision > endB[1] && endA[1] - precision < endB[1])
                    cut[1] = startB[1];
                return true;
            }
            if (endsB == 4)
            {
                cut[0] = startB[0];
                cut[1] = endA[1];
                if (startB[1] + precision > endA[1] && startB[1] - precision < endA[1] || endB[1] + precision > endA[1] && endB[1] - precision < endA[1])
                    cut[1] = startA[1];
                return true;
            }
            if (endA[1] > startA[1])
            {
                if (startB[1] >= startA[1] && startB[1] <= endA[1]) { cut[0] = startB[0]; cut[1] = startB[1]; return true; }
                if (endB[1] >= startA[1] && endB[1] <= endA[1]) { cut[0] = endB[0]; cut[1] = endB[1]; return true; }
                if (startB[1] < endB[1])
                {
                    if (startB[1] <= startA[1] && endB[1] >= startA[1]) { cut[0] = startA[0]; cut[1] = startA[1]; return true; }
                }
                else if (endB[1] <= startA[1] && startB[1] >= startA[1]) { cut[0] = startA[0]; cut[1] = startA[1]; return true; }
            }
            else
            {
                if (startB[1] >= endA[1] && startB[1] <= startA[1]) { cut[0] = startB[0]; cut[1] = startB[1]; return true; }
                if (endB[1] >= endA[1] && endB[1] <= startA[1]) { cut[0] = endB[0]; cut[1] = endB[1]; return true; }
                if (startB[1] < endB[1])
                {
                    if (startB[1] <= endA[1] && endB[1] >= endA[1]) { cut[0] = endA[0]; cut[1] = endA[1]; return true; }
                }
                else if (endB[1] <= endA[1] && startB[1] >= endA[1]) { cut[0] = endA[0]; cut[1] = endA[1]; return true; }
            }
            return false;
        }

        // With run negated, this works out to startX*endY − startY*endX.
        double constA = startA[0] * (endA[1] - startA[1]) - startA[1] * (endA[0] - startA[0]);
        double constB = startB[0] * (endB[1] - startB[1]) - startB[1] * (endB[0] - startB[0]);
        // Determinant of the 2×2 system; near zero means parallel. The 1e-7 bound is absolute, so
        // it does not scale with segment length.
        double det = riseA * runB - runA * riseB;
        if (det < 1e-7 && det > -1e-7)
        {
            // Parallel lines count only when B's start lies within precision of line A, going by
            // the magnitude of agm.
            double offset = System.Math.Abs(agm(e, startA, endA, startB[0], startB[1]));
            if (offset > precision)
                return false;
            if (endsA == 4)
            {
                cut[0] = endB[0];
                cut[1] = endB[1];
                if (startA[0] + precision > endB[0] && startA[0] - precision < endB[0] || endA[0] + precision > endB[0] && endA[0] - precision < endB[0])
                {
                    cut[0] = startB[0];
                    cut[1] = startB[1];
                }
                return true;
            }
            if (endsB == 4)
            {
                cut[0] = endA[0];
                cut[1] = endA[1];
                if (startB[0] + precision > endA[0] && startB[0] - precision < endA[0] || endB[0] + precision > endA[0] && endB[0] - precision < endA[0])
                {
                    cut[0] = startA[0];
                    cut[1] = startA[1];
                }
                return true;
            }

            // These checks add agl results the way distances along a line add up: a point lies on
            // a segment when its distances to the two ends sum to the segment's length, within
            // precision.
            double fromStartA = agl(e, startA, startB);
            double fromEndA = agl(e, endA, startB);
            double lengthA = agl(e, startA, endA);
            double across = agl(e, endA, endB);
            double lengthB = agl(e, startB, endB);
            // B's start coincides with A's start and B points away from A, so their far ends are
            // lengthA + lengthB apart. Segments that touch only end to end give false.
            if (fromStartA < precision && fromStartA > -precision && fromEndA < lengthA + precision && fromEndA > lengthA - precision && across < lengthA + lengthB + precision && across > lengthA + lengthB - precision)
                return false;
            // B's start coincides with A's end and B continues beyond A; again an end-to-end touch
            // gives false.
            across = agl(e, startA, endB);
            if (fromEndA < precision && fromEndA > -precision && fromStartA < lengthA + precision && fromStartA > lengthA - precision && across < lengthA + lengthB + precision && across > lengthA + lengthB - precision)
                return false;
            // B's start lies on A, so it is returned together with its z value.
            if (fromStartA + fromEndA < lengthA + precision && fromStartA + fromEndA > lengthA - precision)
            {
                cut[0] = startB[0];
                cut[1] = startB[1];
                cut[2] = startB[2];
                return true;
            }

            // The same tests for B's end; lengthA from above is reused.
            fromStartA = agl(e, startA, endB);
            fromEndA = agl(e, endA, endB);
            across = agl(e, endA, startB);
            lengthB = agl(e, startB, endB);
            if (fromStartA < precision && fromStartA > -precision && fromEndA < lengthA + precision && fromEndA > lengthA - precision && across < lengthA + lengthB + precision && across > lengthA + lengthB - precision)
                return false;
            across = agl(e, startA, startB);
            if (fromEndA < precision && fromEndA > -precision && fromStartA < lengthA + precision && fromStartA > lengthA - precision && across < lengthA + lengthB + precision && across > lengthA + lengthB - precision)
                return false;
            if (fromStartA + fromEndA < lengthA + precision && fromStartA + fromEndA > lengthA - precision)
            {
                cut[0] = endB[0];
                cut[1] = endB[1];
                cut[2] = endB[2];
                return true;
            }
            // Neither end of B lies on A, but A's start lies on B: B holds all of A.
            if (fromStartA + across < lengthB + precision && fromStartA + across > lengthB - precision)
            {
                cut[0] = startA[0];
                cut[1] = startA[1];
                cut[2] = startA[2];
                return true;
            }
            return false;
        }

        // Cramer's rule. Example: A (0,0)–(2,2) gives rise 2, run −2, const 0; B (0,2)–(2,0) gives
        // rise −2, run −2, const −4; det = −8, so cut = ((0 − 8)/−8, (−8 − 0)/−8) = (1, 1).
        cut[0] = (constA * runB - runA * constB) / det;
        cut[1] = (riseA * constB - constA * riseB) / det;
        cut[2] = 0;
        // A hit within precision of an end, checked on x and y separately, is rejected when the
        // flag excludes that end: the start by 0 or 2, the end by 0 or 3.
        if (cut[0] + precision > startA[0] && cut[0] - precision < startA[0] && cut[1] + precision > startA[1] && cut[1] - precision < startA[1])
        {
            if (endsA == 0 || endsA == 2)
                return false;
        }
        if (cut[0] + precision > endA[0] && cut[0] - precision < endA[0] && cut[1] + precision > endA[1] && cut[1] - precision < endA[1])
        {
            if (endsA == 0 || endsA == 3)
                return false;
        }
        if (cut[0] + precision > startB[0] && cut[0] - precision < startB[0] && cut[1] + precision > startB[1] && cut[1] - precision < startB[1])
        {
            if (endsB == 0 || endsB == 2)
                return false;
        }
        if (cut[0] + precision > endB[0] && cut[0] - precision < endB[0] && cut[1] + precision > endB[1] && cut[1] - precision < endB[1])
        {
            if (endsB == 0 || endsB == 3)
                return false;
        }
        // Since cut lies on line A, it is inside the segment when neither distance to an end
        // exceeds the length by more than precision. Example: A (0,0)–(2,2) has length ≈ 2.83, so
        // cut (3,3), ≈ 4.24 from A's start, is rejected.
        if (endsA != 4)
        {
            double segmentA = agl(e, startA, endA);
            double toStartA = agl(e, startA, cut);
            double toEndA = agl(e, endA, cut);
            if (toStartA > segmentA || toEndA > segmentA)
            {
                if (toStartA > segmentA && toStartA > segmentA + precision)
                    return false;
                if (toEndA > segmentA && toEndA > segmentA + precision)
                    return false;
            }
            else if (toStartA + toEndA > segmentA + precision)
                return false;
        }
        // The same range check for B.
        if (endsB != 4)
        {
            double segmentB = agl(e, startB, endB);
            double toStartB = agl(e, startB, cut);
            double toEndB = agl(e, endB, cut);
            if (toStartB > segmentB || toEndB > segmentB)
            {
                if (toStartB > segmentB && toStartB > segmentB + precision)
                    return false;
                if (toEndB > segmentB && toEndB > segmentB + precision)
                    return false;
            }
            else if (toStartB + toEndB > segmentB + precision)
                return false;
        }
        return true;
    }

    /// <summary>
    /// Intersects the line start–end with the circle, writes up to two points into first and second
    /// and returns their count. The line is rise*x + run*y + lineConst = 0 and the circle is x² +
    /// y² + coefX*x + coefY*y + circleConst = 0; substituting one into the other gives a quadratic.
    /// With recta false, each root must also lie on the segment within 0.001, and endMode rejects
    /// roots at excluded ends. A lone valid root is always returned in first.
    /// </summary>
    internal unsafe static sbyte ags(CGeometria* e, double* start, double* end, double radius, double* center, double* first, double* second, [W.MarshalAs(W.UnmanagedType.U1)] bool recta, sbyte endMode)
    {
        first[2] = 0; first[1] = 0; first[0] = 0;
        second[2] = 0; second[1] = 0; second[0] = 0;
        double rise = end[1] - start[1];
        double run = start[0] - end[0];
        double lineConst = -start[0] * (end[1] - start[1]) + start[1] * (end[0] - start[0]);
        double segmentLength = 0, midY = 0;
        // A rise under 0.001 is treated as horizontal, and y is fixed at the height midway between
        // start and end.
        if (System.Math.Abs(rise) < 0.001)
        {
            rise = 0;
            midY = start[1] + (end[1] - start[1]) / 2;
        }
        double coefX = -2 * center[0];
        double coefY = -2 * center[1];
        double circleConst = center[0] * center[0] + center[1] * center[1] - radius * radius;
        // A segment that has shrunk to zero in both directions, counting a rise zeroed just above,
        // defines no line and gives 0.
        if (rise == 0 && run == 0)
            return 0;

        double quadA, quadB, quadC;
        // Substituting y = midY leaves x² + coefX*x + (midY² + coefY*midY + circleConst) = 0.
        // Example: center (0,0), radius 2 and a line along y = 0 give quadB 0, quadC −4, disc 16,
        // and roots x = 2 and x = −2.
        if (rise == 0)
        {
            quadA = 1;
            quadB = coefX;
            quadC = midY * midY + coefY * midY + circleConst;
        }
        else
        {
            // Otherwise x = −(run*y + lineConst)/rise is substituted and the result multiplied by
            // rise², which gives a quadratic in y.
            quadA = run * run + rise * rise;
            quadB = 2 * run * lineConst - rise * coefX * run + coefY * rise * rise;
            quadC = lineConst * lineConst - coefX * lineConst * rise + rise * rise * circleConst;
        }
        // A negative discriminant means the line misses the circle.
        double disc = quadB * quadB - 4 * quadA * quadC;
        if (disc < 0)
            return 0;

        if (rise == 0)
            first[1] = midY;
        else
            first[1] = (-quadB + System.Math.Sqrt(disc)) / (2 * quadA);
        if (rise == 0)
            first[0] = (-quadB + System.Math.Sqrt(disc)) / (2 * quadA);
        else
            first[0] = -(run * first[1] + lineConst) / rise;
        // first is rewritten by agk from the center, |radius| and agj of center and first, the
        // same argument shape agy passes as origin, distance and direction.
        agk(e, first, center, System.Math.Abs(radius), agj(e, center, first));
        bool firstValid = true;
        // A root within 0.001 of an end is dropped only if endMode excludes that end; otherwise
        // toStart + toEnd must equal segmentLength within 0.001 for the root to lie on the
        // segment.
        if (!recta)
        {
            double toStart = agl(e, start, first);
            double toEnd = agl(e, end, first);
            // segmentLength is set only here, and the second root's check reads it, so this block
            // must run first; both checks run under the same recta value.
            segmentLength = agl(e, start, end);
            if (toStart < 0.001 || toEnd < 0.001)
            {
                if (endMode == 2 || endMode == 0)
                {
                    if (toStart < 0.001) firstValid = false;
                }
                if (endMode == 3 || endMode == 0)
                {
                    if (toEnd < 0.001) firstValid = false;
                }
            }
            else if (toStart + toEnd + 0.001 > segmentLength && toStart + toEnd - 0.001 < segmentLength)
            {
                if (endMode == 2 || endMode == 0)
                {
                    if (toStart < 0.001) firstValid = false;
                }
                if (endMode == 3 || endMode == 0)
                {
                    if (toEnd < 0.001) firstValid = false;
                }
            }
            else
            {
                firstValid = false;
            }
        }

        // A zero discriminant is a tangent: both roots coincide, so at most one point is reported.
        if (disc == 0)
        {
            if (firstValid)
                return 1;
            return 0;
        }

        if (rise == 0)
            second[1] = midY;
        else
            second[1] = (-quadB - System.Math.Sqrt(disc)) / (2 * quadA);
        if (rise == 0)
            second[0] = (-quadB - System.Math.Sqrt(disc)) / (2 * quadA);
        else
            second[0] = -(run * second[1] + lineConst) / rise;
        agk(e, second, center, System.Math.Abs(radius), agj(e, center, second));
        bool secondValid = true;
        if (!recta)
        {
            double toStart = agl(e, start, second);
            double toEnd = agl(e, end, second);
            if (toStart < 0.001 || toEnd < 0.001)
            {
                if (endMode == 2 || endMode == 0)
                {
                    if (toStart < 0.001) secondValid = false;
                }
                if (endMode == 3 || endMode == 0)
                {
                    if (toEnd < 0.001) secondValid = false;
                }
            }
            else if (toStart + toEnd + 0.001 > segmentLength && toStart + toEnd - 0.001 < segmentLength)
            {
                if (endMode == 2 || endMode == 0)
                {
                    if (toStart < 0.001) secondValid = false;
                }
                if (endMode == 3 || endMode == 0)
                {
                    if (toEnd < 0.001) secondValid = false;
                }
            }
            else
            {
                secondValid = false;
            }
        }

        // Only the second root is valid, so it is moved into first and a single point is always
        // found there.
        if (!firstValid && !secondValid)
            return 0;
        if (firstValid && !secondValid)
            return 1;
        if (firstValid && secondValid)
            return 2;
        first[0] = second[0];
        first[1] = second[1];
        first[2] = second[2];
        return 1;
    }

    /// <summary>
    /// Intersects a line with an arc of the circle at center, writes up to two points into first
    /// and second and returns their count. ags finds the circle points on the line using |radius|
    /// and the line's end flags. Points within 0.001 of an arc end that arcEnds excludes are then
    /// dropped, and so are points whose agm value against the chord arcStart–arcEnd has the same
    /// sign as radius beyond 0.001. When first is dropped, second moves into it, so a count of 1
    /// refers to first.
    /// </summary>
    internal unsafe static sbyte agt(CGeometria* e, double* center, double radius, double unusedValue, double* arcStart, double* arcEnd, double* lineStart, double* lineEnd, double* first, double* second, sbyte arcEnds, sbyte lineEnds)
    {
        sbyte found = ags(e, lineStart, lineEnd, System.Math.Abs(radius), center, first, second, false, lineEnds);
        if (found == 0)
            return 0;

        // second is checked before first, so a dropped second leaves found at 1, and a first
        // dropped after that leaves no point at all.
        if (found == 2)
        {
            if (arcEnds == 2 || arcEnds == 0)
            {
                if (second[0] + 0.001 > arcStart[0] && second[0] - 0.001 < arcStart[0] && second[1] + 0.001 > arcStart[1] && second[1] - 0.001 < arcStart[1])
                    found = 1;
            }
            if (arcEnds == 3 || arcEnds == 0)
            {
                if (second[0] + 0.001 > arcEnd[0] && second[0] - 0.001 < arcEnd[0] && second[1] + 0.001 > arcEnd[1] && second[1] - 0.001 < arcEnd[1])
                    found = 1;
            }
        }
        if (arcEnds == 2 || arcEnds == 0)
        {
            if (first[0] + 0.001 > arcStart[0] && first[0] - 0.001 < arcStart[0] && first[1] + 0.001 > arcStart[1] && first[1] - 0.001 < arcStart[1])
            {
                if (found == 1)
                    return 0;
                first[0] = second[0];
                first[1] = second[1];
                first[2] = second[2];
                found = 1;
            }
        }
        if (arcEnds == 3 || arcEnds == 0)
        {
            if (first[0] + 0.001 > arcEnd[0] && first[0] - 0.001 < arcEnd[0] && first[1] + 0.001 > arcEnd[1] && first[1] - 0.001 < arcEnd[1])
            {
                if (found == 1)
                    return 0;
                first[0] = second[0];
                first[1] = second[1];
                first[2] = second[2];
                found = 1;
            }
        }

        // A point whose agm value has the same sign as radius is dropped; a point within 0.001 of
        // the chord line passes this test.
        double side = agm(e, arcStart, arcEnd, first[0], first[1]);
        if (System.Math.Abs(side) > 0.001)
        {
            if (radius < 0 && side < 0 || radius > 0 && side > 0)
            {
                if (found == 1)
                    return 0;
                first[0] = second[0];
                first[1] = second[1];
                first[2] = second[2];
                found = 1;
                // The promoted point is tested the same way; if it fails too, no point remains.
                side = agm(e, arcStart, arcEnd, first[0], first[1]);
                if (System.Math.Abs(side) > 0.001)
                {
                    if (radius < 0 && side < 0 || radius > 0 && side > 0)
                        return 0;
                }
                return found;
            }
        }
        if (found == 1)
            return found;
        // Both points survived the end checks and first passed, so only second is tested. Dropping
        // it lowers the count but leaves its values in the buffer.
        side = agm(e, arcStart, arcEnd, second[0], second[1]);
        if (System.Math.Abs(side) > 0.001)
        {
            if (radius < 0 && side < 0 || radius > 0 && side > 0)
                found = 1;
        }
        return found;
    }

    /// <summary>
    /// Frees each node of the list whose head *list holds, then sets the head to null; it returns
    /// true in all cases.
    /// </summary>
    [return: W.MarshalAs(W.UnmanagedType.U1)]
    internal unsafe static bool agu(CGeometria* e, PolyNode** list)
    {
        PolyNode* node = *list;
        while (node != null)
        {
            // The next node's address is read as a 32-bit value at byte offset 36 before the node
            // is freed, because the node must not be read afterwards.
            PolyNode* next = (PolyNode*)*(int*)((byte*)node + 36);
            free(node);
            node = next;
        }
        *list = null;
        return true;
    }

    /// <summary>
    /// Tests whether point lies inside the polygon of count vertices, each stride bytes apart and
    /// starting with x and y as doubles. For each edge whose x span holds the point's x, it takes
    /// the edge's y there and counts it above and/or below the point; an odd count on either side
    /// means inside. Example: for the square (0,0),(2,0),(2,2),(0,2) and point (1,1), the bottom
    /// edge counts below and the top edge above, and the vertical sides are skipped, so above is 1
    /// and the result is true.
    /// </summary>
    [return: W.MarshalAs(W.UnmanagedType.U1)]
    internal unsafe static bool agx(CGeometria* e, double* point, sbyte* vertices, int count, int stride)
    {
        short above = 0, below = 0, aboveOnVertex = 0, belowOnVertex = 0;
        // index runs from 1 to count, so the last edge closes the ring from the final vertex back
        // to vertex 0. A count of 0 checks no edge and returns false.
        for (int index = 1; index <= count; index++)
        {
            double* from = (double*)(vertices + stride * (index - 1));
            double* to;
            if (index == count)
                to = (double*)vertices;
            else
                to = (double*)(vertices + stride * index);
            double rise = to[1] - from[1];
            double run = from[0] - to[0];
            double edgeConst = -from[0] * (to[1] - from[1]) + from[1] * (to[0] - from[0]);
            double edgeY;
            // A vertical edge runs along the line through the point, so it is not counted as a
            // crossing.
            if (run != 0)
                edgeY = (-rise * point[0] - edgeConst) / run;
            else
                continue;
            // An edgeY equal to the point's y counts both above and below, so a point on an edge
            // adds to both counts.
            if (point[0] >= from[0] && point[0] <= to[0] && edgeY >= point[1] || point[0] >= to[0] && point[0] <= from[0] && edgeY >= point[1])
            {
                above++;
                // A crossing exactly at a vertex is seen by both edges that meet there, so such
                // hits are tallied on their own and half of them are removed later.
                if (point[0] == from[0] && edgeY == from[1] || point[0] == to[0] && edgeY == to[1])
                    aboveOnVertex++;
            }
            if (point[0] >= from[0] && point[0] <= to[0] && edgeY <= point[1] || point[0] >= to[0] && point[0] <= from[0] && edgeY <= point[1])
            {
                below++;
                if (point[0] == from[0] && edgeY == from[1] || point[0] == to[0] && edgeY == to[1])
                    belowOnVertex++;
            }
        }
        // With no edge above or none below, the vertical line through the point finds no polygon
        // boundary on that side, so the point is outside.
        if (above == 0 || below == 0)
            return false;
        // Integer division: two vertex hits remove one crossing, and a single hit removes none.
        above = (short)(above - aboveOnVertex / 2);
        below = (short)(below - belowOnVertex / 2);
        if (above / 2 * 2 != above)
            return true;
        if (below / 2 * 2 != below)
            return true;
        return false;
    }

    /// <summary>
    /// Calls agk to fill result from origin, the offset's magnitude and direction turned by a
    /// quarter turn, where 400 units make a full turn: +100 for a positive offset and −100 for a
    /// negative one, wrapped into 0 up to 400. Example: direction 350 and offset 5 give 450,
    /// wrapped to 50. A zero offset returns −5001 and leaves result untouched; otherwise the method
    /// returns 5100.
    /// </summary>
    internal unsafe static short agy(CGeometria* e, double offset, double* origin, double direction, double* result)
    {
        if (offset == 0)
            return -5001;
        double angle;
        if (offset < 0)
        {
            angle = direction - 100;
            if (angle < 0)
                angle = 400 + angle;
            offset = offset * -1;
        }
        else
        {
            angle = direction + 100;
            if (angle >= 400)
                angle = angle - 400;
        }
        agk(e, result, origin, offset, angle);
        return 5100;
    }
}
