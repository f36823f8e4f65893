internal unsafe partial class Module1 {
	/// geometry : CGeometria*
	/// start1 : double*
	/// end1 : double*
	/// start2 : double*
	/// end2 : double*
	/// result : double*
	/// endMode1 : char
	/// endMode2 : char
	/// precision : double
	/// Return Type: BOOLEAN-&gt;unsigned int
	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool gkn(CGeometria* geometry, double* start1, double* end1, double* start2, double* end2, double* result, sbyte endMode1, sbyte endMode2, double precision) {
		*result = 0;
		*(result + 1) = 0;
		*(result + 2) = 0;
 		// dy1 and dy2 are the vertical extents of the two segments. When both are zero, both
 		// segments are horizontal and the determinant used in the general case would be zero, so
 		// this case is solved first by comparing x ranges.
 		double dy1 = *(end1 + 1) - *(start1 + 1);
 		double dy2 = *(end2 + 1) - *(start2 + 1);
		
		// recta parallel to X
		if (dy1 == 0 && dy2 == 0) {
			
			// Two horizontal segments at different heights never share a point.
			if (*(start1 + 1) != *(start2 + 1)) return false;
			
			// if first relative
			if (endMode1 == 4) {
				*result = *end2;
				// With the first segment in mode 4, the x defaults to end2, but switches to start2
				// when end2 lies strictly within precision of either end of the first segment.
				// Example: start1.x=0, end1.x=5, end2.x=5.0004 and precision 0.001 give result x =
				// start2.x.
				if ((((*start1 + precision) > *end2) && 
					(*start1 - precision) < *end2) || 
					(((*end1 + precision) > *end2) 
					&& (*end1 - precision) < *end2)) {
					*result = *start2;
				
				}
				*(result + 1) = *(start2 + 1);
				// The z slot keeps the 0 written at entry.
				return true;
			}
			
			// Mirror of the mode-4 test with the segments swapped. The y still comes from start2,
			// which equals start1's y because the test above passed.
			if (endMode2 == 4) {
				*result = *end1;
				if ((((*start2 + precision) > *end1) && 
				(*start2 - precision) < *end1) || 
				(((*end2 + precision) > *end1) 
				&& (*end2 - precision) < *end1))

					*result = *start1;
				
				*(result + 1) = *(start2 + 1);
				return true;
			}

			// For bounded segments the overlap test runs on x with exact comparisons. This branch
			// handles start1.x < end1.x, and the else branch handles the reversed or equal order.
			if ((*end1) > (*start1))
			{
				// Returns the first overlap point found: start2 if it lies inside the first
				// segment's x range, otherwise end2.
				if ((*start2 >= *start1 && 
					*start2 <= *end1))
					{
						*result = *start2;
						*(result + 1) = *(start2 + 1);
						return true;
					}
				if ((*end2 >= *start1 && 
					*end2 <= *end1))
					{
						*result = *end2;
						*(result + 1) = *(end2 + 1);
						return true;
					}
				// Both ends of the second segment lie outside the range here, so they share a
				// point only if the second segment covers start1, in either direction.
				if ((*start2 < *end2 && 
					*start2 <= *start1 && 
					*end2 >= *start1) || 
					(*end2 < *start2 && 
					*end2 <= *start1 && 
					*start2 >= *start1)) {
						*result = *start1;
						*(result + 1) = *(start1 + 1);
						return true;
					}		
			} else {
				// Same three tests with the range running from end1 to start1, so end1 is the
				// covered point returned last.
				if ((*start2 >= *end1 && 
					*start2 <= *start1))
					{
						*result = *start2;
						*(result + 1) = *(start2 + 1);
						return true;
					}
				if ((*end2 >= *end1 && 
					*end2 <= *start1))
					{
						*result = *end2;
						*(result + 1) = *(end2 + 1);
						return true;
					}
				if ((*start2 < *end2 && 
					*start2 <= *end1 && 
					*end2 >= *end1) || 
					(*end2 < *start2 && 
					*end2 <= *end1 && 
					*start2 >= *end1)) {
						*result = *end1;
						*(result + 1) = *(end1 + 1);
						return true;
					}		
			}
			// The two horizontal segments are disjoint.
			return false;		
		}
		
		/* Special cases 1 & 2
		  recta vertical to X
		*/
		double nx1 = -(*end1 - *start1);
		// nx holds the negated x extent. Both being zero means both segments are vertical, which
		// is handled like the horizontal case but on y.
		double nx2 = -(*end2 - *start2);
		// Special cases
		if (nx1 == 0 && nx2 == 0) {	
			// Vertical segments at different x never meet.
			if (*start1 != *start2) return false;
			
			// if first relative
			if (endMode1 == 4) {
				*result = *start2;
				*(result + 1) = *(end2 + 1);
				// The x is taken from start2. The y defaults to end2's, and is replaced by
				// start2's when end2's y lies within precision of either end of the first segment.
				if ((((*(start1 + 1) + precision) 
					> *(end2 + 1)) && 
					(*(start1 + 1) - precision) 
					< *(end2 + 1)) || 
					(((*(end1 + 1) + precision) 
						> *(end2 + 1)) && 
					  (*(end1 + 1) - precision) 
						< *(end2 + 1)))
					*(result + 1) = *(start2 + 1);
				return true;
			} else if (endMode2 == 4) {
				*result = *start2;
				*(result + 1) = *(end1 + 1);
				if ((((*(start2 + 1) + precision) 
					> *(end1 + 1)) && 
					(*(start2 + 1) - precision) 
					< *(end1 + 1)) || 
					(((*(end2 + 1) + precision) 
					> *(end1 + 1)) && 
					(*(end2 + 1) - precision) 
					< *(end1 + 1)))
					*(result + 1) = *(start1 + 1);
				return true;
			} else {
				// The bounded vertical overlap follows the horizontal logic on y, ordered by the
				// first segment's y direction.
				if ((*(end1 + 1)) > 
					(*(start1 + 1))) {
				
				if ((*(start2 + 1) >= *(start1 + 1) 
				  && *(start2 + 1) <= *(end1 + 1)))
				{
					*result = *start2;
					*(result + 1) = *(start2 + 1);
					return true;
				}
				if ((*(end2 + 1) >= *(start1 + 1) 
					&& *(end2 + 1) <= *(end1 + 1)))
				{
					*result = *end2;
					*(result + 1) = *(end2 + 1);
					return true;
				}
				if ((*(start2 + 1) < *(end2 + 1) && 
				*(start2 + 1) <= *(start1 + 1) && 
				*(end2 + 1) >= *(start1 + 1))
				|| 
				(*(end2 + 1) < *(start2 + 1) && 
				*(end2 + 1) <= *(start1 + 1) && 
				*(start2 + 1) >= *(start1 + 1)))
				{
					*result = *start1;
					*(result + 1) = *(start1 + 1);
					return true;
				}		
			} else {
				if ((*(start2 + 1) >= *(end1 + 1) 
					&& *(start2 + 1) <= *(start1 + 1)))
				{
					*result = *start2;
					*(result + 1) = *(start2 + 1);
					return true;
				}
				if ((*(end2 + 1) >= *(end1 + 1) 
					&& *(end2 + 1) <= *(start1 + 1)))
				{
					*result = *end2;
					*(result + 1) = *(end2 + 1);
					return true;
				}
				if ((*(start2 + 1) < *(end2 + 1) 
				&& *(start2 + 1) <= *(end1 + 1) 
				&& *(end2 + 1) >= *(end1 + 1))
				||
				(*(end2 + 1) < *(start2 + 1) 
				&& *(end2 + 1) <= *(end1 + 1) 
				&& *(start2 + 1) >= *(end1 + 1)))
			
				{
					*result = *end1;
					*(result + 1) = *(end1 + 1);
					return true;
				}		
			}
			// The vertical segments do not overlap.
			return false;
			}
		}
		
		/* General Case */
		
		double c1 = *start1 * (*(end1 + 1) - *(start1 + 1)) 
			- *(start1 + 1) * (*end1 - *start1); 
		double c2 = *start2 * (*(end2 + 1) - *(start2 + 1)) 
			- *(start2 + 1) * (*end2 - *start2); 
 		// By Cramer's rule on the two line equations, x=(c1*nx2-nx1*c2)/det and
 		// y=(dy1*c2-c1*dy2)/det. Example: (0,0)-(2,2) with (0,2)-(2,0) gives c2=-4 and det=-8, so
 		// x=8/8=1 and y=8/8=1.
 		double det = dy1 * nx2 - nx1 * dy2;
		double d0;
		double d1;
		double d2;
		double length1;
		double length2;
		
		/* avoid really small numbers [instead of == 0]*/		
		
		if (det < 0.0000001 && det > -0.0000001) {
			// A near-zero det means the lines are parallel. The absolute value returned by gkh for
			// start2 against the first segment is compared with precision, and a larger value
			// means no point is reported.
			det = System.Math.Abs(gkh(geometry, start1, end1, 
					*start2, *(start2 + 1)));
			if (det > precision) return false;
			
			// Collinear mode-4 cases copy both x and y, with the same end2/start2 or end1/start1
			// swap as the horizontal case.
			if (endMode1 == 4) {
				*result = *end2;
				*(result + 1) = *(end2 + 1);
				if ((((*start1 + precision) > *end2) && 
					(*start1 - precision) < *end2) || 
					(((*end1 + precision) > *end2) 
					 && (*end1 - precision) < *end2)) {
					*result = *start2;
					*(result + 1) = *(start2 + 1);
				}
				return true;
			} else if (endMode2 == 4) {
				*result = *end1;
				*(result + 1) = *(end1 + 1);
				if ((((*start2 + precision) > *end1) && 
					(*start2 - precision) < *end1) || 
					(((*end2 + precision) > *end1) 
					&& (*end2 - precision) < *end1)) {
					*result = *start1;
					*(result + 1) = *(start1 + 1);
				}
				return true;
			} else {
				
				// The gkf results are used as lengths between endpoints for the collinear bounded
				// case.
				d0 = gkf(geometry, start1, start2);
				d1 = gkf(geometry, end1, start2);
				length1 = gkf(geometry, start1, end1);
				d2 = gkf(geometry, end1, end2);
				length2 = gkf(geometry, start2, end2);
				
				// This matches start1 sitting on start2 with end1 and end2 lying on opposite sides
				// of it, which rejects segments that only touch end to end.
				if (d0 < precision && d0 > -precision && 
					d1 < length1 + precision && d1 > length1 - precision && 
					d2 < length1 + length2 + precision && 
					d2 > length1 + length2 - precision)
					return false;
				
				// d2 is recomputed as start1 to end2. The test then rejects the mirror case, where
				// start2 sits on end1 and the segments extend away from each other.
				d2 = gkf(geometry, start1, end2);
				
				if (d1 < precision && d1 > -precision && 
					d0 < length1 + precision && d0 > length1 - precision && 
					d2 < length1 + length2 + precision && 
					d2 > length1 + length2 - precision)
					return false;
				
				// A point lies on a segment when its two distances to the ends sum to the
				// segment's length. Example: start1(0,0), end1(4,0) and start2(1,0) give 1+3=4, so
				// start2 is returned.
				if (d0 + d1 < length1 + precision && d0 + d1 > length1 - precision) {
					*result = *start2;
					*(result + 1) = *(start2 + 1);
					*(result + 2) = *(start2 + 2);
					// The z is copied here, whereas the crossing branch sets it to 0.
					return true;
				}

				// The same three tests are repeated with end2 taking start2's role.
				d0 = gkf(geometry, start1, end2);
				d1 = gkf(geometry, end1, end2);
				d2 = gkf(geometry, end1, start2);
				length2 = gkf(geometry, start2, end2);
				
				if (d0 < precision && d0 > -precision && 
					d1 < length1 + precision && d1 > length1 - precision && 
					d2 < length1 + length2 + precision && 
					d2 > length1 + length2 - precision)
					return false;

				d2 = gkf(geometry, start1, start2);

				if (d1 < precision && d1 > -precision && 
					d0 < length1 + precision && d0 > length1 - precision && 
					d2 < length1 + length2 + precision && 
					d2 > length1 + length2 - precision)
					return false;
				
				// d0 and d1 are now measured from end2, so this reports end2 when it lies on the
				// first segment.
				if (d0 + d1 < length1 + precision && d0 + d1 > length1 - precision) {
					*result = *end2;
					*(result + 1) = *(end2 + 1);
					*(result + 2) = *(end2 + 2);
					return true;
				}

				// d0 and d2 are start1's distances to the second segment's ends, so this reports
				// start1 when it lies inside the second segment.
				if (d0 + d2 < length2 + precision && d0 + d2 > length2 - precision) {
					*result = *start1;
					*(result + 1) = *(start1 + 1);
					*(result + 2) = *(start1 + 2);
					return true;
				}
				// The segments are collinear but disjoint.
				return false;
			}
		
		} else {
			*result = (c1 * nx2 - nx1 * c2) / det;
			*(result + 1) = (dy1 * c2 - c1 * dy2) / det;
			*(result + 2) = 0;
		}		
		
		// A crossing within precision of start1 in both x and y is rejected when endMode1 is 0 or
		// 2. Near end1 it is rejected for modes 0 or 3, and the next two blocks apply the same
		// rule to the second segment.
		if ((((*result + precision) > *start1) && 
			(*result - precision) < *start1) && 
			(((*(result + 1) + precision) > *(start1 + 1)) && 
			(*(result + 1) - precision) < *(start1 + 1))) {
			if (endMode1 == 0 || endMode1 == 2) 
				return false;
			
		}
		if ((((*result + precision) > *end1) && 
			(*result - precision) < *end1) && 
			(((*(result + 1) + precision) > *(end1 + 1)) && 
			(*(result + 1) - precision) < *(end1 + 1))) {
			if (endMode1 == 0 || endMode1 == 3) 
				return false;
		}
		if ((((*result + precision) > *start2) && 
			(*result - precision) < *start2) && 
			(((*(result + 1) + precision) > *(start2 + 1)) && 
			(*(result + 1) - precision) < *(start2 + 1))) {
			if (endMode2 == 0 || endMode2 == 2) 
				return false;
		}
		if ((((*result + precision) > *end2) && 
			(*result - precision) < *end2) && 
			(((*(result + 1) + precision) > *(end2 + 1)) && 
			(*(result + 1) - precision) < *(end2 + 1))) {
			if (endMode2 == 0 || endMode2 == 3) 
				return false;
		}
				
		// Mode 4 skips this bounds test, so the first segment is treated as an unbounded line.
		if (endMode1 != 4) {
			length1 = gkf(geometry, start1, end1);
			d0 = gkf(geometry, start1, result);
			d1 = gkf(geometry, end1, result);
			
			
			// If either distance exceeds the length, the point lies past an end, and it is
			// rejected only when the overshoot is more than precision. Example: length1=10,
			// d0=10.0005 and precision 0.001 keep the point.
			if (d0 > length1 || d1 > length1) {
				if (d0 > length1 && d0 > length1 + precision) return false;
				if (d1 > length1 && d1 > length1 + precision) return false;
			} else {
				// Otherwise the distance sum must stay within length1+precision.
				if (d0 + d1 > length1 + precision) return false;
			}
		}
		
		// The second segment is exempt from the bounds test in mode 4.
		if (endMode2 == 4) return true;
		
		length2 = gkf(geometry, start2, end2);
		d0 = gkf(geometry, start2, result);
		d1 = gkf(geometry, end2, result);
		
		if (d0 > length2 || d1 > length2) {
			if (d0 > length2 && d0 > length2 + precision) return false;
			if (d1 > length2 && d1 > length2 + precision) return false;
		} else {
			if (d0 + d1 > length2 + precision) return false;
		}
 		
		// The point passed every endpoint and bounds test.
		return true;
	}
	
	/// geometry : CGeometria*
	/// list : _PREAL**
	/// Return Type: BOOLEAN-&gt;unsigned int
	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool gko(CGeometria* geometry, _PREAL** list) {
		_PREAL* item;	
		_PREAL* next;	
		
		// The head and links are held as 32-bit int values. Each link sits at byte offset 8 of a
		// node, and it is read before free releases the node.
		for (item = (_PREAL*)*(int*)list; (item != null);) {
			next = (_PREAL*)*(int*)((byte*)item + 8);
			free(item);
			item = next;
		}
		*(int*)list = 0;
		// After the loop the head is zeroed, so the list reads as empty.
		return true;
	}
	
	/// geometry : CGeometria*
	/// lineStart : double*
	/// lineEnd : double*
	/// radius : double
	/// center : double*
	/// point1 : double*
	/// point2 : double*
	/// recta : BOOLEAN-&gt;unsigned int
	/// endMode : char
	/// Return Type: char
	internal static sbyte gkp(CGeometria* geometry, double* lineStart, double* lineEnd, double radius, double* center, double* point1, double* point2, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool recta, sbyte endMode) {
		*(point1 + 2) = 0;
		*(point1 + 1) = 0;
		*point1 = 0;
		*(point2 + 2) = 0;
		*(point2 + 1) = 0;
		*point2 = 0;
		
		// The line is written as dy*x + ndx*y + k = 0 and the circle as x²+y²+cx*x+cy*y+cc = 0.
		// Substituting x into the circle equation gives a quadratic in y.
		double dy = *(lineEnd + 1) - *(lineStart + 1);		
		double qb;
 		double qa;
 		sbyte hit1;
 		sbyte hit2;
 		double discriminant;
 		double d0;
 		double d1;
 		double ndx = *lineStart - *lineEnd;
 		double k = -*lineStart * (*(lineEnd + 1) - *(lineStart + 1)) + *(lineStart + 1) * (*lineEnd - *lineStart);
 		double yLine = 0;
	
		/* Avoid small numbers [e == 0 }=   => e == -1.386296148623E-21 */
		if (System.Math.Abs(dy) < 0.001) {
			dy = 0;
			// A line whose |dy| is under 0.001 is treated as horizontal at the mid height of its
			// ends, and the quadratic is then solved in x.
			yLine = *(lineStart + 1) + ((*(lineEnd + 1) - *(lineStart + 1) )/ 2);
	 	}
	 	double cx = -2 *  *center;
		double cy = -2 * *(center + 1);
		double cc = *center * *center + *(center + 1) * *(center + 1) - radius * radius;
		double qc;
		double length = 0;

		// A zero-length line has no direction and yields no intersections.
		if (dy == 0 && ndx == 0) return 0;

		if (dy == 0) {
			qa = 1;
			qb = cx;
			// Example: center (0,0), radius 5 and yLine 3 give qa=1, qb=0, qc=-16 and a
			// discriminant of 64, so the roots are x=4 and x=-4.
			qc = yLine * yLine + cy * yLine + cc;
		} else {
			qa = ndx * ndx + dy * dy;
			qb = 2 * ndx * k - dy * cx * ndx + cy * dy * dy;
			qc = k * k - cx * k * dy + dy * dy * cc;
		}
		discriminant = qb * qb - 4 * qa * qc;
		// A negative discriminant means the line misses the circle, and 0 is returned.
		if (discriminant < 0) return  0;

		if (dy == 0) {
			*(point1 + 1) = yLine;
		} else {
			*(point1 + 1) = (-qb + System.Math.Sqrt(discriminant)) / (2 * qa);
		}

		if (dy == 0) {
			*point1 = (-qb + System.Math.Sqrt(discriminant)) / (2 * qa);
		} else {
			*point1 = -(ndx * *(point1 + 1) + k) / dy;
		}

		// point1 passes through gke, together with center, |radius| and gkd of center and point1,
		// before the bounds test runs.
		gke(geometry ,point1 ,center ,System.Math.Abs(radius) ,gkd( 
			geometry ,center ,point1)) ;
	
		// When recta is true, the bounds test is skipped and every real root counts.
		hit1 = 1;
		if (recta == false) {
			d0 = gkf(geometry, lineStart, point1);
			d1 = gkf(geometry, lineEnd, point1);
			length = gkf(geometry, lineStart, lineEnd); 

			// A root within 0.001 of lineStart is dropped in modes 0 and 2, and one near lineEnd
			// in modes 0 and 3. Otherwise a near-end root is kept.
			if (d0 < 0.001 || d1 < 0.001) {
					if (endMode == 2 || endMode == 0) {
						if (d0 < 0.001) hit1 = 0;
					} 
					if (endMode == 3 || endMode == 0) {
						if (d1 < 0.001) hit1 = 0;
					}
			} else {
				// Any other root must have distances to the ends summing to within 0.001 of the
				// line length, or it is dropped.
				if (d0 + d1 + 0.001 > length && d0 + d1 - 0.001 < length) {
					if (endMode == 2 || endMode == 0) {
						if (d0 < 0.001) hit1 = 0;
					} 
					if (endMode == 3 || endMode == 0) {
						if (d1 < 0.001) hit1 = 0;
					}
				} else {
					hit1 = 0;
				}
				
			}
		
		}
		
		// A zero discriminant is a single tangent root. point2 stays zeroed, and the result is 1
		// or 0.
		if (discriminant == 0) {

			if (hit1 != 0) {
				return 1;
		    } else {
				return 0;
		    }
		}

		// The second root uses the minus square root.
		if (dy == 0) {
			*(point2 + 1) = yLine;
		} else {
			*(point2 + 1) = (-qb - System.Math.Sqrt(discriminant)) / (2 * qa);
		}

		if (dy == 0) {
			*point2 = (-qb - System.Math.Sqrt(discriminant)) / (2 *  qa);
		} else {
			*point2 = -(ndx * *(point2 + 1) + k) / dy;
		}

		gke(geometry ,point2 ,center ,System.Math.Abs(radius) ,gkd( 
			geometry ,center ,point2));

		hit2 = 1;
		if (recta == false) {
			d0 = gkf(geometry, lineStart, point2);
			d1 = gkf(geometry, lineEnd, point2);

			if (d0 < 0.001 || d1 < 0.001) {
					if (endMode == 2 || endMode == 0) {
						if (d0 < 0.001) hit2 = 0;
					} 
					if (endMode == 3 || endMode == 0) {
						if (d1 < 0.001) hit2 = 0;
					}
			} else {
				// length was set during point1's test, which also ran only when recta is false.
				if (d0 + d1 + 0.001 > length && d0 + d1 - 0.001 < length) {
					if (endMode == 2 || endMode == 0) {
						if (d0 < 0.001) hit2 = 0;
							} 
					if (endMode == 3 || endMode == 0) {
						if (d1 < 0.001) hit2 = 0;
					}
				} else {
					hit2 = 0;
				}

			}
		
		}



		// The result is the number of accepted roots.
		if (hit1 == 0 && hit2 == 0) {
			return 0;
		
		} else if (hit1 != 0 && hit2 == 0) {
 			return 1;
		
		} else if (hit1 != 0 && hit2 != 0 ) {

 			return 2;

		} else {
			*(point1 + 0) = *(point2 + 0);
			*(point1 + 1) = *(point2 + 1);
			*(point1 + 2) = *(point2 + 2);
			return 1;
		}
	}

		
		
	
	/// geometry : CGeometria*
	/// center : double*
	/// radius : double
	/// arcValue : double
	/// arcStart : double*
	/// arcEnd : double*
	/// lineStart : double*
	/// lineEnd : double*
	/// point1 : double*
	/// point2 : double*
	/// arcEndMode : char
	/// lineEndMode : char
	/// Return Type: char
	internal static sbyte gkq(CGeometria* geometry, double* center, double radius, double arcValue, double* arcStart, double* arcEnd, double* lineStart, double* lineEnd, double* point1, double* point2, sbyte arcEndMode, sbyte lineEndMode) {

		double side;
		// The circle uses |radius|, while the sign of radius is kept for the side test below. The
		// line is bounded by lineEndMode.
		sbyte count = gkp(geometry, lineStart, lineEnd, System.Math.Abs(radius), center, point1, point2, false, lineEndMode);
 		if (count == 0) return 0;
		// A second point that falls on an excluded arc end is dropped by lowering count to 1.
		if (count == 2) {
			if (arcEndMode == 2 || arcEndMode == 0) {
				if ((((*point2 + 0.001) > *arcStart) && (*point2 - 0.001) < *arcStart) && 
				(((*(point2 + 1) + 0.001) > *(arcStart + 1)) && 
				(*(point2 + 1) - 0.001) < *(arcStart + 1))) {
					count = 1;
				} 
			}
			if (arcEndMode == 3 || arcEndMode == 0) {
				if ((((*point2 + 0.001) > *arcEnd) && (*point2 - 0.001) < *arcEnd) && 
				(((*(point2 + 1) + 0.001) > *(arcEnd + 1)) && 
				(*(point2 + 1) - 0.001) < *(arcEnd + 1))) { 
					count = 1;
				}
			}
		}
		if (arcEndMode == 2 || arcEndMode == 0) {
			if ((((*point1 + 0.001) > *arcStart) && (*point1 - 0.001) < *arcStart) && 
			(((*(point1 + 1) + 0.001) > *(arcStart + 1)) && 
			(*(point1 + 1) - 0.001) < *(arcStart + 1))) { 
				// When point1 falls on an excluded arc end, nothing remains if it was the only
				// point. Otherwise point2 moves into point1.
				if (count == 1) return 0;
				*point1 = *point2;
				*(point1 + 1) = *(point2 + 1);
				*(point1 + 2) = *(point2 + 2);
				count = 1;
			}	
		}
		if (arcEndMode == 3 || arcEndMode == 0) {
			if ((((*point1 + 0.001) > *arcEnd) && (*point1 - 0.001) < *arcEnd) && 
			(((*(point1 + 1) + 0.001) > *(arcEnd + 1)) && 
			(*(point1 + 1) - 0.001) < *(arcEnd + 1))) { 
				if (count == 1) return 0;
				*point1 = *point2;
				*(point1 + 1) = *(point2 + 1);
				*(point1 + 2) = *(point2 + 2);
				count = 1;
			}	
		}
		/* check there's no point > precision */
		side = gkh(geometry, arcStart, arcEnd, *point1, *(point1 + 1));
		// gkh's value for point1 against the arc's start and end is ignored within 0.001.
		// Otherwise a positive radius rejects positive values and a negative radius rejects
		// negative ones.
		if (System.Math.Abs(side) > 0.001) {
			if (( radius< 0 && side < 0) || ( radius> 0 && side > 0)) {
				// A rejected point1 leaves nothing when it is alone. Otherwise point2 replaces it
				// and faces the same side test.
				if (count == 1) return 0;
				*point1 = *point2;
				*(point1 + 1) = *(point2 + 1);
				*(point1 + 2) = *(point2 + 2);
				count = 1;
		        /* check there's none the other side */
				side = gkh(geometry, arcStart, arcEnd, *point1, *(point1 + 1));
				if (System.Math.Abs(side) > 0.001) {
					if (( radius< 0 && side < 0) || ( radius> 0 && side > 0)) {
						return 0;
					}
				}
				return count;
			}
		}
		
		// With two points still accepted, point2 gets the side test, and the count drops to 1 if
		// it fails.
		if (count == 1 ) {
			return count;
		} else {
			/* check there's the other point */
			side = gkh(geometry, arcStart, arcEnd, *point2, *(point2 + 1));
			if (System.Math.Abs(side) > 0.001) {
				if (( radius< 0 && side < 0) || ( radius> 0 && side > 0)) {
					count = 1;
				}
			}

			return count;
		}
	}
	
	/// geometry : CGeometria*
	/// list : _RPKS**
	/// Return Type: BOOLEAN-&gt;unsigned int
	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool gkr(CGeometria* geometry, _RPKS** list) {
		_RPKS* item;
		_RPKS* next;
		
		// The head and links are held as 32-bit int values, with the next link at byte offset 36
		// of each node. Each link is read before its node is freed.
		for (item = (_RPKS*)*(int*)list; (item != null);) {
			next = (_RPKS*)*(int*)((byte*)item + 36);
			free(item);
			item = next;
		}
		*(int*)list 
			= 0;
		return true;
	}
	
	/// geometry : CGeometria*
	/// list : _RPKS**
	/// item : _RPKS*
	/// Return Type: _RPKS*
	internal static _RPKS* gkt(CGeometria* geometry, _RPKS** list, _RPKS* item) {
		_RPKS* previous;
		_RPKS* next;
		
		
		// Nothing is unlinked from an empty list or for a null item.
		if (*(int*)list == 0 || item == null) return null;
		// Nodes are doubly linked, with the previous link at offset 32 and the next at 36.
		previous = (_RPKS*)*(int*)((byte*)item + 32);
		next = (_RPKS*)*(int*)((byte*)item + 36);
		// Removing the head moves the list head to next. Example: unlinking B from A<->B<->C sets
		// A.next=C and C.prev=A, then returns C.
		if (previous == null) {
			*(int*)list = (int)next;
			if (next != null) {
				*(int*)((byte*)next + 32) = 0;
			}
		} else {
			*(int*)((byte*)previous + 36) = (int)next;
			if (next != null) {
				*(int*)((byte*)next + 32) = (int)previous;
			}
			
		}
		
		// The node is freed after unlinking, and the caller receives its successor so a loop can
		// continue past the removed node.
		free(item);
		
		return next;
	}
	
	/// geometry : CGeometria*
	/// list : _RPKS*
	/// Return Type: int
	internal static int gkv(CGeometria* geometry, _RPKS* list) {
		int count;
		count = 0;
		// Counts nodes by following the links at offset 36. A null list gives 0.
		for (; list != null; list = (_RPKS*)*(int*)((byte*)list + 36)) {
			count = count + 1;
		}
		return count;
	}
	
	/// geometry : CGeometria*
	/// list : _RPKS*
	/// Return Type: int
	internal static int gkw(CGeometria* geometry, _RPKS* list) {
		
		int count;
		count = 0;
		for (_RPKS* item = list; item != null; item = (_RPKS*)*(int*)((byte*)item + 36)) {
			// Counts only nodes whose byte at offset 8 is nonzero.
			if (*((byte*)item + 8) != 0) { 
				count = count + 1;
			}
		}
		return count;
	}
	
	/// geometry : CGeometria*
	/// list : _RPKS*
	/// Return Type: _RPKS*
	internal static _RPKS* gkx(CGeometria* geometry, _RPKS* list) {
		_RPKS* item;	
		// A null list has no tail.
		if (list == null) return null;
		// Walks until a node's next link is null and returns that last node.
		for (item = list; (_RPKS*)*(int*)((byte*)item + 36) != null; item = (_RPKS*)*(int*)((byte*)item + 36)) {
			
		}
		return item;
	}
	
}
