/*
 * Implements planar geometry on raw unmanaged memory: a point-in-polygon crossing test, signed
 * polygon area, the circle through three points, sideways offsets and perpendicular directions,
 * arc centres and end points, tangents common to two circles, bounding boxes, degree-minute-second
 * parsing, angle wrapping, integer powers, clothoid series values, and upkeep of pointer-linked
 * node lists. Points arrive as double pointers holding x at byte offset 0, y at 8 and, where
 * copied, z at 16. Angles are in gon, 400 to a full turn, and radians are converted by 200/π, with
 * Math.Acos(0) * 2 supplying π. Higher routines build on lower ones: nuf picks a point order with
 * nud before calling nue, nvj combines the series from nvd and nve, nwd empties each inner list
 * through nwe, and nuo takes its search step sizes from nuz. Routines returning short give 5100 on
 * success, and those that validate input give -5001 when they reject it.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

internal partial class Module1
{

    /// <summary>
    /// Decides whether point lies inside the closed polygon of count vertices by counting the edges
    /// whose line crosses the vertical through the point above it and below it. The last vertex is
    /// joined back to the first. After the vertex correction, an odd count on either side means
    /// inside, and a zero count on either side means outside. Example, square
    /// (0,0),(10,0),(10,10),(0,10) with point (5,5): the bottom edge gives yCross 0, so below is 1,
    /// and the top edge gives yCross 10, so above is 1; both are odd, so the result is true.
    /// </summary>
    unsafe internal static bool nua(CGeometria* geometria, double* point, sbyte* vertices, int count, int stride)
    {
        d.eg* current = default;
        d.eg* next = default;
        double yCross = 0.0;
        short below = 0;
        short above = 0;
        int index = 0;
        bool inside = false;
        // These count how many of the above and below crossings land exactly on a vertex, because
        // a vertex shared by two edges is hit once by each of them.
        short aboveVertices = 0;
        short belowVertices = 0;
        aboveVertices = 0;
        below = 0;
        above = 0;
        for (index = 1; index <= count; index += 1)
        {

            // Vertices are addressed by byte stride, so records larger than two doubles can be
            // passed; x is read at offset 0 and y at offset 8 of each record.
            current = (d.eg*)(vertices + stride * (index - 1));
            if (index == count)
            {
                next = (d.eg*)vertices;
            }
            else
            {
                next = (d.eg*)(vertices + stride * index);
            }

            // The edge line is written as dy*X + dx*Y + offset = 0. Substituting current into it
            // gives zero, so offset anchors the line through that vertex.
            double dy = *(double*)((byte*)next + 8) - *(double*)((byte*)current + 8);
            double dx = *(double*)current - *(double*)next;
            double offset = -*(double*)current * dy + *(double*)((byte*)current + 8) * (*(double*)next - *(double*)current);
            // For a non-vertical edge, solving the line equation at X = point.x gives the edge's y
            // there. A vertical edge, with dx 0, gets yCross 0 instead.
            if (dx != 0d)
            {
                yCross = (-dy * *point - offset) / dx;
            }
            else
            {
                yCross = 0.0;
            }

            // An edge counts as above when point.x lies within its x-range, in either vertex
            // order, and the crossing is at or above point.y. The tests are inclusive, so a
            // crossing exactly at point.y counts both above and below.
            if (*point >= *(double*)current && *point <= *(double*)next && yCross >= *(double*)((byte*)point + 8) || *point >= *(double*)next && *point <= *(double*)current && yCross >= *(double*)((byte*)point + 8))
            {
                above = (short)(above + 1);
                // A crossing exactly at an endpoint is also tallied here, because the neighbouring
                // edge that shares that vertex produces the same crossing and is counted too.
                if (*point == *(double*)current && yCross == *(double*)((byte*)current + 8) || *point == *(double*)next && yCross == *(double*)((byte*)next + 8))
                {
                    aboveVertices = (short)(aboveVertices + 1);
                }
            }
            if (*point >= *(double*)current && *point <= *(double*)next && yCross <= *(double*)((byte*)point + 8) || *point >= *(double*)next && *point <= *(double*)current && yCross <= *(double*)((byte*)point + 8))
            {
                below = (short)(below + 1);
                if (*point == *(double*)current && yCross == *(double*)((byte*)current + 8) || *point == *(double*)next && yCross == *(double*)((byte*)next + 8))
                {
                    belowVertices = (short)(belowVertices + 1);
                }
            }
        }

        // With no crossing on one side, the point's vertical never meets the boundary there, so
        // the point is outside whatever the other count is.
        if (above == 0 || below == 0)
        {
            inside = false;
        }
        else
        {
            // Half the vertex hits are removed, truncating, so a vertex reached by both of its
            // edges counts once: above 3 with aboveVertices 2 becomes 2. The test (int)(n / 2d) *
            // 2 != n then checks parity, and either side being odd gives inside.
            above = (short)(above - (int)(aboveVertices / 2d));
            below = (short)(below - (int)(belowVertices / 2d));
            if ((int)(above / 2d) * 2 != above)
            {
                inside = true;
            }
            else if ((int)(below / 2d) * 2 != below)
            {
                inside = true;
            }
            else
            {
                inside = false;
            }
        }
        return inside;
    }
    /// <summary>
    /// Returns the signed area of count points laid out 24 bytes apart, using the shoelace form:
    /// the sum of x_i * (y_next - y_prev) / 2, with indices wrapping at both ends. Fewer than 3
    /// points give 0. Example, (0,0),(4,0),(0,3): only index 1 contributes, 4 * (3 - 0) / 2 = 6,
    /// and listing the same points in reverse order gives -6.
    /// </summary>
    unsafe internal static double nuc(CGeometria* geometria, d.eg* points, int count)
    {
        int index = 0;
        d.eg* vertices = default;
        double sum = 0d;
        double previousY = 0d;
        double nextY = 0d;
        double area = 0d;
        if (count < 3)
        {
            area = 0d;
        }
        else
        {
            // count becomes the last index, so the loop covers every point and the wrap tests
            // compare against that index.
            count = count - 1;
            vertices = points;
            for (index = 0; index <= count; index += 1)
            {
                double currentX = *(double*)((IntPtr)vertices + index * 24);
                // The last point's next neighbour is the first point, and the first point's
                // previous neighbour is the last, which closes the polygon.
                if (index == count)
                {
                    nextY = *(double*)((byte*)vertices + 8);
                }
                else
                {
                    nextY = *(double*)((IntPtr)vertices + (index + 1) * 24 + 8);
                }

                if (index == 0)
                {
                    previousY = *(double*)((IntPtr)vertices + count * 24 + 8);
                }
                else
                {
                    previousY = *(double*)((IntPtr)vertices + (index - 1) * 24 + 8);
                }

                sum = sum + currentX * (nextY - previousY) / 2d;
            }
            area = sum;
        }
        return area;
    }
    /// <summary>
    /// Reports whether the order pt1, pt2, pt3 is unusable for nue. It returns true when a segment
    /// is horizontal or vertical, since nue divides by dx1, dx2 and slope1. The one exception is
    /// pt1→pt2 vertical with pt2→pt3 horizontal, which nue solves directly as a right angle, so
    /// that case returns false. Differences in y use a 1e-7 tolerance and differences in x use
    /// 1e-9.
    /// </summary>
    unsafe internal static bool nud(CGeometria* geometria, double* pt1, double* pt2, double* pt3)
    {
        bool result = false;
        double dy2 = 0d, dx2 = 0d, dy1 = *(double*)((IntPtr)pt2 + 8) - *(double*)((byte*)pt1 + 8), dx1 = *pt2 - *pt1;
        dy2 = *(double*)((IntPtr)pt3 + 8) - *(double*)((IntPtr)pt2 + 8);
        dx2 = *pt3 - *pt2;
        if (Math.Abs(dx1) <= 1e-9d && Math.Abs(dy2) <= 1e-9d)
        {
            result = false;
        }
        else if (Math.Abs(dy1) <= 1e-7d)
        {
            result = true;
        }
        else if (Math.Abs(dy2) <= 1e-7d)
        {
            result = true;
        }
        else if (Math.Abs(dx1) <= 1e-9d)
        {
            result = true;
        }
        else if (Math.Abs(dx2) <= 1e-9d)
        {
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }
    /// <summary>
    /// Writes into centro the centre of the circle through pt1, pt2 and pt3, with z taken from pt1,
    /// and returns ntf's value for centro and pt1 as the radius. When the two segment slopes agree
    /// within 1e-9 the points are collinear, so it returns -1 and leaves centro unwritten. Callers
    /// pass an order that nud accepts, which keeps dx1, dx2 and slope1 away from zero.
    /// </summary>
    unsafe internal static double nue(CGeometria* geometria, double* centro, double* pt1, double* pt2, double* pt3)
    {
        double slope1 = 0d, slope2 = 0d, radius = 0d, distance = 0d, dy2 = 0d, dx1 = 0d, dx2 = 0d, dy1 = *(double*)((IntPtr)pt2 + 8) - *(double*)((IntPtr)pt1 + 8);
        dx1 = *pt2 - *pt1;
        dy2 = *(double*)((IntPtr)pt3 + 8) - *(double*)((IntPtr)pt2 + 8);
        dx2 = *pt3 - *pt2;
        // Right-angle case at pt2: pt1 and pt2 share x and pt2 and pt3 share y, so the centre is
        // the midpoint of the hypotenuse, taking x from pt2 and pt3 and y from pt1 and pt2.
        if (Math.Abs(dx1) <= 1e-9d && Math.Abs(dy2) <= 1e-9d)
        {
            *centro = 0.5d * (*pt2 + *pt3);
            *(double*)((IntPtr)centro + 8) = 0.5d * (*(double*)((IntPtr)pt1 + 8) + *(double*)((IntPtr)pt2 + 8));
            *(double*)((IntPtr)centro + 16) = *(double*)((IntPtr)pt1 + 16);
            distance = ntf(geometria, centro, pt1);
            radius = distance;
        }
        else
        {
            // The centre is where the perpendicular bisectors of pt1-pt2 and pt2-pt3 meet.
            // Example, (0,0),(1,1),(2,0): slope1 is 1 and slope2 is -1, so x = (0 - 1 - 3) / -4 =
            // 1 and y = -(1 - 0.5) / 1 + 0.5 = 0, giving centre (1,0) and radius 1.
            slope1 = dy1 / dx1;
            slope2 = dy2 / dx2;
            if (Math.Abs(slope1 - slope2) <= 1e-9d)
            {
                radius = -1d;
            }
            else
            {
                *centro = (slope1 * slope2 * (*(double*)((IntPtr)pt1 + 8) - *(double*)((IntPtr)pt3 + 8)) + slope2 * (*pt1 + *pt2) - slope1 * (*pt2 + *pt3)) / (2d * (slope2 - slope1));
                *(double*)((IntPtr)centro + 8) = -1d * (*centro - (*pt1 + *pt2) / 2d) / slope1 + (*(double*)((IntPtr)pt1 + 8) + *(double*)((IntPtr)pt2 + 8)) / 2d;
                *(double*)((IntPtr)centro + 16) = *(double*)((IntPtr)pt1 + 16);
                distance = ntf(geometria, centro, pt1);
                radius = distance;
            }
        }
        return radius;
    }
    /// <summary>
    /// Finds the circle through three points by trying the six orderings in turn and handing the
    /// first one nud accepts to nue. It returns 5100 with centre and radius, or -5001 with radius
    /// -1 when nud rejects all six. A collinear triple can pass nud and still return 5100 carrying
    /// nue's radius of -1, so callers check the radius as well.
    /// </summary>
    unsafe internal static short nuf(CGeometria* geometria, double* pt1, double* pt2, double* pt3, double* center, double* radius)
    {
        short result = 5100;
        *radius = -1d;
        if (!nud(geometria, pt1, pt2, pt3))
        {
            *radius = nue(geometria, center, pt1, pt2, pt3);
        }
        else if (!nud(geometria, pt1, pt3, pt2))
        {
            *radius = nue(geometria, center, pt1, pt3, pt2);
        }
        else if (!nud(geometria, pt2, pt1, pt3))
        {
            *radius = nue(geometria, center, pt2, pt1, pt3);
        }
        else if (!nud(geometria, pt2, pt3, pt1))
        {
            *radius = nue(geometria, center, pt2, pt3, pt1);
        }
        else if (!nud(geometria, pt3, pt2, pt1))
        {
            *radius = nue(geometria, center, pt3, pt2, pt1);
        }
        else if (!nud(geometria, pt3, pt1, pt2))
        {
            *radius = nue(geometria, center, pt3, pt1, pt2);
        }
        else
        {
            *radius = -1d;
            result = -5001;
        }

        return result;
    }
    /// <summary>
    /// Offsets origin sideways by distance into target. The direction is azimuth turned a right
    /// angle, +100 gon for a positive distance and -100 gon for a negative one, wrapped into [0,
    /// 400), and the distance handed to nte is made positive. Example, azimuth 350 with distance 2
    /// gives 450, which wraps to 50. A zero distance returns -5001 and leaves target untouched.
    /// </summary>
    unsafe internal static short nug(CGeometria* geometria, double distance, double* origin, double azimuth, double* target)
    {
        double perpendicular = 0d;
        short result = 0;
        if (distance == 0d)
        {
            result = -5001;
        }
        else
        {
            if (distance < 0d)
            {
                perpendicular = azimuth - 100d;
                if (perpendicular < 0d)
                {
                    perpendicular = 400d + perpendicular;
                }

                distance = distance * -1d;
            }
            else
            {
                perpendicular = azimuth + 100d;
                if (perpendicular >= 400d)
                {
                    perpendicular = perpendicular - 400d;
                }
            }
            nte(geometria, target, origin, distance, perpendicular);
            result = 5100;
        }
        return result;
    }
    /// <summary>
    /// Places the centre of a circle of the given radius passing through start and end. The centre
    /// lies off the chord's azimuth by angle, adding it for a positive radius and subtracting it
    /// for a negative one, and center is set |radius| from start along the result. A zero radius or
    /// a chord under 0.001 returns -5001 without writing center.
    /// </summary>
    unsafe internal static short nuh(CGeometria* geometria, double radius, double length, double* start, double* end, double* center)
    {
        double azimuth = 0d, absRadius = 0d, angle = 0d, absLength = 0d;
        short result = 0;
        if (radius == 0d)
        {
            result = -5001;
        }
        else
        {
            absRadius = radius;
            if (radius < 0d)
            {
                absRadius = absRadius * -1d;
            }

            absLength = length;
            if (length < 0d)
            {
                absLength = absLength * -1d;
            }

            // chord is ntf's value for start and end; below 0.001 the two points count as
            // coincident, and no centre is defined.
            double chord = ntf(geometria, start, end);
            if (chord < 0.001d)
            {
                result = -5001;
            }
            else
            {
                // This is the base angle of the isosceles triangle formed by start, end and the
                // centre, acos(chord / 2r), converted from radians to gon. Example, radius 10 and
                // chord 10: acos(0.5) is 66.667 gon. A chord longer than 2|r| makes Math.Acos
                // return NaN.
                angle = Math.Acos(chord / (2d * absRadius)) * 200d / (Math.Acos(0d) * 2d);
                // When length / |radius| exceeds π, the arc covers more than half a circle, so the
                // centre lies on the other side of the chord and the sign of angle flips.
                if (absLength / absRadius > Math.Acos(0d) * 2d)
                {
                    if (radius > 0d)
                    {
                        azimuth = ntd(geometria, start, end) - angle;
                    }
                    else
                    {
                        azimuth = ntd(geometria, start, end) + angle;
                    }
                }
                else if (radius > 0d)
                {
                    azimuth = ntd(geometria, start, end) + angle;
                }
                else
                {
                    azimuth = ntd(geometria, start, end) - angle;
                }

                if (azimuth < 0d)
                {
                    azimuth = 400d + azimuth;
                }

                if (azimuth >= 400d)
                {
                    azimuth = azimuth - 400d;
                }

                nte(geometria, center, start, absRadius, azimuth);
                result = 5100;
            }
        }
        return result;
    }
    /// <summary>
    /// Writes into azimuth ntd's value for from and to, turned +100 gon for a positive side and
    /// -100 gon for a negative one, then wrapped into [0, 400). A zero side returns -5001 and
    /// leaves azimuth unwritten.
    /// </summary>
    unsafe internal static short nui(CGeometria* geometria, double* from, double side, double* to, double* azimuth)
    {
        double offset = 0.0;
        short result = 0;
        if (side == 0d)
        {
            result = -5001;
        }
        else
        {
            if (side > 0d)
            {
                offset = 100d;
            }
            else
            {
                offset = -100d;
            }

            *azimuth = ntd(geometria, from, to) + offset;
            if (*azimuth < 0d)
            {
                *azimuth = *azimuth + 400d;
            }

            if (*azimuth >= 400d)
            {
                *azimuth = *azimuth - 400d;
            }

            result = 5100;
        }
        return result;
    }
    /// <summary>
    /// Makes the same right-angle turn as nui but takes the side as a bool, so no input is rejected
    /// and the result is always 5100.
    /// </summary>
    unsafe internal static short nuj(CGeometria* geometria, double* from, double* to, [MarshalAs(UnmanagedType.U1)] bool positive, double* azimuth)
    {
        double offset = 0.0;
        if (positive == true)
        {
            offset = 100d;
        }
        else
        {
            offset = -100d;
        }

        *azimuth = ntd(geometria, from, to) + offset;
        if (*azimuth >= 400d)
        {
            *azimuth = *azimuth - 400d;
        }

        if (*azimuth < 0d)
        {
            *azimuth = *azimuth + 400d;
        }

        return 5100;
    }
    /// <summary>
    /// Performs exactly the computation of nuj: ntd's value for from and to, plus 100 gon when
    /// positive and minus 100 otherwise, wrapped once each way, always returning 5100.
    /// </summary>
    unsafe internal static short nuk(CGeometria* geometria, double* from, double* to, [MarshalAs(UnmanagedType.U1)] bool positive, double* azimuth)
    {
        double offset = 0.0;
        if (positive == true)
        {
            offset = 100d;
        }
        else
        {
            offset = -100d;
        }

        *azimuth = ntd(geometria, from, to) + offset;
        if (*azimuth >= 400d)
        {
            *azimuth = *azimuth - 400d;
        }

        if (*azimuth < 0d)
        {
            *azimuth = *azimuth + 400d;
        }

        return 5100;
    }
    /// <summary>
    /// Finds the end of an arc of the given length around center, starting from start. The swept
    /// angle is |length| / |radius| radians, converted to gon, then added to ntd's centre-to-start
    /// value for a positive radius or subtracted for a negative one; end is set |radius| from
    /// center along that azimuth. Example, length 15.708 with radius 10 sweeps 1.5708 rad, which is
    /// 100 gon.
    /// </summary>
    unsafe internal static short nul(CGeometria* geometria, double* start, double length, double radius, double* center, double* end)
    {
        double azimuth = 0d, absRadius = 0d, absLength = 0d;
        absLength = length;
        absRadius = radius;
        if (absLength < 0d)
        {
            absLength = absLength * -1d;
        }

        if (absRadius < 0d)
        {
            absRadius = absRadius * -1d;
        }

        double angle = absLength / absRadius;
        // Each branch applies only the single wrap that its own sign can cause: adding can pass
        // 400, and subtracting can drop below 0.
        if (radius > 0d)
        {
            azimuth = ntd(geometria, center, start) + angle * 200d / (Math.Acos(0d) * 2d);
            if (azimuth >= 400d)
            {
                azimuth = azimuth - 400d;
            }
        }
        else
        {
            azimuth = ntd(geometria, center, start) - angle * 200d / (Math.Acos(0d) * 2d);
            if (azimuth < 0d)
            {
                azimuth = 400d + azimuth;
            }
        }

        nte(geometria, end, center, absRadius, azimuth);
        return 5100;
    }
    /// <summary>
    /// Tangent points between two circles. Signed radii that agree in sign give the outer tangents,
    /// and opposite signs give the inner ones. Returns false when no such tangents exist.
    /// </summary>
    unsafe internal static bool nuo(CGeometria* geometria, double* center1, double* center2, double radius1, double radius2, double* tangent1, double* tangent2, double* tangent3, double* tangent4)
    {
        double azimuth = 0d, direction = 0d, absRadius2 = 0d, absRadius1 = 0d;
        int precision = 0;
        double distanceToLine = 0d, increment = 0d;
        bool opposite = false, result = false;
        double azimuth4 = 0d, azimuth3 = 0d, azimuth2 = 0d, azimuth1 = 0d;
        double distance = ntf(geometria, center1, center2);
        // No tangents when one circle lies within the other (outer) or the circles meet (inner).
        if (distance <= (radius1 * radius2 < 0d ? Math.Abs(radius1) + Math.Abs(radius2) : Math.Abs(Math.Abs(radius1) - Math.Abs(radius2))))
        {
            result = false;
        }
        else
        {
            // direction is ntd's value from center1 to center2; the tangent searches below turn
            // away from it.
            direction = ntd(geometria, center1, center2);
            absRadius1 = Math.Abs(radius1);
            absRadius2 = Math.Abs(radius2);
            opposite = false;
            // A zero radius leaves opposite false, so it is handled as a request for outer
            // tangents.
            if (radius1 > 0d && radius2 < 0d || radius1 < 0d && radius2 > 0d)
            {
                opposite = true;
            }

            // For equal radii within 1 mm, the outer tangents touch at plus and minus 100 gon from
            // the centre line, the inner ones at plus and minus acos((r1 + r2) / distance).
            if (absRadius1 - 0.001d < absRadius2 && absRadius1 + 0.001d > absRadius2)
            {
                // angle is acos((r1 + r2) / distance) in gon and is used only by the inner case.
                // The inner points on circle2 are placed 200 gon round from those on circle1,
                // because the radii to an inner tangent point in opposite directions.
                double angle = Math.Acos((absRadius1 + absRadius2) / distance) * 200d / Math.PI;
                if (opposite == true)
                {
                    azimuth1 = direction - angle;
                }
                else
                {
                    azimuth1 = direction - 100d;
                }
                nte(geometria, tangent1, center1, absRadius1, azimuth1);
                if (opposite == true)
                {
                    azimuth2 = direction + angle;
                }
                else
                {
                    azimuth2 = direction + 100d;
                }
                nte(geometria, tangent2, center1, absRadius1, azimuth2);
                if (opposite == true)
                {
                    azimuth3 = direction - angle - 200d;
                }
                else
                {
                    azimuth3 = direction - 100d;
                }
                nte(geometria, tangent3, center2, absRadius2, azimuth3);
                if (opposite == true)
                {
                    azimuth4 = direction + angle - 200d;
                }
                else
                {
                    azimuth4 = direction + 100d;
                }
                nte(geometria, tangent4, center2, absRadius2, azimuth4);
                result = true;
            }
            else if (opposite == false)
            {
                // Unequal outer tangents come from a search rather than a formula. Starting from
                // the perpendicular on the larger circle, the azimuth of a point on that circle is
                // stepped until the line there comes within absRadius2 of center2.
                if (absRadius1 > absRadius2)
                {
                    azimuth = direction - 100d;
                    if (azimuth < 0d)
                    {
                        azimuth = azimuth + 400d;
                    }
                    // The search makes six passes with steps of 1, 0.1, down to 0.00001 gon, taken
                    // from nuz(10, precision). Each pass walks until the measured value is at or
                    // below the target radius, then steps back one increment, so the next and
                    // finer pass restarts just before the crossing; an exact match ends the search
                    // early. After the last pass the azimuth lies within one 0.00001 gon step of
                    // the crossing.
                    for (precision = 0; precision <= 5; precision += 1)
                    {
                        increment = 1d / nuz(10d, precision);
                        while (true)
                        {
                            nte(geometria, tangent1, center1, absRadius1, azimuth);
                            // nte places tangent2 10000 units from tangent1 at azimuth + 100, a
                            // right angle from the radius azimuth, so the pair defines the line
                            // whose nth value for center2 is tested.
                            nte(geometria, tangent2, tangent1, 10000d, azimuth + 100d);
                            distanceToLine = Math.Abs(nth(geometria, tangent1, tangent2, *center2, *(double*)((IntPtr)center2 + 8)));
                            if (distanceToLine <= absRadius2)
                            {
                                break;
                            }
                            azimuth = azimuth + increment;
                        }

                        if (distanceToLine == absRadius2)
                        {
                            break;
                        }
                        azimuth = azimuth - increment;
                    }
                    // Radii to outer tangent points are parallel, so both circles use the same
                    // azimuth for the first pair.
                    nte(geometria, tangent1, center1, absRadius1, azimuth);
                    nte(geometria, tangent3, center2, absRadius2, azimuth);
                    // The second tangent mirrors the first across the centre line: the found
                    // azimuth's offset from direction - 100 is subtracted from direction + 100.
                    // Example, direction 150 with the search ending at 60: the offset is 10,
                    // giving 240.
                    azimuth = direction + 100d - Math.Abs(azimuth - (direction - 100d));
                    if (azimuth >= 400d)
                    {
                        azimuth = azimuth - 400d;
                    }
                    if (azimuth < 0d)
                    {
                        azimuth = azimuth + 400d;
                    }
                    nte(geometria, tangent2, center1, absRadius1, azimuth);
                    nte(geometria, tangent4, center2, absRadius2, azimuth);
                }
                else
                {
                    // With circle2 the larger, the roles swap. direction is reversed to run from
                    // center2 to center1, and the search walks on circle2, downward from direction
                    // + 100, testing center1 against absRadius1.
                    direction = direction + 200d;
                    if (direction >= 400d)
                    {
                        direction = direction - 400d;
                    }
                    azimuth = direction + 100d;
                    if (azimuth >= 400d)
                    {
                        azimuth = azimuth - 400d;
                    }
                    for (precision = 0; precision <= 5; precision += 1)
                    {
                        increment = 1d / nuz(10d, precision);
                        while (true)
                        {
                            nte(geometria, tangent1, center2, absRadius2, azimuth);
                            nte(geometria, tangent2, tangent1, 10000d, azimuth + 100d);
                            distanceToLine = Math.Abs(nth(geometria, tangent1, tangent2, *center1, *(double*)((IntPtr)center1 + 8)));
                            if (distanceToLine <= absRadius1)
                            {
                                break;
                            }
                            azimuth = azimuth - increment;
                        }

                        if (distanceToLine == absRadius1)
                        {
                            break;
                        }
                        azimuth = azimuth + increment;
                    }
                    nte(geometria, tangent1, center1, absRadius1, azimuth);
                    nte(geometria, tangent3, center2, absRadius2, azimuth);
                    // This mirrors the first tangent across the reversed centre line by adding the
                    // offset from direction + 100 to direction - 100.
                    azimuth = direction - 100d + Math.Abs(azimuth - (direction + 100d));
                    if (azimuth >= 400d)
                    {
                        azimuth = azimuth - 400d;
                    }
                    if (azimuth < 0d)
                    {
                        azimuth = azimuth + 400d;
                    }
                    nte(geometria, tangent2, center1, absRadius1, azimuth);
                    nte(geometria, tangent4, center2, absRadius2, azimuth);
                }
                result = true;
            }
            else
            {
                // For inner tangents of unequal circles, the search starts at direction, facing
                // the other circle, and turns the azimuth downward until the line comes within
                // absRadius2 of center2.
                if (absRadius1 > absRadius2)
                {
                    azimuth = direction;
                    for (precision = 0; precision <= 5; precision += 1)
                    {
                        increment = 1d / nuz(10d, precision);
                        while (true)
                        {
                            nte(geometria, tangent1, center1, absRadius1, azimuth);
                            nte(geometria, tangent2, tangent1, 10000d, azimuth + 100d);
                            distanceToLine = Math.Abs(nth(geometria, tangent1, tangent2, *center2, *(double*)((IntPtr)center2 + 8)));
                            if (distanceToLine <= absRadius2)
                            {
                                break;
                            }
                            azimuth = azimuth - increment;
                        }

                        if (distanceToLine == absRadius2)
                        {
                            break;
                        }
                        azimuth = azimuth + increment;
                    }
                    nte(geometria, tangent1, center1, absRadius1, azimuth);
                    // The radius to the inner tangent point on the other circle points the
                    // opposite way, so circle2 takes azimuth - 200.
                    nte(geometria, tangent3, center2, absRadius2, azimuth - 200d);
                    // The second inner tangent mirrors the first across the centre line: its
                    // azimuth is direction plus the found offset below direction.
                    azimuth = direction + Math.Abs(direction - azimuth);
                    if (azimuth >= 400d)
                    {
                        azimuth = azimuth - 400d;
                    }
                    if (azimuth < 0d)
                    {
                        azimuth = azimuth + 400d;
                    }
                    nte(geometria, tangent2, center1, absRadius1, azimuth);
                    nte(geometria, tangent4, center2, absRadius2, azimuth - 200d);
                }
                else
                {
                    // With circle2 the larger, direction is reversed and the search runs on
                    // circle2 against absRadius1, so circle1's points take the azimuth - 200 side.
                    direction = direction + 200d;
                    if (direction >= 400d)
                    {
                        direction = direction - 400d;
                    }
                    azimuth = direction;
                    for (precision = 0; precision <= 5; precision += 1)
                    {
                        increment = 1d / nuz(10d, precision);
                        while (true)
                        {
                            nte(geometria, tangent1, center2, absRadius2, azimuth);
                            nte(geometria, tangent2, tangent1, 10000d, azimuth + 100d);
                            distanceToLine = Math.Abs(nth(geometria, tangent1, tangent2, *center1, *(double*)((IntPtr)center1 + 8)));
                            if (distanceToLine <= absRadius1)
                            {
                                break;
                            }
                            azimuth = azimuth - increment;
                        }

                        if (distanceToLine == absRadius1)
                        {
                            break;
                        }
                        azimuth = azimuth + increment;
                    }
                    nte(geometria, tangent1, center1, absRadius1, azimuth - 200d);
                    nte(geometria, tangent3, center2, absRadius2, azimuth);
                    azimuth = direction + Math.Abs(direction - azimuth);
                    if (azimuth >= 400d)
                    {
                        azimuth = azimuth - 400d;
                    }
                    if (azimuth < 0d)
                    {
                        azimuth = azimuth + 400d;
                    }
                    nte(geometria, tangent2, center1, absRadius1, azimuth - 200d);
                    nte(geometria, tangent4, center2, absRadius2, azimuth);
                }
                result = true;
            }
        }

        return result;
    }
    /// <summary>
    /// Frees every node of the list whose head is stored in first, following the next link at byte
    /// offset 28, then clears the head to 0. The next link is read before free, because the node's
    /// memory cannot be used afterwards. An empty list only clears the head, and the result is
    /// always true.
    /// </summary>
    unsafe internal static bool nuq(CGeometria* geometria, _PKSTR** first)
    {
        _PKSTR* current = (_PKSTR*)*(int*)first;
        bool result = false;
        while (current != null)
        {
            _PKSTR* next = (_PKSTR*)*(int*)((IntPtr)current + 28);
            free((void*)current);
            current = next;
        }
        *(int*)first = 0;
        result = true;
        return result;
    }
    /// <summary>
    /// Unlinks Ptr from the doubly linked list at primero, using the previous link at byte offset
    /// 24 and the next link at 28, frees it, and returns the node that followed it, or null when
    /// Ptr was last. An empty list or a null Ptr returns null and changes nothing. Ptr is not
    /// searched for and is taken to belong to this list.
    /// </summary>
    unsafe internal static _PKSTR* nur(CGeometria* geometria, _PKSTR** primero, _PKSTR* Ptr)
    {
        _PKSTR* next = default;
        _PKSTR* previous = default;
        _PKSTR* result = default;
        if (*(int*)primero == 0 || Ptr == null)
        {
            result = null;
        }
        else
        {
            previous = (_PKSTR*)*(int*)((IntPtr)Ptr + 24);
            next = (_PKSTR*)*(int*)((IntPtr)Ptr + 28);
            // Without a previous node Ptr is the head, so the head moves to next and next's back
            // link is cleared.
            if (previous == null)
            {
                *(int*)primero = (int)next;
                if (next != null)
                {
                    *(int*)((IntPtr)next + 24) = 0;
                }
            }
            else
            {
                *(int*)((IntPtr)previous + 28) = (int)next;
                if (next != null)
                {
                    *(int*)((IntPtr)next + 24) = (int)previous;
                }
            }
            free((void*)Ptr);
            result = next;
        }
        return result;
    }
    /// <summary>
    /// Counts the nodes from node onward by following the next link at offset 28; a null node gives
    /// 0.
    /// </summary>
    unsafe internal static int nuu(CGeometria* geometria, _PKSTR* node)
    {
        int count = 0;
        while (node != null)
        {
            node = (_PKSTR*)*(int*)((IntPtr)node + 28);
            count = count + 1;
        }
        return count;
    }
    /// <summary>
    /// Writes into min and max the smallest and largest x and y among the first cuantos points, for
    /// cuantos 2, 3 or 4, reading x at offset 0 and y at 8. Any other count writes nothing, yet the
    /// result is true in every case. When points tie, the value written is the same whichever point
    /// is chosen.
    /// </summary>
    unsafe internal static bool nuv(CGeometria* geometria, double* p1, double* p2, double* p3, double* p4, double* min, double* max, int cuantos)
    {
        int number = cuantos;
        double maxY = 0d, minY = 0d, maxX = 0d, minX = 0d;
        switch (number)
        {
            case 2:
                if (*p1 <= *p2)
                {
                    minX = *p1;
                }
                else
                {
                    minX = *p2;
                }
                *min = minX;
                if (*p1 > *p2)
                {
                    maxX = *p1;
                }
                else
                {
                    maxX = *p2;
                }
                *max = maxX;
                if (*(double*)((IntPtr)p1 + 8) <= *(double*)((IntPtr)p2 + 8))
                {
                    minY = *(double*)((IntPtr)p1 + 8);
                }
                else
                {
                    minY = *(double*)((IntPtr)p2 + 8);
                }
                *(double*)((IntPtr)min + 8) = minY;
                if (*(double*)((IntPtr)p1 + 8) > *(double*)((IntPtr)p2 + 8))
                {
                    maxY = *(double*)((IntPtr)p1 + 8);
                }
                else
                {
                    maxY = *(double*)((IntPtr)p2 + 8);
                }
                *(double*)((IntPtr)max + 8) = maxY;
                break;
            case 3:
                if (*p1 <= *p2 && *p1 <= *p3)
                {
                    *min = *p1;
                }
                else if (*p2 <= *p1 && *p2 <= *p3)
                {
                    *min = *p2;
                }
                else
                {
                    *min = *p3;
                }

                if (*(double*)((IntPtr)p1 + 8) <= *(double*)((IntPtr)p2 + 8) && *(double*)((IntPtr)p1 + 8) <= *(double*)((IntPtr)p3 + 8))
                {
                    *(double*)((IntPtr)min + 8) = *(double*)((IntPtr)p1 + 8);
                }
                else if (*(double*)((IntPtr)p2 + 8) <= *(double*)((IntPtr)p1 + 8) && *(double*)((IntPtr)p2 + 8) <= *(double*)((IntPtr)p3 + 8))
                {
                    *(double*)((IntPtr)min + 8) = *(double*)((IntPtr)p2 + 8);
                }
                else
                {
                    *(double*)((IntPtr)min + 8) = *(double*)((IntPtr)p3 + 8);
                }

                if (*p1 >= *p2 && *p1 >= *p3)
                {
                    *max = *p1;
                }
                else if (*p2 >= *p1 && *p2 >= *p3)
                {
                    *max = *p2;
                }
                else
                {
                    *max = *p3;
                }

                if (*(double*)((IntPtr)p1 + 8) >= *(double*)((IntPtr)p2 + 8) && *(double*)((IntPtr)p1 + 8) >= *(double*)((IntPtr)p3 + 8))
                {
                    *(double*)((IntPtr)max + 8) = *(double*)((IntPtr)p1 + 8);
                }
                else if (*(double*)((IntPtr)p2 + 8) >= *(double*)((IntPtr)p1 + 8) && *(double*)((IntPtr)p2 + 8) >= *(double*)((IntPtr)p3 + 8))
                {
                    *(double*)((IntPtr)max + 8) = *(double*)((IntPtr)p2 + 8);
                }
                else
                {
                    *(double*)((IntPtr)max + 8) = *(double*)((IntPtr)p3 + 8);
                }

                break;
            case 4:
                if (*p1 <= *p2 && *p1 <= *p3 && *p1 < *p4)
                {
                    *min = *p1;
                }
                else if (*p2 <= *p1 && *p2 <= *p3 && *p2 <= *p4)
                {
                    *min = *p2;
                }
                else if (*p3 <= *p1 && *p3 <= *p2 && *p3 <= *p4)
                {
                    *min = *p3;
                }
                else
                {
                    *min = *p4;
                }

                if (*p1 >= *p2 && *p1 >= *p3 && *p1 >= *p4)
                {
                    *max = *p1;
                }
                else if (*p2 >= *p1 && *p2 >= *p3 && *p2 >= *p4)
                {
                    *max = *p2;
                }
                else if (*p3 >= *p1 && *p3 >= *p2 && *p3 >= *p4)
                {
                    *max = *p3;
                }
                else
                {
                    *max = *p4;
                }

                if (*(double*)((IntPtr)p1 + 8) <= *(double*)((IntPtr)p2 + 8) && *(double*)((IntPtr)p1 + 8) <= *(double*)((IntPtr)p3 + 8) && *(double*)((IntPtr)p1 + 8) < *(double*)((IntPtr)p4 + 8))
                {
                    *(double*)((IntPtr)min + 8) = *(double*)((IntPtr)p1 + 8);
                }
                else if (*(double*)((IntPtr)p2 + 8) <= *(double*)((IntPtr)p1 + 8) && *(double*)((IntPtr)p2 + 8) <= *(double*)((IntPtr)p3 + 8) && *(double*)((IntPtr)p2 + 8) <= *(double*)((IntPtr)p4 + 8))
                {
                    *(double*)((IntPtr)min + 8) = *(double*)((IntPtr)p2 + 8);
                }
                else if (*(double*)((IntPtr)p3 + 8) <= *(double*)((IntPtr)p1 + 8) && *(double*)((IntPtr)p3 + 8) <= *(double*)((IntPtr)p2 + 8) && *(double*)((IntPtr)p3 + 8) <= *(double*)((IntPtr)p4 + 8))
                {
                    *(double*)((IntPtr)min + 8) = *(double*)((IntPtr)p3 + 8);
                }
                else
                {
                    *(double*)((IntPtr)min + 8) = *(double*)((IntPtr)p4 + 8);
                }

                if (*(double*)((IntPtr)p1 + 8) >= *(double*)((IntPtr)p2 + 8) && *(double*)((IntPtr)p1 + 8) >= *(double*)((IntPtr)p3 + 8) && *(double*)((IntPtr)p1 + 8) >= *(double*)((IntPtr)p4 + 8))
                {
                    *(double*)((IntPtr)max + 8) = *(double*)((IntPtr)p1 + 8);
                }
                else if (*(double*)((IntPtr)p2 + 8) >= *(double*)((IntPtr)p1 + 8) && *(double*)((IntPtr)p2 + 8) >= *(double*)((IntPtr)p3 + 8) && *(double*)((IntPtr)p2 + 8) >= *(double*)((IntPtr)p4 + 8))
                {
                    *(double*)((IntPtr)max + 8) = *(double*)((IntPtr)p2 + 8);
                }
                else if (*(double*)((IntPtr)p3 + 8) >= *(double*)((IntPtr)p1 + 8) && *(double*)((IntPtr)p3 + 8) >= *(double*)((IntPtr)p2 + 8) && *(double*)((IntPtr)p3 + 8) >= *(double*)((IntPtr)p4 + 8))
                {
                    *(double*)((IntPtr)max + 8) = *(double*)((IntPtr)p3 + 8);
                }
                else
                {
                    *(double*)((IntPtr)max + 8) = *(double*)((IntPtr)p4 + 8);
                }

                break;
        }
        return true;
    }
    /// <summary>
    /// Parses a wide string of degrees, minutes and seconds separated by spaces into decimal
    /// degrees. Each field is read with _wtof after skipping spaces, and a missing field counts as
    /// 0. A '-' at the start of the degrees field makes minutes and seconds subtract as well.
    /// Example, "-10 30 36" gives -10 - 0.5 - 0.01 = -10.51.
    /// </summary>
    unsafe internal static double nuw(CGeometria* geometria, char* st)
    {
        char* cursor = default;
        double secondsSign = 0d, minutesSign = 0d;
        bool negative = false;
        double seconds = 0d;
        double minutes = 0d;
        seconds = 0d;
        cursor = st;
        if (*(ushort*)cursor == 32)
        {
            // Leading spaces are skipped so that both _wtof and the sign test see the first
            // character of the degrees field.
            while (*(ushort*)cursor != 0 && *(ushort*)cursor == 32)
            {
                cursor = (char*)((IntPtr)cursor + 2);
            }
        }
        double degrees = _wtof(cursor);
        int sign = 0;
        // The sign comes from the leading character rather than from the parsed value, so "-0 30"
        // still yields -0.5 even though the degrees field parses to 0.
        if (*(ushort*)cursor == '-')
        {
            sign = 1;
        }
        else
        {
            sign = 0;
        }

        negative = (sign != 0);
        // wcschr finds the first space after the degrees field; a string without one leaves
        // minutes and seconds at 0.
        cursor = wcschr(cursor, ' ');
        if (cursor != null)
        {
            while (*(ushort*)cursor != 0 && *(ushort*)cursor == 32)
            {
                cursor = (char*)((IntPtr)cursor + 2);
            }

            minutes = _wtof(cursor);
            cursor = wcschr(cursor, ' ');
            if (cursor != null)
            {
                while (*(ushort*)cursor != 0 && *(ushort*)cursor == 32)
                {
                    cursor = (char*)((IntPtr)cursor + 2);
                }

                seconds = _wtof(cursor);
            }
        }
        if (negative == true)
        {
            minutesSign = -1d;
        }
        else
        {
            minutesSign = 1d;
        }

        if (negative == true)
        {
            secondsSign = -1d;
        }
        else
        {
            secondsSign = 1d;
        }

        degrees = degrees + minutes / 60d * minutesSign + seconds / 3600d * secondsSign;
        return degrees;
    }
    /// <summary>
    /// Wraps angulo into [desde, hasta) by adding or subtracting the span hasta - desde as many
    /// times as needed. Example, desde 0 and hasta 400: -30 becomes 370, and 850 becomes 50. hasta
    /// must be greater than desde for the loops to end.
    /// </summary>
    unsafe internal static double nuy(CGeometria* geometria, double desde, double hasta, double angulo)
    {
        double result = 0.0;
        double range = hasta - desde;
        if (angulo >= desde && angulo < hasta)
        {
            result = angulo;
        }
        else
        {
            while (angulo >= hasta)
            {
                angulo = angulo - range;
            }

            while (angulo < desde)
            {
                angulo = angulo + range;
            }

            result = angulo;
        }
        return result;
    }
    /// <summary>
    /// Raises value to an integer exponent by binary exponentiation: each set bit of |exponent|
    /// multiplies in the current square of value, and a negative exponent returns the reciprocal.
    /// Example, nuz(10, 3): the bits 11 give product 10, then 10 * 100 = 1000, while nuz(10, -2)
    /// gives 0.01 and exponent 0 gives 1.
    /// </summary>
    internal static double nuz(double value, int exponent)
    {
        uint remaining = 0;
        if (exponent >= 0)
        {
            remaining = (uint)exponent;
        }
        else
        {
            remaining = (uint)(-exponent);
        }

        double product = 1d;
        while (!(remaining == 0u))
        {
            if ((remaining & 1) != 0u)
            {
                product = product * value;
            }

            remaining = remaining >> 1;
            value = value * value;
        }

        double power, result;
        if (exponent < 0)
        {
            power = 1d / product;
        }
        else
        {
            power = product;
        }

        result = power;
        return result;
    }
    /// <summary>
    /// Returns the clothoid x coordinate at arc length length from the series L - L^5/(10f^2) +
    /// L^9/(216f^4) - ..., where f = 2 * radius * totalLength is twice the squared clothoid
    /// parameter. Only six terms are summed, so accuracy falls as length grows relative to f. A
    /// zero length gives 0, and a zero f is replaced by 0.001 so that no term divides by zero.
    /// </summary>
    unsafe internal static double nvd(CClotoide* clotoide, double length, double radius, double totalLength)
    {
        double factor = 0d, safeFactor = 0d, result = 0d;
        if (length == 0d)
        {
            result = 0d;
        }
        else
        {
            if (2d * radius * totalLength == 0d)
            {
                safeFactor = 0.001d;
            }
            else
            {
                safeFactor = 2d * radius * totalLength;
            }
            factor = safeFactor;
            double value = length - Math.Pow(length, 5d) / (10d * Math.Pow(factor, 2d)) + Math.Pow(length, 9d) / (216d * Math.Pow(factor, 4d)) - Math.Pow(length, 13d) / (9360d * Math.Pow(factor, 6d)) + Math.Pow(length, 17d) / (685440d * Math.Pow(factor, 8d)) - Math.Pow(length, 21d) / (7.62048E+7d * Math.Pow(factor, 10d));
            result = value;
        }
        return result;
    }
    /// <summary>
    /// Returns the matching clothoid y coordinate from the series L^3/(3f) - L^7/(42f^3) +
    /// L^11/(1320f^5) - ..., summing six terms with the same zero guards as nvd.
    /// </summary>
    unsafe internal static double nve(CClotoide* clotoide, double length, double radius, double totalLength)
    {
        double factor = 0d, safeFactor = 0d, result = 0d;
        if (length == 0d)
        {
            result = 0d;
        }
        else
        {
            if (2d * radius * totalLength == 0d)
            {
                safeFactor = 0.001d;
            }
            else
            {
                safeFactor = 2d * radius * totalLength;
            }
            factor = safeFactor;
            double value = Math.Pow(length, 3d) / (3d * factor) - Math.Pow(length, 7d) / (42d * Math.Pow(factor, 3d)) + Math.Pow(length, 11d) / (1320d * Math.Pow(factor, 5d)) - Math.Pow(length, 15d) / (75600d * Math.Pow(factor, 7d)) + Math.Pow(length, 19d) / (6.89472E+6d * Math.Pow(factor, 9d)) - Math.Pow(length, 23d) / (9.180864E+8d * Math.Pow(factor, 11d));
            result = value;
        }
        return result;
    }
    /// <summary>
    /// Computes the main values of a clothoid that reaches radius after length, with the signs of
    /// both dropped. The end point x, y comes from nvd and nve, and the tangent angle is tau = L^2
    /// / (2A^2) with A^2 = radius * length, which equals L / (2R). From these it derives the centre
    /// abscissa x - R sin tau, the shift y + R(cos tau - 1), and the short and long tangents y /
    /// sin tau and x - y / tan tau. Example, radius 100 and length 50: tau = 0.25 rad, returned as
    /// 15.915 gon.
    /// </summary>
    unsafe internal static bool nvj(CClotoide* clotoide, double length, double radius, double* x, double* y, double* tau, double* xCenter, double* shift, double* shortTangent, double* longTangent)
    {
        double parameter = 0d, root = 0d;
        radius = Math.Abs(radius);
        length = Math.Abs(length);
        if (radius * length == 0d)
        {
            root = 0.0001d;
        }
        else
        {
            root = Math.Sqrt(radius * length);
        }
        parameter = root;
        *x = nvd(clotoide, length, radius, length);
        *y = nve(clotoide, length, radius, length);
        *tau = 0.5d * length / parameter * length / parameter;
        // A zero tau is raised to 1e-6 so that the divisions by sin and tan below stay finite.
        if (*tau == 0d)
        {
            *tau = 0.000001d;
        }
        *xCenter = *x - radius * Math.Sin(*tau);
        *shift = *y + radius * (Math.Cos(*tau) - 1d);
        *shortTangent = *y / Math.Sin(*tau);
        *longTangent = *x - *y / Math.Tan(*tau);
        *tau = *tau * (200d / (Math.Acos(0d) * 2d));
        return true;
    }
    /// <summary>
    /// Frees a list of outer nodes linked at offset 4, where each node's first field holds the head
    /// of an inner list that nwe frees and clears beforehand. Each next link is read before its
    /// node is freed; the head is then set to 0 and 5100 returned.
    /// </summary>
    unsafe internal static short nwd(CPerfill* perfill, _PTRPERFILL** first)
    {
        _PTRPERFILL* current = (_PTRPERFILL*)*(int*)first;
        short result = 0;
        while (current != null)
        {
            _PTRPERFILL* next = (_PTRPERFILL*)*(int*)((IntPtr)current + 4);
            nwe(perfill, (_PERFILL**)current);
            free((void*)current);
            current = next;
        }
        *(int*)first = 0;
        result = 5100;
        return result;
    }
    /// <summary>
    /// Frees a list linked through offset 36, then clears the head to 0 and returns 5100; an empty
    /// list only clears the head.
    /// </summary>
    unsafe internal static short nwe(CPerfill* perfill, _PERFILL** first)
    {
        _PERFILL* current = (_PERFILL*)*(int*)first;
        short result = 0;
        while (current != null)
        {
            _PERFILL* next = (_PERFILL*)*(int*)((IntPtr)current + 36);
            free((void*)current);
            current = next;
        }
        *(int*)first = 0;
        result = 5100;
        return result;
    }
    /// <summary>
    /// Counts the nodes from node by following the link at offset 36; a null node gives 0.
    /// </summary>
    unsafe internal static int nwf(CPerfill* perfill, _PERFILL* node)
    {
        int count = 0;
        while (node != null)
        {
            node = (_PERFILL*)*(int*)((IntPtr)node + 36);
            count = count + 1;
        }
        return count;
    }
    unsafe internal static _PERFILL* nwm(CPerfill* perfill, _PERFILL** first, _PERFILL* position, [MarshalAs(UnmanagedType.U1)] bool insertar, double* point, double pk)
    {
        _PERFILL* node = (_PERFILL*)@new(40);
        _PERFILL* result = default;
        _PERFILL* previous = default;
        if (node == null)
        {
            result = null;
        }
        else
        {
            *(double*)node = *point;
            *(double*)((IntPtr)node + 8) = *(double*)((IntPtr)point + 8);
            *(double*)((IntPtr)node + 16) = *(double*)((IntPtr)point + 16);
            *(double*)((IntPtr)node + 24) = pk;
            *(int*)((IntPtr)node + 36) = 0;
            *(int*)((IntPtr)node + 32) = 0;
            // An empty list takes the node as its head, and position and insertar are then
            // ignored.
            if (*(int*)first == 0)
            {
                *(int*)first = (int)node;
                result = node;
            }
            else
            {
                // A null position stands for the tail, which is found by walking the next links.
                if (position == null)
                {
                    position = (_PERFILL*)*(int*)first;
                    while (*(int*)((IntPtr)position + 36) != 0)
                        position = (_PERFILL*)*(int*)((IntPtr)position + 36);
                }
                // With insertar false, the node goes after position only when position is the
                // tail; in every other case, including insertar true, it goes before position.
                // Example, list A, B with position A and insertar false: the node becomes the new
                // head, in front of A.
                if (*(int*)((IntPtr)position + 36) == 0 && !insertar)
                {
                    *(int*)((IntPtr)position + 36) = (int)node;
                    *(int*)((IntPtr)node + 32) = (int)position;
                    result = node;
                }
                else if (*(int*)((IntPtr)position + 32) == 0)
                {
                    *(int*)first = (int)node;
                    *(int*)((IntPtr)node + 36) = (int)position;
                    *(int*)((IntPtr)position + 32) = (int)node;
                    result = node;
                }
                else
                {
                    // Inserting in the middle rewires four links: previous to node, node back to
                    // previous, node to position, and position back to node.
                    previous = (_PERFILL*)*(int*)((IntPtr)position + 32);
                    *(int*)((IntPtr)previous + 36) = (int)node;
                    *(int*)((IntPtr)node + 32) = (int)previous;
                    *(int*)((IntPtr)node + 36) = (int)position;
                    *(int*)((IntPtr)position + 32) = (int)node;
                    result = node;
                }
            }
        }
        return result;
    }
}
