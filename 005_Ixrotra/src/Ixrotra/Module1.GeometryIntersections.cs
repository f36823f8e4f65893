/*
 * Intersects 2D segments and lines with each other and with circles and arcs, and keeps two kinds
 * of doubly linked node lists. ntn intersects two segments or lines. ntt intersects a line with a
 * full circle, and ntu uses ntt's hits, then drops those that fall on excluded arc ends or on the
 * wrong side of the arc's chord. The sbyte end types control endpoint handling: 0 excludes both
 * ends, 2 only the start, 3 only the end, and in ntn 4 turns off the extent check. The list
 * helpers read and write links as 32-bit values at fixed byte offsets, so node layout must match
 * those offsets.
 */
using System;
	partial class Module1 {

		/// <summary>
		/// Returns whether the two segments meet and writes the point into result[0..1]. result[2]
		/// stays 0 unless a collinear overlap copies z from start2 or end2, so result and, on that
		/// path, start2 and end2 need at least three doubles. A false return after the crossing is
		/// computed leaves that crossing in result.
		/// </summary>
		internal static unsafe bool ntn(CGeometria* geometry, double* start1, double* end1, double* start2, double* end2, double* result, sbyte type1, sbyte type2, double precision) {
			result[0] = 0d;
			result[1] = 0d;
			result[2] = 0d;
			bool found;
			double b1, c1;
			// a is each segment's dy. With b = -dx and c below, each line satisfies a*x + b*y = c.
			double a1 = end1[1] - start1[1];
			double b2;
			double a2 = end2[1] - start2[1];
			// Exact zero test: both segments are horizontal. If their y values differ, they are
			// parallel and cannot meet.
			if (a1 == 0d && a2 == 0d) {
				if (start1[1] != start2[1]) {
					found = false;
				} else if (type1 == 4) {
					result[0] = end2[0];
					if (start1[0] + precision > end2[0] && start1[0] - precision < end2[0] || end1[0] + precision > end2[0] && end1[0] - precision < end2[0]) {
						result[0] = start2[0];
					}
					result[1] = start2[1];
					found = true;
				} else if (type2 == 4) {
					result[0] = end1[0];
					if (start2[0] + precision > end1[0] && start2[0] - precision < end1[0] || end2[0] + precision > end1[0] && end2[0] - precision < end1[0]) {
						result[0] = start1[0];
					}
					result[1] = start2[1];
					found = true;
				} else {
					// For horizontal overlaps, an endpoint of segment 2 inside segment 1's x range
					// is returned first. Otherwise segment 1's lower-x endpoint is returned if
					// segment 2 covers it. Example: segment 1 at x 0..4 and segment 2 from 6 to 3
					// give x = 3, because start2 is outside and end2 is inside.
					if (end1[0] > start1[0]) {
						if (start2[0] >= start1[0] && start2[0] <= end1[0]) {
							result[0] = start2[0];
							result[1] = start2[1];
							return true;
						}
						if (end2[0] >= start1[0] && end2[0] <= end1[0]) {
							result[0] = end2[0];
							result[1] = end2[1];
							return true;
						}
						if (start2[0] < end2[0]) {
							if (start2[0] <= start1[0] && end2[0] >= start1[0]) {
								result[0] = start1[0];
								result[1] = start1[1];
								return true;
							}
						} else if (end2[0] <= start1[0] && start2[0] >= start1[0]) {
							result[0] = start1[0];
							result[1] = start1[1];
							return true;
						}
					} else {
						if (start2[0] >= end1[0] && start2[0] <= start1[0]) {
							result[0] = start2[0];
							result[1] = start2[1];
							return true;
						}
						if (end2[0] >= end1[0] && end2[0] <= start1[0]) {
							result[0] = end2[0];
							result[1] = end2[1];
							return true;
						}
						if (start2[0] < end2[0]) {
							if (start2[0] <= end1[0] && end2[0] >= end1[0]) {
								result[0] = end1[0];
								result[1] = end1[1];
								return true;
							}
						} else if (end2[0] <= end1[0] && start2[0] >= end1[0]) {
							result[0] = end1[0];
							result[1] = end1[1];
							return true;
						}
					}
					found = false;
				}
			} else {
				// This branch is reached only when the segments are not both horizontal.
				b1 = -(end1[0] - start1[0]);
				b2 = -(end2[0] - start2[0]);
				// Both segments are vertical. The same overlap logic as the horizontal case runs
				// on y instead of x.
				if (b1 == 0d && b2 == 0d) {
					if (start1[0] != start2[0]) {
						found = false;
					} else if (type1 == 4) {
						result[0] = start2[0];
						result[1] = end2[1];
						if (start1[1] + precision > end2[1] && start1[1] - precision < end2[1] || end1[1] + precision > end2[1] && end1[1] - precision < end2[1]) {
							result[1] = start2[1];
						}
						found = true;
					} else if (type2 == 4) {
						result[0] = start2[0];
						result[1] = end1[1];
						if (start2[1] + precision > end1[1] && start2[1] - precision < end1[1] || end2[1] + precision > end1[1] && end2[1] - precision < end1[1]) {
							result[1] = start1[1];
						}
						found = true;
					} else {
						if (end1[1] > start1[1]) {
							if (start2[1] >= start1[1] && start2[1] <= end1[1]) {
								result[0] = start2[0];
								result[1] = start2[1];
								return true;
							}
							if (end2[1] >= start1[1] && end2[1] <= end1[1]) {
								result[0] = end2[0];
								result[1] = end2[1];
								return true;
							}
							if (start2[1] < end2[1]) {
								if (start2[1] <= start1[1] && end2[1] >= start1[1]) {
									result[0] = start1[0];
									result[1] = start1[1];
									return true;
								}
							} else if (end2[1] <= start1[1] && start2[1] >= start1[1]) {
								result[0] = start1[0];
								result[1] = start1[1];
								return true;
							}
						} else {
							if (start2[1] >= end1[1] && start2[1] <= start1[1]) {
								result[0] = start2[0];
								result[1] = start2[1];
								return true;
							}
							if (end2[1] >= end1[1] && end2[1] <= start1[1]) {
								result[0] = end2[0];
								result[1] = end2[1];
								return true;
							}
							if (start2[1] < end2[1]) {
								if (start2[1] <= end1[1] && end2[1] >= end1[1]) {
									result[0] = end1[0];
									result[1] = end1[1];
									return true;
								}
							} else if (end2[1] <= end1[1] && start2[1] >= end1[1]) {
								result[0] = end1[0];
								result[1] = end1[1];
								return true;
							}
						}
						found = false;
					}
				} else {
					// Worked example: segment 1 (0,0)-(2,0) and segment 2 (1,-1)-(1,1) give a1=0,
					// b1=-2, c1=0 and a2=2, b2=0, c2=2.
					c1 = start1[0] * (end1[1] - start1[1]) - start1[1] * (end1[0] - start1[0]);
					double c2 = start2[0] * (end2[1] - start2[1]) - start2[1] * (end2[0] - start2[0]);
					// Cramer's determinant. For the example, det = 0*0 - (-2)*2 = 4, and zero
					// means parallel lines.
					double det = a1 * b2 - b1 * a2;
					double length1, length2, fromStart, fromEnd, across;
					// For nearly parallel lines, the absolute nth value for start2 against segment
					// 1, compared with precision, decides whether the lines count as collinear.
					if (det < 1e-07 && det > -1e-07) {
						det = System.Math.Abs(nth(geometry, start1, end1, start2[0], start2[1]));
						if (det > precision) {
							found = false;
						} else if (type1 == 4) {
							result[0] = end2[0];
							result[1] = end2[1];
							if (start1[0] + precision > end2[0] && start1[0] - precision < end2[0] || end1[0] + precision > end2[0] && end1[0] - precision < end2[0]) {
								result[0] = start2[0];
								result[1] = start2[1];
							}
							found = true;
						} else if (type2 == 4) {
							result[0] = end1[0];
							result[1] = end1[1];
							if (start2[0] + precision > end1[0] && start2[0] - precision < end1[0] || end2[0] + precision > end1[0] && end2[0] - precision < end1[0]) {
								result[0] = start1[0];
								result[1] = start1[1];
							}
							found = true;
						} else {
							// ntf values are used as distances. If start2 sits on start1 and end2
							// lies length1+length2 from end1, segment 2 runs away from segment 1
							// and shares only that end, so there is no hit. The next test is the
							// mirror case at end1.
							fromStart = ntf(geometry, start1, start2);
							fromEnd = ntf(geometry, end1, start2);
							length1 = ntf(geometry, start1, end1);
							across = ntf(geometry, end1, end2);
							length2 = ntf(geometry, start2, end2);
							if (fromStart < precision && fromStart > -precision && fromEnd < length1 + precision && fromEnd > length1 - precision && across < length1 + length2 + precision && across > length1 + length2 - precision) {
								found = false;
							} else {
								across = ntf(geometry, start1, end2);
								if (fromEnd < precision && fromEnd > -precision && fromStart < length1 + precision && fromStart > length1 - precision && across < length1 + length2 + precision && across > length1 + length2 - precision) {
									found = false;
								} else if (fromStart + fromEnd < length1 + precision && fromStart + fromEnd > length1 - precision) {
									result[0] = start2[0];
									result[1] = start2[1];
									result[2] = start2[2];
									found = true;
								} else {
									// The same three tests are repeated for end2.
									fromStart = ntf(geometry, start1, end2);
									fromEnd = ntf(geometry, end1, end2);
									across = ntf(geometry, end1, start2);
									length2 = ntf(geometry, start2, end2);
									if (fromStart < precision && fromStart > -precision && fromEnd < length1 + precision && fromEnd > length1 - precision && across < length1 + length2 + precision && across > length1 + length2 - precision) {
										found = false;
									} else {
										across = ntf(geometry, start1, start2);
										if (fromEnd < precision && fromEnd > -precision && fromStart < length1 + precision && fromStart > length1 - precision && across < length1 + length2 + precision && across > length1 + length2 - precision) {
											found = false;
										} else if (fromStart + fromEnd < length1 + precision && fromStart + fromEnd > length1 - precision) {
											result[0] = end2[0];
											result[1] = end2[1];
											result[2] = end2[2];
											found = true;
										} else {
											found = false;
										}
									}
								}
							}
						}
					} else {
						// Cramer's rule. The example gives x = (0 - (-2)*2)/4 = 1 and y = (0*2 -
						// 0*2)/4 = 0.
						result[0] = (c1 * b2 - b1 * c2) / det;
						result[1] = (a1 * c2 - c1 * a2) / det;
						result[2] = 0d;
						// A crossing within precision of an excluded end is rejected: start for
						// types 0 and 2, end for types 0 and 3. This runs for each segment.
						if (result[0] + precision > start1[0] && result[0] - precision < start1[0] && result[1] + precision > start1[1] && result[1] - precision < start1[1]) {
							if (type1 == 0 || type1 == 2) {
								return false;
							}
						}
						if (result[0] + precision > end1[0] && result[0] - precision < end1[0] && result[1] + precision > end1[1] && result[1] - precision < end1[1]) {
							if (type1 == 0 || type1 == 3) {
								return false;
							}
						}
						if (result[0] + precision > start2[0] && result[0] - precision < start2[0] && result[1] + precision > start2[1] && result[1] - precision < start2[1]) {
							if (type2 == 0 || type2 == 2) {
								return false;
							}
						}
						if (result[0] + precision > end2[0] && result[0] - precision < end2[0] && result[1] + precision > end2[1] && result[1] - precision < end2[1]) {
							if (type2 == 0 || type2 == 3) {
								return false;
							}
						}
						// Extent check, skipped for type 4. Example: on the length-2 segment, a
						// crossing at (3,0) has fromStart 3 > 2 + precision and is rejected.
						// Points inside have fromStart + fromEnd ≈ length.
						if (type1 != 4) {
							length1 = ntf(geometry, start1, end1);
							fromStart = ntf(geometry, start1, result);
							fromEnd = ntf(geometry, end1, result);
							if (fromStart > length1 || fromEnd > length1) {
								if (fromStart > length1 && fromStart > length1 + precision) {
									return false;
								}
								if (fromEnd > length1 && fromEnd > length1 + precision) {
									return false;
								}
							} else if (fromStart + fromEnd > length1 + precision) {
								return false;
							}
						}
						if (type2 != 4) {
							length2 = ntf(geometry, start2, end2);
							fromStart = ntf(geometry, start2, result);
							fromEnd = ntf(geometry, end2, result);
							if (fromStart > length2 || fromEnd > length2) {
								if (fromStart > length2 && fromStart > length2 + precision) {
									return false;
								}
								if (fromEnd > length2 && fromEnd > length2 + precision) {
									return false;
								}
							} else if (fromStart + fromEnd > length2 + precision) {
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
		/// Frees every node from the head by following the next link at byte offset 8, then zeroes
		/// the head. It always returns true.
		/// </summary>
		internal static unsafe bool nto(CGeometria* geometry, _PREAL** list) {
			_PREAL* node = ((_PREAL*)*(int*)list);
			while (node != null) {
				// The next link is read before free, because the node's memory must not be read
				// after it is freed.
				_PREAL* next = ((_PREAL*)*(int*)((byte*)node + 8));
				free((void*)node);
				node = next;
			}
			*(int*)list = 0;
			return true;
		}

		/// <summary>
		/// Unlinks node from the doubly linked list, frees it, and returns its successor. That is
		/// null if the node was last, or if the list is empty or node is null. The back link is at
		/// offset 12 and the next link at offset 8. node must belong to this list.
		/// </summary>
		internal static unsafe _PREAL* ntr(CGeometria* geometry, _PREAL** list, _PREAL* node) {
			_PREAL* next;
			_PREAL* previous;
			_PREAL* result;
			if (((_PREAL*)*(int*)list) == null || node == null) {
				result = null;
			} else {
				previous = ((_PREAL*)*(int*)((byte*)node + 12));
				next = ((_PREAL*)*(int*)((byte*)node + 8));
				// A node with no predecessor is the head, so the head moves to next and next's
				// back link is cleared.
				if (previous == null) {
					*(int*)list = (int)next;
					if (next != null) {
						*(int*)((byte*)next + 12) = 0;
					}
				} else {
					*(int*)((byte*)previous + 8) = (int)next;
					if (next != null) {
						*(int*)((byte*)next + 12) = (int)previous;
					}
				}
				free((void*)node);
				result = next;
			}
			return result;
		}

		/// <summary>
		/// Walks the next links at offset 8 and returns the last node, or null for an empty list.
		/// </summary>
		internal static unsafe _PREAL* nts(CGeometria* geometry, _PREAL* list) {
			_PREAL* last;
			if (list == null) {
				last = null;
			} else {
				last = list;
				while (((_PREAL*)*(int*)((byte*)last + 8)) != null) {
					last = ((_PREAL*)*(int*)((byte*)last + 8));
				}
			}
			return last;
		}

		/// <summary>
		/// Returns 0, 1 or 2 intersections of the line through start and end with the circle.
		/// point1 holds the first valid hit, and point2 is meaningful only when the count is 2.
		/// recta true treats the line as unbounded; otherwise endType excludes ends as elsewhere,
		/// with a fixed tolerance of 0.001.
		/// </summary>
		internal static unsafe sbyte ntt(CGeometria* geometry, double* start, double* end, double radius, double* center, double* point1, double* point2, bool recta, sbyte endType) {
			point1[2] = 0d;
			point1[1] = 0d;
			point1[0] = 0d;
			point2[2] = 0d;
			point2[1] = 0d;
			point2[0] = 0d;
			// The line is written as dy*x + dx*y + lineConstant = 0. dx is negated (start minus
			// end) to make this form hold at start.
			double dy = end[1] - start[1];
			double dx = start[0] - end[0];
			double lineConstant = -start[0] * (end[1] - start[1]) + start[1] * (end[0] - start[0]);
			double length = 0d;
			double middleY = 0d;
			// A nearly horizontal line is flattened to y = midpoint of the two end y values, so x
			// can be solved directly.
			if (System.Math.Abs(dy) < 0.001) {
				dy = 0d;
				middleY = start[1] + (end[1] - start[1]) / 2d;
			}
			// The circle is expanded as x² + y² + centerX*x + centerY*y + circleConstant = 0.
			double centerX = -2d * center[0];
			double centerY = -2d * center[1];
			double circleConstant = center[0] * center[0] + center[1] * center[1] - radius * radius;
			sbyte count;
			// Both components are zero (dy only after flattening), so the line is degenerate and
			// yields no points.
			if (dy == 0d && dx == 0d) {
				count = 0;
			} else {
				double qa, qb, qc;
				if (dy == 0d) {
					qa = 1d;
					qb = centerX;
					qc = middleY * middleY + centerY * middleY + circleConstant;
				} else {
					// x = -(dx*y + lineConstant)/dy is substituted into the circle, and the result
					// is multiplied by dy² to get a quadratic in y.
					qa = dx * dx + dy * dy;
					qb = 2d * dx * lineConstant - dy * centerX * dx + centerY * dy * dy;
					qc = lineConstant * lineConstant - centerX * lineConstant * dy + dy * dy * circleConstant;
				}
				double discriminant = qb * qb - 4d * qa * qc;
				if (discriminant < 0d) {
					count = 0;
				} else {
					double fromStart, fromEnd;
					sbyte firstValid, secondValid;
					if (dy == 0d) {
						point1[1] = middleY;
					} else {
						// The root with +sqrt comes first. x is then recovered from the line
						// equation.
						point1[1] = (-qb + System.Math.Sqrt(discriminant)) / (2d * qa);
					}
					if (dy == 0d) {
						point1[0] = (-qb + System.Math.Sqrt(discriminant)) / (2d * qa);
					} else {
						point1[0] = -(dx * point1[1] + lineConstant) / dy;
					}
					// Each candidate passes through nte with the center, |radius| and the ntd
					// value for center and point before the extent tests.
					nte(geometry, point1, center, System.Math.Abs(radius), ntd(geometry, center, point1));
					firstValid = 1;
					if (!recta) {
						fromStart = ntf(geometry, start, point1);
						fromEnd = ntf(geometry, end, point1);
						length = ntf(geometry, start, end);
						// A hit within 0.001 of an end is rejected if endType excludes that end. A
						// hit strictly between the ends, where distances sum to length, stays
						// valid. Anything else lies outside the segment.
						if (fromStart < 0.001 || fromEnd < 0.001) {
							if (endType == 2 || endType == 0) {
								if (fromStart < 0.001) {
									firstValid = 0;
								}
							}
							if (endType == 3 || endType == 0) {
								if (fromEnd < 0.001) {
									firstValid = 0;
								}
							}
						} else if (fromStart + fromEnd + 0.001 > length && fromStart + fromEnd - 0.001 < length) {
							if (endType == 2 || endType == 0) {
								if (fromStart < 0.001) {
									firstValid = 0;
								}
							}
							if (endType == 3 || endType == 0) {
								if (fromEnd < 0.001) {
									firstValid = 0;
								}
							}
						} else {
							firstValid = 0;
						}
					}
					// A zero discriminant means a tangent line, so there is a single hit only.
					if (discriminant == 0d) {
						if (firstValid != 0) {
							count = 1;
						} else {
							count = 0;
						}
					} else {
						if (dy == 0d) {
							point2[1] = middleY;
						} else {
							point2[1] = (-qb - System.Math.Sqrt(discriminant)) / (2d * qa);
						}
						if (dy == 0d) {
							point2[0] = (-qb - System.Math.Sqrt(discriminant)) / (2d * qa);
						} else {
							point2[0] = -(dx * point2[1] + lineConstant) / dy;
						}
						nte(geometry, point2, center, System.Math.Abs(radius), ntd(geometry, center, point2));
						secondValid = 1;
						if (!recta) {
							fromStart = ntf(geometry, start, point2);
							fromEnd = ntf(geometry, end, point2);
							if (fromStart < 0.001 || fromEnd < 0.001) {
								if (endType == 2 || endType == 0) {
									if (fromStart < 0.001) {
										secondValid = 0;
									}
								}
								if (endType == 3 || endType == 0) {
									if (fromEnd < 0.001) {
										secondValid = 0;
									}
								}
							} else if (fromStart + fromEnd + 0.001 > length && fromStart + fromEnd - 0.001 < length) {
								if (endType == 2 || endType == 0) {
									if (fromStart < 0.001) {
										secondValid = 0;
									}
								}
								if (endType == 3 || endType == 0) {
									if (fromEnd < 0.001) {
										secondValid = 0;
									}
								}
							} else {
								secondValid = 0;
							}
						}
						// The result is compacted. If only the second hit is valid, it is copied
						// into point1 so callers can read the count from point1 onward.
						if (firstValid == 0 && secondValid == 0) {
							count = 0;
						} else if (firstValid != 0 && secondValid == 0) {
							count = 1;
						} else if (firstValid != 0 && secondValid != 0) {
							count = 2;
						} else {
							point1[0] = point2[0];
							point1[1] = point2[1];
							point1[2] = point2[2];
							count = 1;
						}
					}
				}
			}
			return count;
		}

		/// <summary>
		/// Intersects the segment with an arc of the circle. The arc's ends are arcStart and
		/// arcEnd, and the sign of radius selects which side of their chord the arc occupies. Hits
		/// on the chord side matching radius's sign are dropped. Returns the count left in point1
		/// and point2.
		/// </summary>
		internal static unsafe sbyte ntu(CGeometria* geometry, double* center, double radius, double unused, double* arcStart, double* arcEnd, double* lineStart, double* lineEnd, double* point1, double* point2, sbyte arcEndType, sbyte lineEndType) {
			sbyte count = ntt(geometry, lineStart, lineEnd, System.Math.Abs(radius), center, point1, point2, false, lineEndType);
			double side;
			if (count == 0) {
				return 0;
			}
			// point2 is dropped first if it falls on an excluded arc end.
			if (count == 2) {
				if (arcEndType == 2 || arcEndType == 0) {
					if (point2[0] + 0.001 > arcStart[0] && point2[0] - 0.001 < arcStart[0] && point2[1] + 0.001 > arcStart[1] && point2[1] - 0.001 < arcStart[1]) {
						count = 1;
					}
				}
				if (arcEndType == 3 || arcEndType == 0) {
					if (point2[0] + 0.001 > arcEnd[0] && point2[0] - 0.001 < arcEnd[0] && point2[1] + 0.001 > arcEnd[1] && point2[1] - 0.001 < arcEnd[1]) {
						count = 1;
					}
				}
			}
			// If point1 falls on an excluded arc end, a count of 1 leaves nothing. Otherwise
			// point2 moves into point1.
			if (arcEndType == 2 || arcEndType == 0) {
				if (point1[0] + 0.001 > arcStart[0] && point1[0] - 0.001 < arcStart[0] && point1[1] + 0.001 > arcStart[1] && point1[1] - 0.001 < arcStart[1]) {
					if (count == 1) {
						return 0;
					}
					point1[0] = point2[0];
					point1[1] = point2[1];
					point1[2] = point2[2];
					count = 1;
				}
			}
			if (arcEndType == 3 || arcEndType == 0) {
				if (point1[0] + 0.001 > arcEnd[0] && point1[0] - 0.001 < arcEnd[0] && point1[1] + 0.001 > arcEnd[1] && point1[1] - 0.001 < arcEnd[1]) {
					if (count == 1) {
						return 0;
					}
					point1[0] = point2[0];
					point1[1] = point2[1];
					point1[2] = point2[2];
					count = 1;
				}
			}
			// Points within 0.001 of the chord line are kept regardless of sign. A rejected point1
			// is replaced by point2, which gets the same test.
			side = nth(geometry, arcStart, arcEnd, point1[0], point1[1]);
			if (System.Math.Abs(side) > 0.001) {
				if (radius < 0d && side < 0d || radius > 0d && side > 0d) {
					if (count == 1) {
						return 0;
					}
					point1[0] = point2[0];
					point1[1] = point2[1];
					point1[2] = point2[2];
					count = 1;
					side = nth(geometry, arcStart, arcEnd, point1[0], point1[1]);
					if (System.Math.Abs(side) > 0.001) {
						if (radius < 0d && side < 0d || radius > 0d && side > 0d) {
							return 0;
						}
					}
					return count;
				}
			}
			// With two hits left, only point2 still needs the side test.
			if (count != 1) {
				side = nth(geometry, arcStart, arcEnd, point2[0], point2[1]);
				if (System.Math.Abs(side) > 0.001) {
					if (radius < 0d && side < 0d || radius > 0d && side > 0d) {
						count = 1;
					}
				}
			}
			return count;
		}

		/// <summary>
		/// Frees every node of the other list kind, following the next link at byte offset 36, then
		/// zeroes the head. It always returns true.
		/// </summary>
		internal static unsafe bool ntv(CGeometria* geometry, _RPKS** list) {
			_RPKS* node = ((_RPKS*)*(int*)list);
			while (node != null) {
				_RPKS* next = ((_RPKS*)*(int*)((byte*)node + 36));
				free((void*)node);
				node = next;
			}
			*(int*)list = 0;
			return true;
		}

		/// <summary>
		/// Unlinks node, frees it, and returns its successor, the same way as ntr but with the back
		/// link at offset 32 and the next link at offset 36. Returns null for an empty list or a
		/// null node.
		/// </summary>
		internal static unsafe _RPKS* ntx(CGeometria* geometry, _RPKS** list, _RPKS* node) {
			_RPKS* next;
			_RPKS* previous;
			_RPKS* result;
			if (((_RPKS*)*(int*)list) == null || node == null) {
				result = null;
			} else {
				previous = ((_RPKS*)*(int*)((byte*)node + 32));
				next = ((_RPKS*)*(int*)((byte*)node + 36));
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
				free((void*)node);
				result = next;
			}
			return result;
		}

		/// <summary>
		/// Counts nodes from node to the end by following the next link at offset 36. A null node
		/// gives 0.
		/// </summary>
		internal static unsafe int ntz(CGeometria* geometry, _RPKS* node) {
			int count = 0;
			while (node != null) {
				node = ((_RPKS*)*(int*)((byte*)node + 36));
				count = count + 1;
			}
			return count;
		}
	}
