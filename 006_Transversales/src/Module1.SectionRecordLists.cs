/*
 * Provides planar geometry helpers and routines over unmanaged linked records. The geometry
 * helpers use gon angles (400 per full turn, 100 per right angle) and cover a point-in-polygon
 * test, a signed polygon area, offset and arc construction, and a bounding box. There is also an
 * integer power, growable buffer sizing, and a right-substring pointer. Record nodes are read by
 * fixed byte offsets, and each type keeps its next link as a 32-bit value at its own offset. The
 * free routines read the next link before releasing each node and then zero the caller's head.
 * Nested lists are released child-first in one pass before the parent nodes are deleted in a
 * second pass.
 */
using System;

internal partial class Module1 {
    #region Externals
    #endregion

    /// <summary>
    /// Tests a point (X at byte 0, Y at byte 8) against a polygon of count vertices spaced stride
    /// bytes apart, with a closing edge from the last vertex back to vertex 0. For each edge it
    /// finds the Y of the edge's line at the point's X. It counts crossings at or above the point
    /// (up) and at or below it (down), and also counts crossings that land exactly on an edge
    /// endpoint. The point is inside when either count, after vertex correction, is odd.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PointInsidePolygon(CGeometria* geometry, double* point, sbyte* vertices, int count, int stride)
    {
        a.ec* from;
        a.ec* to;
        double crossingY;
        short downCrossings;
        short upCrossings;
        int index;
        bool inside;
        short upVertexHits;
        short downVertexHits=0;
        upVertexHits = downVertexHits;
        downCrossings = upVertexHits;
        upCrossings = downCrossings;
        // index runs from 1 to count; the edge goes from vertex index-1 to vertex index, and index
        // == count wraps to vertex 0 so the polygon is closed.
        for (index=1; index<=count; index=index+1)
        {
            from = (a.ec*)((nint)vertices+stride*(index-1));
            if (index == count)
            {
                to = (a.ec*)vertices;
            }
            else
            {
                to = (a.ec*)((nint)vertices+stride*index);
            }
            double lineY, deltaX, constant;
            double deltaY = *(double*)((nint)to+8)-*(double*)((nint)from+8);
            deltaX = *(double*)from-*(double*)to;
            constant = -*(double*)from*(*(double*)((nint)to+8)-*(double*)((nint)from+8))+*(double*)((nint)from+8)*(*(double*)to-*(double*)from);
            // A vertical edge has no single Y at the point's X, so lineY is set to 0 and such an
            // edge is compared at Y = 0 whenever the point's X equals the edge's X.
            if (deltaX != 0d)
            {
                lineY = (-deltaY**point-constant)/deltaX;
            }
            else
            {
                lineY = 0d;
            }
            crossingY = lineY;
            // The X test is inclusive and accepts either edge direction; because both this test
            // and the one at 55 use >= and <=, a crossing exactly at the point's Y is counted as
            // both up and down.
            if (*point >= *(double*)from && *point <= *(double*)to && crossingY >= *(double*)((nint)point+8) || *point >= *(double*)to && *point <= *(double*)from && crossingY >= *(double*)((nint)point+8))
            {
                upCrossings = (short)(upCrossings+1);
                // A crossing that lands exactly on an endpoint is seen by both edges sharing that
                // vertex, so it is tallied separately and halved later.
                if (*point == *(double*)from && crossingY == *(double*)((nint)from+8) || *point == *(double*)to && crossingY == *(double*)((nint)to+8))
                {
                    upVertexHits = (short)(upVertexHits+1);
                }
            }
            if (*point >= *(double*)from && *point <= *(double*)to && crossingY <= *(double*)((nint)point+8) || *point >= *(double*)to && *point <= *(double*)from && crossingY <= *(double*)((nint)point+8))
            {
                downCrossings = (short)(downCrossings+1);
                if (*point == *(double*)from && crossingY == *(double*)((nint)from+8) || *point == *(double*)to && crossingY == *(double*)((nint)to+8))
                {
                    downVertexHits = (short)(downVertexHits+1);
                }
            }
        }
        // With no crossing on one side, no boundary lies on that side of the point, so the result
        // is false without the parity step.
        if (upCrossings == 0 || downCrossings == 0)
        {
            inside = false;
        }
        else
        {
            // Integer division halves the vertex hits: 3 up crossings with 2 vertex hits become 3
            // - 1 = 2, which is even.
            upCrossings = (short)(upCrossings-upVertexHits/2);
            downCrossings = (short)(downCrossings-downVertexHits/2);
            // n/2*2 != n is true only for odd n; an odd count on either side makes the point
            // inside.
            if (upCrossings/2*2 != upCrossings)
            {
                inside = true;
            }
            else if (downCrossings/2*2 != downCrossings)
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
    /// Returns the signed shoelace area of count points laid out 24 bytes apart (X at 0, Y at 8),
    /// summing x_i*(y_next - y_prev)/2 with wrap-around neighbours. The sign follows vertex order.
    /// The unit square (0,0),(1,0),(1,1),(0,1) gives 0 + 0.5 + 0.5 + 0 = 1. Fewer than 3 points
    /// return 0.
    /// </summary>
    internal static unsafe double PolygonArea(CGeometria* geometry, a.ec* points, int count)
    {
        int index;
        a.ec* vertices;
        double sum=0d;
        double previous;
        double next;
        double area;
        if (count<3)
        {
            area = 0d;
        }
        else
        {
            // count becomes the last index, so the loop covers every point and the first and last
            // points can pick each other as wrap-around neighbours.
            count = count-1;
            vertices = points;
            for (index=0; index<=count; index=index+1)
            {
                double previousY, nextY;
                double pointX = *(double*)((nint)vertices+24*index);
                if (index == count)
                {
                    next = *(double*)((nint)vertices+8);
                }
                else
                {
                    next = *(double*)((nint)vertices+24*(index+1)+8);
                }
                nextY = next;
                if (index == 0)
                {
                    previous = *(double*)((nint)vertices+24*count+8);
                }
                else
                {
                    previous = *(double*)((nint)vertices+24*(index-1)+8);
                }
                previousY = previous;
                sum = sum+pointX*(nextY-previousY)/2d;
            }
            area = sum;
        }
        return area;
    }

    /// <summary>
    /// Turns the azimuth a right angle (100 gons) left for a negative offset or right for a
    /// positive one, wrapped into [0, 400). It then passes result, basePoint, the absolute offset
    /// and that direction to gke. A zero offset returns -5001 without calling gke; otherwise the
    /// return value is 5100.
    /// </summary>
    internal static unsafe short PerpendicularOffsetPoint(CGeometria* geometry, double offset, double* basePoint, double azimuth, double* result)
    {
        double direction;
        short status;
        if (offset == 0d)
        {
            status = (short)-5001;
        }
        else
        {
            if (offset < 0d)
            {
                direction = azimuth-100d;
                if (direction < 0d)
                {
                    direction = 400d+direction;
                }
                // Only the magnitude is passed on; the sign has already been spent on choosing the
                // side.
                offset = offset*-1d;
            }
            else
            {
                direction = azimuth+100d;
                if (direction >= 400d)
                {
                    direction = direction-400d;
                }
            }
            gke(geometry, result, basePoint, offset, direction);
            status = (short)5100;
        }
        return status;
    }

    /// <summary>
    /// Derives the azimuth from startPoint toward the arc centre and passes result, startPoint,
    /// |radius| and that azimuth to gke for center. The half angle acos(chord/2r) is converted from
    /// radians to gons by 200/pi, where Acos(0)*2 is pi. For example, chord = r gives pi/3, about
    /// 66.67 gons. A zero radius or a chord under 0.001 returns -5001.
    /// </summary>
    internal static unsafe short ArcCenter(CGeometria* geometry, double radius, double arcLength, double* startPoint, double* endPoint, double* center)
    {
        double azimuth;
        double absRadius;
        double halfAngle;
        double absLength;
        short status;
        if (radius == 0d)
        {
            status = (short)-5001;
        }
        else
        {
            absRadius = radius;
            if (radius < 0d)
            {
                absRadius = absRadius*-1d;
            }
            absLength = arcLength;
            if (arcLength < 0d)
            {
                absLength = absLength*-1d;
            }
            double nearAzimuth;
            double farAzimuth;
            double chord = gkf(geometry, startPoint, endPoint);
            if (chord < 0.001)
            {
                status = (short)-5001;
            }
            else
            {
                halfAngle = System.Math.Acos(chord/(2d*absRadius))*200d/(System.Math.Acos(0d)*2d);
                // When |arcLength|/|radius| exceeds pi the arc is longer than half a circle, so
                // the centre lies on the other side of the chord and the sign applied to halfAngle
                // flips.
                if (absLength/absRadius > System.Math.Acos(0d)*2d)
                {
                    // The sign of radius selects on which side of the chord the centre is placed.
                    if (radius > 0d)
                    {
                        farAzimuth = gkd(geometry, startPoint, endPoint)-halfAngle;
                    }
                    else
                    {
                        farAzimuth = gkd(geometry, startPoint, endPoint)+halfAngle;
                    }
                    azimuth = farAzimuth;
                }
                else
                {
                    if (radius > 0d)
                    {
                        nearAzimuth = gkd(geometry, startPoint, endPoint)+halfAngle;
                    }
                    else
                    {
                        nearAzimuth = gkd(geometry, startPoint, endPoint)-halfAngle;
                    }
                    azimuth = nearAzimuth;
                }
                // A single correction each way is enough because gkd is offset by at most one half
                // angle of no more than 100 gons.
                if (azimuth < 0d)
                {
                    azimuth = 400d+azimuth;
                }
                if (azimuth >= 400d)
                {
                    azimuth = azimuth-400d;
                }
                gke(geometry, center, startPoint, absRadius, azimuth);
                status = (short)5100;
            }
        }
        return status;
    }

    /// <summary>
    /// Writes into *azimuth the gkd result for startPoint to endPoint, turned +100 gons for a
    /// positive radius or -100 for a negative one and then wrapped into [0, 400). A zero radius
    /// returns -5001 and leaves *azimuth unchanged.
    /// </summary>
    internal static unsafe short RadialAzimuth(CGeometria* geometry, double* startPoint, double radius, double* endPoint, double* azimuth)
    {
        double turn;
        short status;
        if (radius == 0d)
        {
            status = (short)-5001;
        }
        else
        {
            if (radius > 0d)
            {
                turn = 100d;
            }
            else
            {
                turn = -100d;
            }
            *azimuth = gkd(geometry, startPoint, endPoint)+turn;
            if (*azimuth < 0d)
            {
                *azimuth = *azimuth+400d;
            }
            if (*azimuth >= 400d)
            {
                *azimuth = *azimuth-400d;
            }
            status = (short)5100;
        }
        return status;
    }

    /// <summary>
    /// Rotates startPoint about center by the angle |arcLength|/|radius| radians, converted to
    /// gons, and passes center, |radius| and the new azimuth to gke for result. For example,
    /// arcLength = pi*r/2 gives 100 gons. A positive radius adds the angle and a negative one
    /// subtracts it. The method returns 5100 on every path.
    /// </summary>
    internal static unsafe short PointOnArc(CGeometria* geometry, double* startPoint, double arcLength, double radius, double* center, double* result)
    {
        double azimuth;
        double absRadius;
        double absLength = arcLength;
        absRadius = radius;
        if (absLength < 0d)
        {
            absLength = absLength*-1d;
        }
        if (absRadius < 0d)
        {
            absRadius = absRadius*-1d;
        }
        double angle = absLength/absRadius;
        if (radius > 0d)
        {
            // Only the overflow side is wrapped, and only once, since the angle is added here.
            azimuth = gkd(geometry, center, startPoint)+angle*200d/(System.Math.Acos(0d)*2d);
            if (azimuth >= 400d)
            {
                azimuth = azimuth-400d;
            }
        }
        else
        {
            azimuth = gkd(geometry, center, startPoint)-angle*200d/(System.Math.Acos(0d)*2d);
            if (azimuth < 0d)
            {
                azimuth = 400d+azimuth;
            }
        }
        gke(geometry, result, center, absRadius, azimuth);
        return (short)5100;
    }

    /// <summary>
    /// Walks the list from the head stored in *list, reading each node's next link at byte 28
    /// before freeing that node. It then zeroes *list so the caller's head is empty afterwards.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool FreePkStrList(CGeometria* geometry, _PKSTR** list)
    {
        _PKSTR* node = (_PKSTR*)*(int*)list;
        bool result;
        while (node != null)
        {
            _PKSTR* next = (_PKSTR*)*(int*)((nint)node+28);
            free(node);
            node = next;
        }
        *(int*)list = 0;
        result = true;
        return result;
    }

    /// <summary>
    /// Writes the per-axis minimum into min and maximum into max (X at byte 0, Y at byte 8) for 2,
    /// 3 or 4 points, using only p1..p cuantos. For any other cuantos min and max are left
    /// unwritten, and the method still returns true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool BoundingBox(CGeometria* geometry, double* p1, double* p2, double* p3, double* p4, double* min, double* max, int cuantos)
    {
        int count = cuantos;
        double maxY;
        double minY;
        double maxX;
        double minX;
        switch (count)
        {
            case 2:
                // On equal coordinates the earlier point is taken; the value is the same either
                // way.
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
                if (*(double*)((nint)p1+8) <= *(double*)((nint)p2+8))
                {
                    minY = *(double*)((nint)p1+8);
                }
                else
                {
                    minY = *(double*)((nint)p2+8);
                }
                *(double*)((nint)min+8) = minY;
                if (*(double*)((nint)p1+8) > *(double*)((nint)p2+8))
                {
                    maxY = *(double*)((nint)p1+8);
                }
                else
                {
                    maxY = *(double*)((nint)p2+8);
                }
                *(double*)((nint)max+8) = maxY;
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
                if (*(double*)((nint)p1+8) <= *(double*)((nint)p2+8) && *(double*)((nint)p1+8) <= *(double*)((nint)p3+8))
                {
                    *(double*)((nint)min+8) = *(double*)((nint)p1+8);
                }
                else if (*(double*)((nint)p2+8) <= *(double*)((nint)p1+8) && *(double*)((nint)p2+8) <= *(double*)((nint)p3+8))
                {
                    *(double*)((nint)min+8) = *(double*)((nint)p2+8);
                }
                else
                {
                    *(double*)((nint)min+8) = *(double*)((nint)p3+8);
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
                if (*(double*)((nint)p1+8) >= *(double*)((nint)p2+8) && *(double*)((nint)p1+8) >= *(double*)((nint)p3+8))
                {
                    *(double*)((nint)max+8) = *(double*)((nint)p1+8);
                }
                else if (*(double*)((nint)p2+8) >= *(double*)((nint)p1+8) && *(double*)((nint)p2+8) >= *(double*)((nint)p3+8))
                {
                    *(double*)((nint)max+8) = *(double*)((nint)p2+8);
                }
                else
                {
                    *(double*)((nint)max+8) = *(double*)((nint)p3+8);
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
                if (*(double*)((nint)p1+8) <= *(double*)((nint)p2+8) && *(double*)((nint)p1+8) <= *(double*)((nint)p3+8) && *(double*)((nint)p1+8) < *(double*)((nint)p4+8))
                {
                    *(double*)((nint)min+8) = *(double*)((nint)p1+8);
                }
                else if (*(double*)((nint)p2+8) <= *(double*)((nint)p1+8) && *(double*)((nint)p2+8) <= *(double*)((nint)p3+8) && *(double*)((nint)p2+8) <= *(double*)((nint)p4+8))
                {
                    *(double*)((nint)min+8) = *(double*)((nint)p2+8);
                }
                else if (*(double*)((nint)p3+8) <= *(double*)((nint)p1+8) && *(double*)((nint)p3+8) <= *(double*)((nint)p2+8) && *(double*)((nint)p3+8) <= *(double*)((nint)p4+8))
                {
                    *(double*)((nint)min+8) = *(double*)((nint)p3+8);
                }
                else
                {
                    *(double*)((nint)min+8) = *(double*)((nint)p4+8);
                }
                if (*(double*)((nint)p1+8) >= *(double*)((nint)p2+8) && *(double*)((nint)p1+8) >= *(double*)((nint)p3+8) && *(double*)((nint)p1+8) >= *(double*)((nint)p4+8))
                {
                    *(double*)((nint)max+8) = *(double*)((nint)p1+8);
                }
                else if (*(double*)((nint)p2+8) >= *(double*)((nint)p1+8) && *(double*)((nint)p2+8) >= *(double*)((nint)p3+8) && *(double*)((nint)p2+8) >= *(double*)((nint)p4+8))
                {
                    *(double*)((nint)max+8) = *(double*)((nint)p2+8);
                }
                else if (*(double*)((nint)p3+8) >= *(double*)((nint)p1+8) && *(double*)((nint)p3+8) >= *(double*)((nint)p2+8) && *(double*)((nint)p3+8) >= *(double*)((nint)p4+8))
                {
                    *(double*)((nint)max+8) = *(double*)((nint)p3+8);
                }
                else
                {
                    *(double*)((nint)max+8) = *(double*)((nint)p4+8);
                }
                break;
        }
        return true;
    }

    /// <summary>
    /// Computes _X raised to an integer power by square-and-multiply on the exponent's magnitude,
    /// then takes the reciprocal for a negative power. For 3^5 (binary 101): product 3, then X
    /// becomes 9 and then 81, and product becomes 243. An exponent of 0 returns 1 for any _X.
    /// </summary>
    internal static double PowInt(double _X, int _Y)
    {
        uint exponent;
        if (_Y >= 0)
        {
            exponent = (uint)_Y;
        }
        else
        {
            exponent = (uint)-_Y;
        }
        double product = 1d;
        while (true)
        {
            // The low bit decides whether the current square _X enters the product.
            if ((exponent&1u) != 0u)
            {
                product = product*_X;
            }
            exponent = exponent>>1;
            // The loop breaks before squaring, so no extra multiplication is done after the last
            // bit.
            if (exponent == 0u)
            {
                break;
            }
            _X = _X*_X;
        }
        double signedProduct;
        double result;
        if (_Y < 0)
        {
            signedProduct = 1d/product;
        }
        else
        {
            signedProduct = product;
        }
        result = signedProduct;
        return result;
    }

    /// <summary>
    /// Frees the data pointer held in the first 4 bytes when it is non-zero. The header fields are
    /// left as they are.
    /// </summary>
    internal static unsafe void ReleaseBuffer(bh* array)
    {
        if (*(int*)array != 0)
        {
            Crt.free((void*)*(int*)array);
        }
    }

    internal static unsafe void ReleaseBuffer(kl* array)
    {
        if (*(int*)array != 0)
        {
            Crt.free((void*)*(int*)array);
        }
    }

    /// <summary>
    /// Sets the element count at +8 to newSize, with negative values stored as 0. When newSize
    /// exceeds the value at +4, it first grows through gly. The growth step is the value at +4
    /// while that many 16-byte elements stay under 65536 bytes, otherwise 4096 (65536/16). The step
    /// is at least the value at +12, and the result is at least newSize. For example, with 100 at
    /// +4 and 0 at +12 the call requests 200, and for newSize 250 it requests 250.
    /// </summary>
    internal static unsafe kl* SetSize(kl* array, int newSize)
    {
        int newCapacity;
        int size;
        int growBy;
        int grow;
        if (newSize > *(int*)((nint)array+4))
        {
            int candidate;
            // The product is compared as unsigned, so a large value at +4 that overflows or turns
            // negative falls to the fixed 4096 step.
            if ((uint)(*(int*)((nint)array+4)*16) < 65536u)
            {
                candidate = *(int*)((nint)array+4);
            }
            else
            {
                candidate = 4096;
            }
            grow = candidate;
            if (grow > *(int*)((nint)array+12))
            {
                growBy = grow;
            }
            else
            {
                growBy = *(int*)((nint)array+12);
            }
            newCapacity = *(int*)((nint)array+4)+growBy;
            if (newSize > newCapacity)
            {
                newCapacity = newSize;
            }
            gly(array, newCapacity);
        }
        if (newSize >= 0)
        {
            size = newSize;
        }
        else
        {
            size = 0;
        }
        *(int*)((nint)array+8) = size;
        return array;
    }

    internal static unsafe void ReleaseBuffer(di* array)
    {
        if (*(int*)array != 0)
        {
            Crt.free((void*)*(int*)array);
        }
    }

    /// <summary>
    /// Same growth rule as the kl version, but for 24-byte elements: the cap on the step is 2730,
    /// which is 65536/24 rounded down. Growth goes through gmf.
    /// </summary>
    internal static unsafe di* SetSize(di* array, int newSize)
    {
        int newCapacity;
        int size;
        int growBy;
        int grow;
        if (newSize > *(int*)((nint)array+4))
        {
            int candidate;
            if ((uint)(*(int*)((nint)array+4)*24) < 65536u)
            {
                candidate = *(int*)((nint)array+4);
            }
            else
            {
                candidate = 2730;
            }
            grow = candidate;
            if (grow > *(int*)((nint)array+12))
            {
                growBy = grow;
            }
            else
            {
                growBy = *(int*)((nint)array+12);
            }
            newCapacity = *(int*)((nint)array+4)+growBy;
            if (newSize > newCapacity)
            {
                newCapacity = newSize;
            }
            gmf(array, newCapacity);
        }
        if (newSize >= 0)
        {
            size = newSize;
        }
        else
        {
            size = 0;
        }
        *(int*)((nint)array+8) = size;
        return array;
    }

    /// <summary>
    /// Returns a pointer into nombre, not a copy, at the start of its last caracteres characters.
    /// For "ABCDE" with 2 it points at "DE". If the string is shorter, the result is nombre itself.
    /// A count of 0 gives the terminator, which is an empty string.
    /// </summary>
    internal static unsafe sbyte* RightChars(CUsos* usos, sbyte* nombre, int caracteres)
    {
        sbyte* position;
        sbyte* end = nombre;
        while (*end != 0)
        {
            end = (sbyte*)((nint)end+1);
        }
        int taken;
        sbyte* result;
        uint length = (uint)(int)((nint)end-(nint)nombre);
        position = (sbyte*)((nint)nombre+(int)length);
        taken=0;
        while ((nint)position != (nint)nombre && taken != caracteres)
        {
            position = (sbyte*)((nint)position-1);
            taken=taken+1;
        }
        result = position;
        return result;
    }

    /// <summary>
    /// Each outer node keeps its next link at byte 4 and the head of a profile point list at byte
    /// 0, which is why the node itself is passed as the _PERFILL** head. The inner list is released
    /// before the outer node is freed. *list is zeroed at the end and the return value is 5100.
    /// </summary>
    internal static unsafe short FreeProfileLists(CPerfill* profile, _PTRPERFILL** list)
    {
        _PTRPERFILL* node = (_PTRPERFILL*)*(int*)list;
        short result;
        while (node != null)
        {
            _PTRPERFILL* next = (_PTRPERFILL*)*(int*)((nint)node+4);
            FreeProfile(profile, (_PERFILL**)node);
            free(node);
            node = next;
        }
        *(int*)list = 0;
        result = (short)5100;
        return result;
    }

    /// <summary>
    /// Frees every profile point following the next links at byte 36, then zeroes *list and returns
    /// 5100.
    /// </summary>
    internal static unsafe short FreeProfile(CPerfill* profile, _PERFILL** list)
    {
        _PERFILL* node = (_PERFILL*)*(int*)list;
        short result;
        while (node != null)
        {
            _PERFILL* next = (_PERFILL*)*(int*)((nint)node+36);
            free(node);
            node = next;
        }
        *(int*)list = 0;
        result = (short)5100;
        return result;
    }

    /// <summary>
    /// Counts nodes from the given node forward, so passing a middle node counts only the rest of
    /// the list; null gives 0.
    /// </summary>
    internal static unsafe int CountProfilePoints(CPerfill* profile, _PERFILL* node)
    {
        int count=0;
        while (node != null)
        {
            node = (_PERFILL*)*(int*)((nint)node+36);
            count=count+1;
        }
        return count;
    }

    /// <summary>
    /// Allocates a 40-byte point node (X, Y, Z at 0, 8, 16, pk at 24, previous link at 32, next
    /// link at 36) and links it into the doubly linked list. A failed allocation returns null and
    /// leaves the list unchanged. Otherwise the new node is returned.
    /// </summary>
    internal static unsafe _PERFILL* AddProfilePoint(CPerfill* profile, _PERFILL** list, _PERFILL* position, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool insertar, double* point, double pk)
    {
        _PERFILL* node = (_PERFILL*)@new(40u);
        _PERFILL* result;
        if (node == null)
        {
            result = null;
        }
        else
        {
            *(double*)node = *point;
            *(double*)((nint)node+8) = *(double*)((nint)point+8);
            *(double*)((nint)node+16) = *(double*)((nint)point+16);
            *(double*)((nint)node+24) = pk;
            *(int*)((nint)node+36) = 0;
            *(int*)((nint)node+32) = 0;
            // On an empty list the node becomes the head, and position and insertar are not used.
            if (*(int*)list == 0)
            {
                *(int*)list = (int)node;
                result = node;
            }
            else
            {
                // A null position means the tail, found by walking the next links.
                if (position == null)
                {
                    position = (_PERFILL*)*(int*)list;
                    while (*(int*)((nint)position+36) != 0)
                    {
                        position = (_PERFILL*)*(int*)((nint)position+36);
                    }
                }
                // Appending happens only at the tail with insertar false; in every other case the
                // node goes before position, even when insertar is false.
                if (*(int*)((nint)position+36) == 0 && !insertar)
                {
                    *(int*)((nint)position+36) = (int)node;
                    *(int*)((nint)node+32) = (int)position;
                    result = node;
                }
                else if (*(int*)((nint)position+32) == 0)
                {
                    *(int*)list = (int)node;
                    *(int*)((nint)node+36) = (int)position;
                    *(int*)((nint)position+32) = (int)node;
                    result = node;
                }
                else
                {
                    _PERFILL* previous = (_PERFILL*)*(int*)((nint)position+32);
                    *(int*)((nint)previous+36) = (int)node;
                    *(int*)((nint)node+32) = (int)previous;
                    *(int*)((nint)node+36) = (int)position;
                    *(int*)((nint)position+32) = (int)node;
                    result = node;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Unlinks node from the doubly linked list, repairs both neighbours or the head, and frees the
    /// node. It returns the node that followed it, or null when the tail was removed. An empty list
    /// or a null node returns null and changes nothing. node must belong to the list.
    /// </summary>
    internal static unsafe _PERFILL* RemoveProfilePoint(CPerfill* profile, _PERFILL** list, _PERFILL* node)
    {
        _PERFILL* next;
        _PERFILL* previous;
        _PERFILL* result;
        if (*(int*)list == 0 || node == null)
        {
            result = null;
        }
        else
        {
            previous = (_PERFILL*)*(int*)((nint)node+32);
            next = (_PERFILL*)*(int*)((nint)node+36);
            // With no previous link the node is the head, so *list moves on to next.
            if (previous == null)
            {
                *(int*)list = (int)next;
                if (next != null)
                {
                    *(int*)((nint)next+32) = 0;
                }
            }
            else
            {
                *(int*)((nint)previous+36) = (int)next;
                if (next != null)
                {
                    *(int*)((nint)next+32) = (int)previous;
                }
            }
            free(node);
            result = next;
        }
        return result;
    }

    /// <summary>
    /// Sets the defaults for a grid record and returns the same pointer, so it can be chained after
    /// allocation. The pointer at byte 0, which FreeList releases when non-zero, and the next link
    /// at byte 56 both start at 0.
    /// </summary>
    internal static unsafe _STPTALUDGRID* InitStpTaludGrid(_STPTALUDGRID* item)
    {
        *(int*)item = 0;
        *((sbyte*)((nint)item+4)) = 0;
        *(double*)((nint)item+48) = 0d;
        *(double*)((nint)item+40) = 0d;
        *(double*)((nint)item+32) = 0d;
        *(double*)((nint)item+24) = 0d;
        *(double*)((nint)item+16) = 0d;
        *(double*)((nint)item+8) = 0d;
        *(int*)((nint)item+56) = 0;
        *(int*)((nint)item+60) = 0;
        return item;
    }

    /// <summary>
    /// Puts 0 in the first byte of the areas at 0, 272, 528, 784 and 1041, sets byte 1040 to 1, and
    /// zeroes the values at 256, 264 and 1300.
    /// </summary>
    internal static unsafe _ASOCIADOS* InitAsociados(_ASOCIADOS* item)
    {
        *(sbyte*)item = 0;
        *((sbyte*)((nint)item+272)) = 0;
        *((sbyte*)((nint)item+528)) = 0;
        *((sbyte*)((nint)item+784)) = 0;
        *((sbyte*)((nint)item+1041)) = 0;
        *((sbyte*)((nint)item+1040)) = 1;
        *(int*)((nint)item+1300) = 0;
        *(int*)((nint)item+256) = 0;
        *(double*)((nint)item+264) = 0d;
        return item;
    }

    /// <summary>
    /// Starts the integers at 0 and 8 at -1, the doubles at 16 and 24 at 1.0, and the rest at 0.
    /// </summary>
    internal static unsafe _BLOQUE* InitBloque(_BLOQUE* item)
    {
        *(int*)item = -1;
        *((sbyte*)((nint)item+4)) = 0;
        *(int*)((nint)item+8) = -1;
        *(double*)((nint)item+16) = 1d;
        *(double*)((nint)item+24) = 1d;
        *(double*)((nint)item+32) = 0d;
        *(double*)((nint)item+40) = 0d;
        *(double*)((nint)item+48) = 0d;
        return item;
    }

    /// <summary>
    /// Zeroes the record's links and values, sets +12 to -1 and byte 24 to 1. The pointer at +20,
    /// which FreeList frees when non-zero, and the next link at +60 both start at 0.
    /// </summary>
    internal static unsafe _PERF* InitPerf(_PERF* item)
    {
        *(int*)item = 0;
        *(int*)((nint)item+4) = 0;
        *(int*)((nint)item+12) = -1;
        *(int*)((nint)item+20) = 0;
        *((sbyte*)((nint)item+24)) = 1;
        *((sbyte*)((nint)item+25)) = 0;
        *(double*)((nint)item+48) = 0d;
        *(double*)((nint)item+40) = 0d;
        *(double*)((nint)item+32) = 0d;
        *(int*)((nint)item+56) = 0;
        *(int*)((nint)item+8) = 0;
        *(int*)((nint)item+16) = 0;
        *(int*)((nint)item+64) = 0;
        *(int*)((nint)item+60) = 0;
        return item;
    }

    /// <summary>
    /// The child _PERF list head at +8 and the next link at +12 start empty; byte 4 is set to 1.
    /// </summary>
    internal static unsafe _TRANS* InitTrans(_TRANS* item)
    {
        *(int*)item = 0;
        *((sbyte*)((nint)item+4)) = 1;
        *(int*)((nint)item+8) = 0;
        *(int*)((nint)item+16) = 0;
        *(int*)((nint)item+12) = 0;
        return item;
    }

    /// <summary>
    /// Sets +268 to 7; the child _TRANS list head at +272 and the next link at +280 start empty.
    /// </summary>
    internal static unsafe _PKTRANS* InitPkTrans(_PKTRANS* item)
    {
        *(double*)item = 0d;
        *((sbyte*)((nint)item+8)) = 0;
        *((sbyte*)((nint)item+9)) = 0;
        *(int*)((nint)item+268) = 7;
        *(int*)((nint)item+272) = 0;
        *(int*)((nint)item+276) = 0;
        *(int*)((nint)item+284) = 0;
        *(int*)((nint)item+280) = 0;
        return item;
    }

    /// <summary>
    /// Zeroes the values and links, including the next link at +112; byte 81 becomes 1 and +104
    /// becomes 2.
    /// </summary>
    internal static unsafe _SUBVOL* InitSubVol(_SUBVOL* item)
    {
        *(sbyte*)item = 0;
        *(int*)((nint)item+36) = 0;
        *(int*)((nint)item+32) = 0;
        *((sbyte*)((nint)item+80)) = 0;
        *((sbyte*)((nint)item+81)) = 1;
        *(double*)((nint)item+96) = 0d;
        *(double*)((nint)item+88) = 0d;
        *(int*)((nint)item+104) = 2;
        *(int*)((nint)item+40) = 0;
        *(double*)((nint)item+56) = 0d;
        *(double*)((nint)item+48) = 0d;
        *((sbyte*)((nint)item+44)) = 0;
        *(double*)((nint)item+64) = 0d;
        *(double*)((nint)item+72) = 0d;
        *((sbyte*)((nint)item+108)) = 0;
        *(int*)((nint)item+116) = 0;
        *(int*)((nint)item+112) = 0;
        return item;
    }

    /// <summary>
    /// The child _SUBVOL list at +512 and the next link at +520 start empty.
    /// </summary>
    internal static unsafe _VOL* InitVol(_VOL* item)
    {
        *(sbyte*)item = 0;
        *((sbyte*)((nint)item+255)) = 0;
        *(int*)((nint)item+512) = 0;
        *(int*)((nint)item+516) = 0;
        *(int*)((nint)item+524) = 0;
        *(int*)((nint)item+520) = 0;
        return item;
    }

    /// <summary>
    /// The list at +260, later released through gkr, and the next link at +268 start empty.
    /// </summary>
    internal static unsafe _TRNRPKS* InitTrnRpks(_TRNRPKS* item)
    {
        *(int*)item = 0;
        *((sbyte*)((nint)item+4)) = 0;
        *(int*)((nint)item+260) = 0;
        *(int*)((nint)item+264) = 0;
        *(int*)((nint)item+272) = 0;
        *(int*)((nint)item+268) = 0;
        return item;
    }

    /// <summary>
    /// For each grid node, frees the buffer at byte 0 when non-zero, then deletes the node. The
    /// next link is read from byte 56 before the delete. *list is zeroed at the end.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool FreeList(CTrans* trans, _STPTALUDGRID** list)
    {
        _STPTALUDGRID* node = (_STPTALUDGRID*)*(int*)list;
        bool result;
        while (node != null)
        {
            _STPTALUDGRID* next = (_STPTALUDGRID*)*(int*)((nint)node+56);
            if (*(int*)node != 0)
            {
                free((void*)*(int*)node);
            }
            delete(node);
            node = next;
        }
        *(int*)list = 0;
        result = true;
        return result;
    }

    /// <summary>
    /// The first pass releases each node's grid list at +280 while every node is still valid to
    /// walk through +284. The second pass deletes the nodes themselves.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool FreeList(CTrans* trans, _STPTALUD** list)
    {
        _STPTALUD* node;
        for (node = (_STPTALUD*)*(int*)list; node != null; node = (_STPTALUD*)*(int*)((nint)node+284))
        {
            FreeList(trans, (_STPTALUDGRID**)((nint)node+280));
        }
        node = (_STPTALUD*)*(int*)list;
        bool result;
        while (node != null)
        {
            _STPTALUD* next = (_STPTALUD*)*(int*)((nint)node+284);
            delete(node);
            node = next;
        }
        *(int*)list = 0;
        result = true;
        return result;
    }

    /// <summary>
    /// Frees each node's buffer at +20 when non-zero before deleting the node; the next link is
    /// read from +60 first.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool FreeList(CTrans* trans, _PERF** list)
    {
        _PERF* node = (_PERF*)*(int*)list;
        bool result;
        while (node != null)
        {
            _PERF* next = (_PERF*)*(int*)((nint)node+60);
            if (*(int*)((nint)node+20) != 0)
            {
                free((void*)*(int*)((nint)node+20));
            }
            delete(node);
            node = next;
        }
        *(int*)list = 0;
        result = true;
        return result;
    }

    /// <summary>
    /// Releases each node's _TRANS list at +272, which in turn releases its _PERF lists, before
    /// deleting the nodes in a second pass over the next links at +280.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool FreeList(CTrans* trans, _PKTRANS** list)
    {
        _PKTRANS* node;
        for (node = (_PKTRANS*)*(int*)list; node != null; node = (_PKTRANS*)*(int*)((nint)node+280))
        {
            FreeList(trans, (_TRANS**)((nint)node+272));
        }
        node = (_PKTRANS*)*(int*)list;
        bool result;
        while (node != null)
        {
            _PKTRANS* next = (_PKTRANS*)*(int*)((nint)node+280);
            delete(node);
            node = next;
        }
        *(int*)list = 0;
        result = true;
        return result;
    }

    /// <summary>
    /// The first pass frees each node's _PERF list at +8; the second deletes the nodes, following
    /// the next links at +12.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool FreeList(CTrans* trans, _TRANS** list)
    {
        _TRANS* node;
        for (node = (_TRANS*)*(int*)list; node != null; node = (_TRANS*)*(int*)((nint)node+12))
        {
            FreeList(trans, (_PERF**)((nint)node+8));
        }
        node = (_TRANS*)*(int*)list;
        bool result;
        while (node != null)
        {
            _TRANS* next = (_TRANS*)*(int*)((nint)node+12);
            delete(node);
            node = next;
        }
        *(int*)list = 0;
        result = true;
        return result;
    }

    /// <summary>
    /// Deletes each node after reading its next link at byte 1056, then zeroes *list.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool FreeList(CTrans* trans, _CONFIGTRANS** list)
    {
        _CONFIGTRANS* node = (_CONFIGTRANS*)*(int*)list;
        bool result;
        while (node != null)
        {
            _CONFIGTRANS* next = (_CONFIGTRANS*)*(int*)((nint)node+1056);
            delete(node);
            node = next;
        }
        *(int*)list = 0;
        result = true;
        return result;
    }

    /// <summary>
    /// Deletes each node after reading its next link at +112, then zeroes *list.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool FreeList(CTrans* trans, _SUBVOL** list)
    {
        _SUBVOL* node = (_SUBVOL*)*(int*)list;
        bool result;
        while (node != null)
        {
            _SUBVOL* next = (_SUBVOL*)*(int*)((nint)node+112);
            delete(node);
            node = next;
        }
        *(int*)list = 0;
        result = true;
        return result;
    }

    /// <summary>
    /// Here a single pass is enough: next is read from +520 first, then the node's _SUBVOL list at
    /// +512 is freed, and then the node is deleted.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool FreeList(CTrans* trans, _VOL** list)
    {
        _VOL* node = (_VOL*)*(int*)list;
        bool result;
        while (node != null)
        {
            _VOL* next = (_VOL*)*(int*)((nint)node+520);
            FreeList(trans, (_SUBVOL**)((nint)node+512));
            delete(node);
            node = next;
        }
        *(int*)list = 0;
        result = true;
        return result;
    }

    /// <summary>
    /// Each node's list at +260 is passed to gkr, with the CGeometria found at byte 1964 inside
    /// trans, before the nodes are deleted in a second pass over +268.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool FreeList(CTrans* trans, _TRNRPKS** list)
    {
        _TRNRPKS* node;
        for (node = (_TRNRPKS*)*(int*)list; node != null; node = (_TRNRPKS*)*(int*)((nint)node+268))
        {
            gkr((CGeometria*)((nint)trans+1964), (_RPKS**)((nint)node+260));
        }
        node = (_TRNRPKS*)*(int*)list;
        bool result;
        while (node != null)
        {
            _TRNRPKS* next = (_TRNRPKS*)*(int*)((nint)node+268);
            delete(node);
            node = next;
        }
        *(int*)list = 0;
        result = true;
        return result;
    }

    /// <summary>
    /// Deletes each node after reading its next link at byte 1608, then zeroes *list.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool FreeList(CTrans* trans, _STPBLOQUE** list)
    {
        _STPBLOQUE* node = (_STPBLOQUE*)*(int*)list;
        bool result;
        while (node != null)
        {
            _STPBLOQUE* next = (_STPBLOQUE*)*(int*)((nint)node+1608);
            delete(node);
            node = next;
        }
        *(int*)list = 0;
        result = true;
        return result;
    }

    /// <summary>
    /// Counts grid nodes from first by following the links at +56; a null first gives 0.
    /// </summary>
    internal static unsafe int CountList(CTrans* trans, _STPTALUDGRID* first)
    {
        _STPTALUDGRID* node;
        int count;
        count=0;
        node = first;
        while (node != null)
        {
            node = (_STPTALUDGRID*)*(int*)((nint)node+56);
            count=count+1;
        }
        return count;
    }

    /// <summary>
    /// Counts nodes by following the links at +284, matching the ones FreeList walks.
    /// </summary>
    internal static unsafe int CountList(CTrans* trans, _STPTALUD* first)
    {
        _STPTALUD* node;
        int count;
        count=0;
        node = first;
        while (node != null)
        {
            node = (_STPTALUD*)*(int*)((nint)node+284);
            count=count+1;
        }
        return count;
    }

    /// <summary>
    /// Counts nodes by following the links at +60.
    /// </summary>
    internal static unsafe int CountList(CTrans* trans, _PERF* first)
    {
        _PERF* node;
        int count;
        count=0;
        node = first;
        while (node != null)
        {
            node = (_PERF*)*(int*)((nint)node+60);
            count=count+1;
        }
        return count;
    }

    /// <summary>
    /// Counts nodes by following the links at +12.
    /// </summary>
    internal static unsafe int CountList(CTrans* trans, _TRANS* first)
    {
        _TRANS* node;
        int count;
        count=0;
        node = first;
        while (node != null)
        {
            node = (_TRANS*)*(int*)((nint)node+12);
            count=count+1;
        }
        return count;
    }

    /// <summary>
    /// Counts nodes by following the links at +280.
    /// </summary>
    internal static unsafe int CountList(CTrans* trans, _PKTRANS* first)
    {
        _PKTRANS* node;
        int count;
        count=0;
        node = first;
        while (node != null)
        {
            node = (_PKTRANS*)*(int*)((nint)node+280);
            count=count+1;
        }
        return count;
    }

    /// <summary>
    /// Counts nodes by following the links at byte 1056; a null first gives 0.
    /// </summary>
    internal static unsafe int CountList(CTrans* trans, _CONFIGTRANS* first)
    {
        _CONFIGTRANS* node;
        int count;
        count=0;
        node = first;
        while (node != null)
        {
            node = (_CONFIGTRANS*)*(int*)((nint)node+1056);
            count=count+1;
        }
        return count;
    }
}
