/*
 * Copies fixed-layout native records field by field at byte offsets, resets others to default
 * values, and maintains several pointer-linked lists: section lists kept in the five list heads of
 * a _TODO array, contour point chains, and volume entries. A section node holds a station double
 * at offset 0, a point-list pointer at 8, a next pointer at 12 and a previous pointer at 16.
 * Lookups match stations exactly, while ohj uses a 0.001 tolerance. Section point lists go through
 * nwh, nwe and nwf on the CPerfill at offset 16 of the CLibTrans. Volume entries are appended by
 * oib, summed and integrated by oie and released by oia. Pointers are stored as 32-bit ints, so
 * every layout here assumes 4-byte pointers.
 */
using System.Runtime.InteropServices;

    internal partial class Module1
    {
        /// <summary>
        /// Copies a CVarTerrenoInterseccion field by field at fixed byte offsets and returns target
        /// so calls can be chained. The byte at 1096 is reset to zero here rather than copied,
        /// whereas oel and oem carry it over from the source.
        /// </summary>
        internal static unsafe CVarTerrenoInterseccion* oeh(CVarTerrenoInterseccion* target, CVarTerrenoInterseccion* source)
        {
            *((byte*)target + 8) = *((byte*)source + 8);
            *(int*)((byte*)target + 12) = *(int*)((byte*)source + 12);
            sbyte* dst;
            sbyte* src;
            sbyte ch;
            dst = (sbyte*)((byte*)target + 16);
            src = (sbyte*)((byte*)source + 16);
            // Copies the zero-terminated string at offset 16 byte by byte, including the
            // terminator. Target bytes after the terminator keep their previous contents. The same
            // loop is used for the strings at 272, 528 and 824.
            do { ch = *src; *dst = ch; src++; dst++; } while (ch != 0);
            dst = (sbyte*)((byte*)target + 272);
            src = (sbyte*)((byte*)source + 272);
            do { ch = *src; *dst = ch; src++; dst++; } while (ch != 0);
            dst = (sbyte*)((byte*)target + 528);
            src = (sbyte*)((byte*)source + 528);
            do { ch = *src; *dst = ch; src++; dst++; } while (ch != 0);
            *(int*)((byte*)target + 784) = *(int*)((byte*)source + 784);
            *(int*)((byte*)target + 788) = *(int*)((byte*)source + 788);
            *(double*)((byte*)target + 792) = *(double*)((byte*)source + 792);
            *(double*)((byte*)target + 800) = *(double*)((byte*)source + 800);
            *(double*)((byte*)target + 808) = *(double*)((byte*)source + 808);
            *(double*)((byte*)target + 816) = *(double*)((byte*)source + 816);
            dst = (sbyte*)((byte*)target + 824);
            src = (sbyte*)((byte*)source + 824);
            do { ch = *src; *dst = ch; src++; dst++; } while (ch != 0);
            *((byte*)target + 1080) = *((byte*)source + 1080);
            *(double*)((byte*)target + 1088) = *(double*)((byte*)source + 1088);
            *(sbyte*)((byte*)target + 1096) = 0;
            return target;
        }

        /// <summary>
        /// Fills a CTerrenoInterseccion from a CVarTerrenoInterseccion using the same offsets as
        /// oeh, so both layouts must agree up to byte 1096, which is copied here. Fields beyond it,
        /// such as the list pointer at 1112 and the int at 1116, are left as they were.
        /// </summary>
        internal static unsafe CTerrenoInterseccion* oel(CTerrenoInterseccion* target, CVarTerrenoInterseccion* source)
        {
            *((byte*)target + 8) = *((byte*)source + 8);
            *(int*)((byte*)target + 12) = *(int*)((byte*)source + 12);
            sbyte* dst;
            sbyte* src;
            sbyte ch;
            dst = (sbyte*)((byte*)target + 16);
            src = (sbyte*)((byte*)source + 16);
            do { ch = *src; *dst = ch; src++; dst++; } while (ch != 0);
            dst = (sbyte*)((byte*)target + 272);
            src = (sbyte*)((byte*)source + 272);
            do { ch = *src; *dst = ch; src++; dst++; } while (ch != 0);
            dst = (sbyte*)((byte*)target + 528);
            src = (sbyte*)((byte*)source + 528);
            do { ch = *src; *dst = ch; src++; dst++; } while (ch != 0);
            *(int*)((byte*)target + 784) = *(int*)((byte*)source + 784);
            *(int*)((byte*)target + 788) = *(int*)((byte*)source + 788);
            *(double*)((byte*)target + 792) = *(double*)((byte*)source + 792);
            *(double*)((byte*)target + 800) = *(double*)((byte*)source + 800);
            *(double*)((byte*)target + 808) = *(double*)((byte*)source + 808);
            *(double*)((byte*)target + 816) = *(double*)((byte*)source + 816);
            dst = (sbyte*)((byte*)target + 824);
            src = (sbyte*)((byte*)source + 824);
            do { ch = *src; *dst = ch; src++; dst++; } while (ch != 0);
            *((byte*)target + 1080) = *((byte*)source + 1080);
            *(double*)((byte*)target + 1088) = *(double*)((byte*)source + 1088);
            *((byte*)target + 1096) = *((byte*)source + 1096);
            return target;
        }

        /// <summary>
        /// Copies one CTerrenoInterseccion into another. Besides every field oel copies, it also
        /// carries the int at 1116 and the list at 1112.
        /// </summary>
        internal static unsafe CTerrenoInterseccion* oem(CTerrenoInterseccion* target, CTerrenoInterseccion* source)
        {
            // This runs before the scalar copies. nwh receives the address of the target's list
            // slot at 1112, the source's list head at 1112 and a zero offset. ohd and ohe use the
            // same call shape to fill one section's point list from another.
            nwh((CPerfill*)((byte*)target + 1908), (_PERFILL**)((byte*)target + 1112), ((_PERFILL*)*(int*)((byte*)source + 1112)), 0.0);
            *((byte*)target + 8) = *((byte*)source + 8);
            *(int*)((byte*)target + 12) = *(int*)((byte*)source + 12);
            sbyte* dst;
            sbyte* src;
            sbyte ch;
            dst = (sbyte*)((byte*)target + 16);
            src = (sbyte*)((byte*)source + 16);
            do { ch = *src; *dst = ch; src++; dst++; } while (ch != 0);
            dst = (sbyte*)((byte*)target + 272);
            src = (sbyte*)((byte*)source + 272);
            do { ch = *src; *dst = ch; src++; dst++; } while (ch != 0);
            dst = (sbyte*)((byte*)target + 528);
            src = (sbyte*)((byte*)source + 528);
            do { ch = *src; *dst = ch; src++; dst++; } while (ch != 0);
            *(int*)((byte*)target + 784) = *(int*)((byte*)source + 784);
            *(int*)((byte*)target + 788) = *(int*)((byte*)source + 788);
            *(double*)((byte*)target + 792) = *(double*)((byte*)source + 792);
            *(double*)((byte*)target + 800) = *(double*)((byte*)source + 800);
            *(double*)((byte*)target + 808) = *(double*)((byte*)source + 808);
            *(int*)((byte*)target + 1116) = *(int*)((byte*)source + 1116);
            *(double*)((byte*)target + 816) = *(double*)((byte*)source + 816);
            dst = (sbyte*)((byte*)target + 824);
            src = (sbyte*)((byte*)source + 824);
            do { ch = *src; *dst = ch; src++; dst++; } while (ch != 0);
            *((byte*)target + 1080) = *((byte*)source + 1080);
            *(double*)((byte*)target + 1088) = *(double*)((byte*)source + 1088);
            *((byte*)target + 1096) = *((byte*)source + 1096);
            return target;
        }

        /// <summary>
        /// Copies a CLineasTaludes: the strings at 33, 289 and 552, the doubles at 8, 16 and 24,
        /// the byte at 32, the ints at 548, 808 and 812, and the doubles at 816 to 832. The bytes
        /// before offset 8 are not written.
        /// </summary>
        internal static unsafe CLineasTaludes* oeu(CLineasTaludes* target, CLineasTaludes* source)
        {
            sbyte* dst;
            sbyte* src;
            sbyte ch;
            dst = (sbyte*)((byte*)target + 33);
            src = (sbyte*)((byte*)source + 33);
            do { ch = *src; *dst = ch; src++; dst++; } while (ch != 0);
            dst = (sbyte*)((byte*)target + 289);
            src = (sbyte*)((byte*)source + 289);
            do { ch = *src; *dst = ch; src++; dst++; } while (ch != 0);
            *(double*)((byte*)target + 8) = *(double*)((byte*)source + 8);
            *(double*)((byte*)target + 16) = *(double*)((byte*)source + 16);
            *(double*)((byte*)target + 24) = *(double*)((byte*)source + 24);
            *((byte*)target + 32) = *((byte*)source + 32);
            *(int*)((byte*)target + 548) = *(int*)((byte*)source + 548);
            dst = (sbyte*)((byte*)target + 552);
            src = (sbyte*)((byte*)source + 552);
            do { ch = *src; *dst = ch; src++; dst++; } while (ch != 0);
            *(int*)((byte*)target + 808) = *(int*)((byte*)source + 808);
            *(int*)((byte*)target + 812) = *(int*)((byte*)source + 812);
            *(double*)((byte*)target + 816) = *(double*)((byte*)source + 816);
            *(double*)((byte*)target + 824) = *(double*)((byte*)source + 824);
            *(double*)((byte*)target + 832) = *(double*)((byte*)source + 832);
            return target;
        }

        internal static unsafe short ofd(CCuadricula* grid)
        {
            short result;
            // Runs ofa and then ofc on the same grid, freeing the selection set held at offset 816
            // after each round. There is no exit while both return 5100, so the loop ends only
            // when one of them returns something else, and the result is then -5001. When ofc
            // fails, the set is freed before leaving; when ofa fails, it is not.
            while (true)
            {
                if (ofa(grid) != 5100)
                {
                    result = -5001;
                    break;
                }
                if (ofc(grid) != 5100)
                {
                    acedSSFree((int*)((byte*)grid + 816));
                    result = -5001;
                    break;
                }
                acedSSFree((int*)((byte*)grid + 816));
            }
            return result;
        }

        /// <summary>
        /// Returns 5100 only when ofe and then ofg both return 5100. ofg is not called once ofe
        /// fails, and either failure gives -5001.
        /// </summary>
        internal static unsafe short ofh(CCuadricula* grid)
        {
            short result;
            if (ofe(grid) != 5100)
            {
                result = -5001;
            }
            else if (ofg(grid) != 5100)
            {
                result = -5001;
            }
            else
            {
                result = 5100;
            }
            return result;
        }

        /// <summary>
        /// Walks the contour list at offset 8 of joiner and removes closing points that repeat a
        /// contour's first point. A contour left with a single point is removed from the list
        /// through odr. Always returns true.
        /// </summary>
        internal static unsafe bool ofu(CJuntar* joiner)
        {
            _CONTORNOS* contour = ((_CONTORNOS*)*(int*)((byte*)joiner + 8));
            while (contour != null)
            {
                // Contours whose byte at 257 is set are skipped. That byte is set below whenever a
                // duplicate end point is dropped, so later calls pass over a contour already
                // trimmed.
                if (*((byte*)contour + 257) != 0)
                {
                    contour = ((_CONTORNOS*)*(int*)((byte*)contour + 264));
                }
                else
                {
                    _PUNTOS* first = ((_PUNTOS*)*(int*)((byte*)contour + 260));
                    // odp receives the chain's first point, and its result is used as the chain's
                    // last point.
                    _PUNTOS* last = odp((CMDTVar*)((byte*)joiner + 16), ((_PUNTOS*)*(int*)((byte*)contour + 260)));
                    // Treats last as a repeat of first when both X (offset 0) and Y (offset 8)
                    // differ by less than 0.001. For example, first (5.0, 2.0) and last (5.0004,
                    // 1.9995) match, so last is freed. Its predecessor, reached through the
                    // pointer at 36, becomes the new end, and that node's next pointer at 32 is
                    // cleared. This repeats for each further duplicate.
                    while (first != last && *(double*)first + 0.001 > *(double*)last
                        && *(double*)first - 0.001 < *(double*)last
                        && *(double*)((byte*)first + 8) + 0.001 > *(double*)((byte*)last + 8)
                        && *(double*)((byte*)first + 8) - 0.001 < *(double*)((byte*)last + 8))
                    {
                        *((sbyte*)contour + 257) = 1;
                        _PUNTOS* removed = last;
                        last = ((_PUNTOS*)*(int*)((byte*)last + 36));
                        free(removed);
                        *(int*)((byte*)last + 32) = 0;
                        // Trimming back to the first point leaves a one-point contour, so the loop
                        // must stop before it compares first with itself.
                        if (first == last)
                        {
                            break;
                        }
                    }
                    if (first != last)
                    {
                        contour = ((_CONTORNOS*)*(int*)((byte*)contour + 264));
                    }
                    else
                    {
                        // odr receives the list head slot at offset 8 of joiner and the one-point
                        // contour. The walk resumes at the contour odr returns.
                        contour = odr((CMDTVar*)((byte*)joiner + 16), (_CONTORNOS**)((byte*)joiner + 8), contour);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Copies a CBorrarArea: the string at 4, the single bytes and int from 2004 to 2019, the
        /// byte at 2276, and the strings at 2020, 2277 and 2533.
        /// </summary>
        internal static unsafe CBorrarArea* ofz(CBorrarArea* target, CBorrarArea* source)
        {
            sbyte* dst;
            sbyte* src;
            sbyte ch;
            dst = (sbyte*)((byte*)target + 4);
            src = (sbyte*)((byte*)source + 4);
            do { ch = *src; *dst = ch; src++; dst++; } while (ch != 0);
            *((byte*)target + 2004) = *((byte*)source + 2004);
            *((byte*)target + 2005) = *((byte*)source + 2005);
            *(int*)((byte*)target + 2008) = *(int*)((byte*)source + 2008);
            *((byte*)target + 2012) = *((byte*)source + 2012);
            *((byte*)target + 2013) = *((byte*)source + 2013);
            *((byte*)target + 2014) = *((byte*)source + 2014);
            *((byte*)target + 2015) = *((byte*)source + 2015);
            *((byte*)target + 2016) = *((byte*)source + 2016);
            *((byte*)target + 2017) = *((byte*)source + 2017);
            *((byte*)target + 2018) = *((byte*)source + 2018);
            *((byte*)target + 2019) = *((byte*)source + 2019);
            dst = (sbyte*)((byte*)target + 2020);
            src = (sbyte*)((byte*)source + 2020);
            do { ch = *src; *dst = ch; src++; dst++; } while (ch != 0);
            *((byte*)target + 2276) = *((byte*)source + 2276);
            dst = (sbyte*)((byte*)target + 2277);
            src = (sbyte*)((byte*)source + 2277);
            do { ch = *src; *dst = ch; src++; dst++; } while (ch != 0);
            dst = (sbyte*)((byte*)target + 2533);
            src = (sbyte*)((byte*)source + 2533);
            do { ch = *src; *dst = ch; src++; dst++; } while (ch != 0);
            return target;
        }

        /// <summary>
        /// Copies the double at 8 and the three bytes at 16, 17 and 18 of a CPonerElevacion.
        /// </summary>
        internal static unsafe CPonerElevacion* ogf(CPonerElevacion* target, CPonerElevacion* source)
        {
            *(double*)((byte*)target + 8) = *(double*)((byte*)source + 8);
            *((byte*)target + 16) = *((byte*)source + 16);
            *((byte*)target + 17) = *((byte*)source + 17);
            *((byte*)target + 18) = *((byte*)source + 18);
            return target;
        }

        /// <summary>
        /// Passes the sub-record at offset 516 to oaj. ogj and ogk below do the same with oan for
        /// the sub-records at offsets 264 and 1000.
        /// </summary>
        internal static unsafe void ogi(_DGENERAL* settings) { oaj((CPosicion*)((byte*)settings + 516)); }

        internal static unsafe void ogj(_DEFECTOCOPIARPPUNTO* settings) { oan((CPunto*)((byte*)settings + 264)); }

        internal static unsafe void ogk(_DEFECTOPROPIEDADESPORCAPAS* settings) { oan((CPunto*)((byte*)settings + 1000)); }

        /// <summary>
        /// Resets a Planta. It clears the bytes at 8 and 9, zeroes the nine doubles from 16 to 80,
        /// sets the doubles at 88 and 96 to -1.0 and zeroes the ints at 104 and 108. Always returns
        /// 5100.
        /// </summary>
        internal static unsafe short ogs(Planta* plan)
        {
            *((sbyte*)plan + 8) = 0;
            *((sbyte*)plan + 9) = 0;
            *(double*)((byte*)plan + 32) = 0.0;
            *(double*)((byte*)plan + 24) = 0.0;
            *(double*)((byte*)plan + 16) = 0.0;
            *(double*)((byte*)plan + 56) = 0.0;
            *(double*)((byte*)plan + 48) = 0.0;
            *(double*)((byte*)plan + 40) = 0.0;
            *(double*)((byte*)plan + 80) = 0.0;
            *(double*)((byte*)plan + 72) = 0.0;
            *(double*)((byte*)plan + 64) = 0.0;
            *(double*)((byte*)plan + 96) = -1.0;
            *(double*)((byte*)plan + 88) = -1.0;
            *(int*)((byte*)plan + 108) = 0;
            *(int*)((byte*)plan + 104) = 0;
            return 5100;
        }

        /// <summary>
        /// Reads list head number index from the _TODO array of 4-byte slots (index 2 reads offset
        /// 8). It walks that list for the section whose station equals station exactly and returns
        /// nwf's result for that section's point list. A section at that station must exist,
        /// because the walk's result is read at offset 8 directly.
        /// </summary>
        internal static unsafe int ogx(CLibTrans* library, _TODO* todo, int index, double station)
        {
            _TRANSV* section = ((_TRANSV*)*(int*)((byte*)todo + index * 4));
            while (section != null && *(double*)section != station)
            {
                section = ((_TRANSV*)*(int*)((byte*)section + 12));
            }
            return nwf((CPerfill*)((byte*)library + 16), ((_PERFILL*)*(int*)((byte*)section + 8)));
        }

        /// <summary>
        /// Releases a whole section list and returns 5100. Each node's point-list slot is handed to
        /// nwe before the node is freed, and the head is set to null at the end, so an empty list
        /// only has its head cleared.
        /// </summary>
        internal static unsafe short ogy(CLibTrans* library, _TRANSV** list)
        {
            _TRANSV* section = ((_TRANSV*)*(int*)list);
            while (section != null)
            {
                // The next pointer is read before the node is freed, because it cannot be read
                // afterwards.
                _TRANSV* next = ((_TRANSV*)*(int*)((byte*)section + 12));
                nwe((CPerfill*)((byte*)library + 16), (_PERFILL**)((byte*)section + 8));
                free(section);
                section = next;
            }
            *(int*)list = 0;
            return 5100;
        }

        /// <summary>
        /// Sorts a section list in place by ascending station using insertion sort, relinking nodes
        /// rather than copying them. An empty list returns -5001; otherwise returns 5100.
        /// </summary>
        internal static unsafe short ogz(CLibTrans* library, _TRANSV** list)
        {
            if (((_TRANSV*)*(int*)list) == null)
            {
                return -5001;
            }
            // Starts from the second node; every node before current is already in order.
            _TRANSV* current = ((_TRANSV*)*(int*)((byte*)(((_TRANSV*)*(int*)list)) + 12));
            while (current != null)
            {
                _TRANSV* following = ((_TRANSV*)*(int*)((byte*)current + 12));
                _TRANSV* position = ((_TRANSV*)*(int*)list);
                // Searches the sorted part for the first node whose station is strictly greater
                // than current's. Reaching current itself ends the search, because following is
                // the node after current. The strict comparison keeps equal stations in their
                // existing order.
                while (position != following)
                {
                    if (*(double*)current < *(double*)position)
                    {
                        break;
                    }
                    position = ((_TRANSV*)*(int*)((byte*)position + 12));
                }
                // Example: for stations 10, 30, 20, no earlier node is greater than 30. For 20,
                // position stops at 30, so 20 is unlinked and reinserted before 30, giving 10, 20,
                // 30. current is never the head here, so previous is not null.
                if (position != following)
                {
                    _TRANSV* previous = ((_TRANSV*)*(int*)((byte*)current + 16));
                    _TRANSV* next = ((_TRANSV*)*(int*)((byte*)current + 12));
                    *(int*)((byte*)previous + 12) = (int)next;
                    if (next != null)
                    {
                        *(int*)((byte*)next + 16) = (int)previous;
                    }
                    previous = ((_TRANSV*)*(int*)((byte*)position + 16));
                    *(int*)((byte*)current + 12) = (int)position;
                    *(int*)((byte*)current + 16) = (int)previous;
                    *(int*)((byte*)position + 16) = (int)current;
                    // Inserting before the head makes current the new head; otherwise the node
                    // before position now points forward to current.
                    if (position == ((_TRANSV*)*(int*)list))
                    {
                        *(int*)list = (int)current;
                    }
                    else
                    {
                        *(int*)((byte*)previous + 12) = (int)current;
                    }
                }
                // Continues with the node that followed current before it moved.
                current = following;
            }
            return 5100;
        }

        /// <summary>
        /// For each of the five lists that holds a section at sourceStation (exact match), appends
        /// a new section at newStation to the end of that list. Its point list is filled through
        /// nwh from the found section with zero offset. The new node is appended regardless of
        /// station order. On an allocation failure it returns -5001, and lists already handled keep
        /// their new section.
        /// </summary>
        internal static unsafe short ohd(CLibTrans* library, _TODO* todo, double sourceStation, double newStation)
        {
            for (short index = 0; index < 5; index++)
            {
                _TRANSV* found = ((_TRANSV*)*(int*)((byte*)todo + index * 4));
                while (found != null && *(double*)found != sourceStation)
                {
                    found = ((_TRANSV*)*(int*)((byte*)found + 12));
                }
                if (found == null)
                {
                    continue;
                }
                _TRANSV* tail = found;
                // Walks to the tail of the list, starting from the found section.
                while (((_TRANSV*)*(int*)((byte*)tail + 12)) != null)
                {
                    tail = ((_TRANSV*)*(int*)((byte*)tail + 12));
                }
                // The 24 bytes hold the station double, the point-list slot at 8 and the links at
                // 12 and 16.
                _TRANSV* section = (_TRANSV*)malloc(24u);
                if (section == null)
                {
                    return -5001;
                }
                *(double*)section = newStation;
                *(int*)((byte*)section + 8) = 0;
                *(int*)((byte*)section + 12) = 0;
                *(int*)((byte*)section + 16) = (int)tail;
                *(int*)((byte*)tail + 12) = (int)section;
                // The point-list slot was set to zero above, before nwh receives its address.
                nwh((CPerfill*)((byte*)library + 16), (_PERFILL**)((byte*)section + 8), ((_PERFILL*)*(int*)((byte*)found + 8)), 0.0);
            }
            return 5100;
        }

        /// <summary>
        /// Moves or copies the section at station from list sourceIndex to list targetIndex,
        /// shifting its points by offset. It returns 5100 except on an allocation failure, which
        /// returns -5001.
        /// </summary>
        internal static unsafe short ohe(CLibTrans* library, _TODO* todo, sbyte targetIndex, sbyte sourceIndex, double offset, double station)
        {
            _TRANSV* source = ((_TRANSV*)*(int*)((byte*)todo + sourceIndex * 4));
            while (source != null && *(double*)source != station)
            {
                source = ((_TRANSV*)*(int*)((byte*)source + 12));
            }
            // A missing source section is not an error: the method returns 5100 and changes
            // nothing.
            if (source == null)
            {
                return 5100;
            }
            // When both indices name the same list, the section is shifted in place. offset is
            // added to the double at 16 of each point, following the next pointer at 36.
            if (targetIndex == sourceIndex)
            {
                _PERFILL* point = ((_PERFILL*)*(int*)((byte*)source + 8));
                while (point != null)
                {
                    *(double*)((byte*)point + 16) += offset;
                    point = ((_PERFILL*)*(int*)((byte*)point + 36));
                }
                return 5100;
            }
            _TRANSV** head = (_TRANSV**)((byte*)todo + targetIndex * 4);
            _TRANSV* target = ((_TRANSV*)*(int*)head);
            while (target != null && *(double*)target != station)
            {
                target = ((_TRANSV*)*(int*)((byte*)target + 12));
            }
            // An existing target section at the same station has its point list released through
            // nwe and then refilled from the source with the offset.
            if (target != null)
            {
                nwe((CPerfill*)((byte*)library + 16), (_PERFILL**)((byte*)target + 8));
                nwh((CPerfill*)((byte*)library + 16), (_PERFILL**)((byte*)target + 8), ((_PERFILL*)*(int*)((byte*)source + 8)), offset);
                return 5100;
            }
            target = ((_TRANSV*)*(int*)head);
            // An empty target list gets the new section as its head.
            if (target == null)
            {
                target = (_TRANSV*)malloc(24u);
                if (target == null)
                {
                    return -5001;
                }
                *(double*)target = station;
                *(int*)((byte*)target + 16) = 0;
                *(int*)((byte*)target + 12) = 0;
                *(int*)head = (int)target;
                nwh((CPerfill*)((byte*)library + 16), (_PERFILL**)((byte*)target + 8), ((_PERFILL*)*(int*)((byte*)source + 8)), offset);
                return 5100;
            }
            // Otherwise stops at the first node whose station exceeds station, since an equal
            // station was already matched above. Null means every station in the list is lower.
            // Example: with stations 0, 20, 40 and station 30, the walk stops at 40.
            while (target != null && *(double*)target < station)
            {
                target = ((_TRANSV*)*(int*)((byte*)target + 12));
            }
            _TRANSV* section = (_TRANSV*)malloc(24u);
            if (section == null)
            {
                return -5001;
            }
            *(double*)section = station;
            *(int*)((byte*)section + 16) = 0;
            *(int*)((byte*)section + 12) = 0;
            nwh((CPerfill*)((byte*)library + 16), (_PERFILL**)((byte*)section + 8), ((_PERFILL*)*(int*)((byte*)source + 8)), offset);
            // There are three placements. The new section goes after the tail when the walk ran
            // off the end, becomes the head when the stop node has no predecessor, and otherwise
            // goes between the stop node and its predecessor (between 20 and 40 in the example).
            if (target == null)
            {
                target = ((_TRANSV*)*(int*)head);
                while (((_TRANSV*)*(int*)((byte*)target + 12)) != null)
                {
                    target = ((_TRANSV*)*(int*)((byte*)target + 12));
                }
                *(int*)((byte*)section + 16) = (int)target;
                *(int*)((byte*)target + 12) = (int)section;
            }
            else if (((_TRANSV*)*(int*)((byte*)target + 16)) == null)
            {
                *(int*)head = (int)section;
                *(int*)((byte*)section + 12) = (int)target;
                *(int*)((byte*)target + 16) = (int)section;
            }
            else
            {
                _TRANSV* previous = ((_TRANSV*)*(int*)((byte*)target + 16));
                *(int*)((byte*)previous + 12) = (int)section;
                *(int*)((byte*)section + 16) = (int)previous;
                *(int*)((byte*)section + 12) = (int)target;
                *(int*)((byte*)target + 16) = (int)section;
            }
            return 5100;
        }

        /// <summary>
        /// Computes the bounding box of every point in the sections at exactly station across the
        /// five lists. Offset 0 of bounds gets the minimum and offset 16 the maximum of each
        /// point's double at 0. Offset 24 gets the minimum and offset 8 the maximum of each point's
        /// double at 16. The ±1E+07 starting values are replaced by the first point. The method
        /// returns false when no point was seen, leaving those values with each minimum above its
        /// maximum.
        /// </summary>
        internal static unsafe bool ohi(CLibTrans* library, _TODO* todo, double station, _DRECT* bounds)
        {
            bool found = false;
            *(double*)bounds = 1E+07;
            *(double*)((byte*)bounds + 8) = -1E+07;
            *(double*)((byte*)bounds + 16) = -1E+07;
            *(double*)((byte*)bounds + 24) = 1E+07;
            for (int index = 0; index < 5; index++)
            {
                _TRANSV* section = ((_TRANSV*)*(int*)((byte*)todo + index * 4));
                while (section != null && *(double*)section != station)
                {
                    section = ((_TRANSV*)*(int*)((byte*)section + 12));
                }
                if (section == null)
                {
                    continue;
                }
                _PERFILL* point = ((_PERFILL*)*(int*)((byte*)section + 8));
                while (point != null)
                {
                    found = true;
                    if (*(double*)point < *(double*)bounds)
                    {
                        *(double*)bounds = *(double*)point;
                    }
                    if (*(double*)((byte*)point + 16) < *(double*)((byte*)bounds + 24))
                    {
                        *(double*)((byte*)bounds + 24) = *(double*)((byte*)point + 16);
                    }
                    if (*(double*)point > *(double*)((byte*)bounds + 16))
                    {
                        *(double*)((byte*)bounds + 16) = *(double*)point;
                    }
                    if (*(double*)((byte*)point + 16) > *(double*)((byte*)bounds + 8))
                    {
                        *(double*)((byte*)bounds + 8) = *(double*)((byte*)point + 16);
                    }
                    point = ((_PERFILL*)*(int*)((byte*)point + 36));
                }
            }
            return found;
        }

        /// <summary>
        /// Inserts section into list index in station order, after clearing its links. It replaces
        /// an existing node whose station is within 0.001, freeing that node. Always returns true.
        /// </summary>
        internal static unsafe bool ohj(CLibTrans* library, _TODO* todo, sbyte index, _TRANSV* section)
        {
            *(int*)((byte*)section + 16) = 0;
            *(int*)((byte*)section + 12) = 0;
            _TRANSV** head = (_TRANSV**)((byte*)todo + index * 4);
            _TRANSV* current = ((_TRANSV*)*(int*)head);
            // Stops at the first node whose station is not below the new section's station.
            while (current != null && *(double*)current < *(double*)section)
            {
                current = ((_TRANSV*)*(int*)((byte*)current + 12));
            }
            _TRANSV* neighbour;
            // When no node stops the walk, the section is appended after the tail, or becomes the
            // head of an empty list.
            if (current == null)
            {
                if (((_TRANSV*)*(int*)head) != null)
                {
                    current = ((_TRANSV*)*(int*)head);
                    while (((_TRANSV*)*(int*)((byte*)current + 12)) != null)
                    {
                        current = ((_TRANSV*)*(int*)((byte*)current + 12));
                    }
                    *(int*)((byte*)current + 12) = (int)section;
                    *(int*)((byte*)section + 16) = (int)current;
                }
                else
                {
                    *(int*)head = (int)section;
                }
            }
            else if (*(double*)current - 0.001 < *(double*)section && *(double*)current + 0.001 > *(double*)section)
            {
                *(int*)((byte*)section + 16) = (int)(((_TRANSV*)*(int*)((byte*)current + 16)));
                *(int*)((byte*)section + 12) = (int)(((_TRANSV*)*(int*)((byte*)current + 12)));
                // For a near match with the stop node, section takes over both of its links, the
                // neighbours or the head are pointed at section, and the old node is freed. Only
                // the stop node is tested. For example, an existing 9.9995 is passed by the walk
                // when 10.0 is inserted, so both nodes stay.
                if (((_TRANSV*)*(int*)((byte*)current + 16)) != null)
                {
                    neighbour = ((_TRANSV*)*(int*)((byte*)current + 16));
                    *(int*)((byte*)neighbour + 12) = (int)section;
                }
                else *(int*)head = (int)section;
                if (((_TRANSV*)*(int*)((byte*)current + 12)) != null)
                {
                    neighbour = ((_TRANSV*)*(int*)((byte*)current + 12));
                    *(int*)((byte*)neighbour + 16) = (int)section;
                }
                free(current);
            }
            else
            {
                *(int*)((byte*)section + 12) = (int)current;
                *(int*)((byte*)section + 16) = (int)(((_TRANSV*)*(int*)((byte*)current + 16)));
                // Otherwise section goes before current, and it becomes the head when current was
                // the head.
                if (current != ((_TRANSV*)*(int*)head))
                {
                    neighbour = ((_TRANSV*)*(int*)((byte*)current + 16));
                    *(int*)((byte*)current + 16) = (int)section;
                    *(int*)((byte*)neighbour + 12) = (int)section;
                }
                else
                {
                    *(int*)((byte*)current + 16) = (int)section;
                    *(int*)head = (int)section;
                }
            }
            return true;
        }

        /// <summary>
        /// Zeroes the doubles at 0 and 8 and the ints at 16 and 20 of a _MOVIDO and returns it.
        /// </summary>
        internal static unsafe _MOVIDO* ohv(_MOVIDO* item)
        {
            *(double*)item = 0.0;
            *(double*)((byte*)item + 8) = 0.0;
            *(int*)((byte*)item + 20) = 0;
            *(int*)((byte*)item + 16) = 0;
            return item;
        }

        /// <summary>
        /// Zeroes the five doubles from 0 to 32 and the four ints from 40 to 52 of a _TRANSPORTE
        /// and returns it.
        /// </summary>
        internal static unsafe _TRANSPORTE* ohw(_TRANSPORTE* item)
        {
            *(double*)item = 0.0;
            *(double*)((byte*)item + 8) = 0.0;
            *(double*)((byte*)item + 16) = 0.0;
            *(double*)((byte*)item + 24) = 0.0;
            *(double*)((byte*)item + 32) = 0.0;
            *(int*)((byte*)item + 44) = 0;
            *(int*)((byte*)item + 40) = 0;
            *(int*)((byte*)item + 52) = 0;
            *(int*)((byte*)item + 48) = 0;
            return item;
        }

        /// <summary>
        /// Frees every volume entry, reading the next pointer at 28 before each free, then clears
        /// the head at offset 4. Always returns true.
        /// </summary>
        internal static unsafe bool oia(CVolumen* volume)
        {
            _VOLUMEN* entry = ((_VOLUMEN*)*(int*)((byte*)volume + 4));
            while (entry != null)
            {
                _VOLUMEN* next = ((_VOLUMEN*)*(int*)((byte*)entry + 28));
                free(entry);
                entry = next;
            }
            *(int*)((byte*)volume + 4) = 0;
            return true;
        }

        /// <summary>
        /// Allocates a 40-byte volume entry holding pk at 0, sd at 8, st at 16 and the error byte
        /// at 24, with both links cleared. It returns the entry, or null when allocation fails.
        /// </summary>
        internal static unsafe _VOLUMEN* oib(CVolumen* volume, _VOLUMEN* previous, double pk, double st, double sd, sbyte error)
        {
            _VOLUMEN* entry = (_VOLUMEN*)malloc(40u);
            if (entry == null)
            {
                return null;
            }
            *(double*)entry = pk;
            *(double*)((byte*)entry + 16) = st;
            *(double*)((byte*)entry + 8) = sd;
            *(sbyte*)((byte*)entry + 24) = error;
            *(int*)((byte*)entry + 32) = 0;
            *(int*)((byte*)entry + 28) = 0;
            // When the list is not empty, previous must be its current tail, because the entry is
            // linked directly after it. When the list is empty, previous is ignored and the entry
            // becomes the head. oie takes pk differences between neighbours, so entries should be
            // appended in increasing pk.
            if (((_VOLUMEN*)*(int*)((byte*)volume + 4)) != null)
            {
                *(int*)((byte*)previous + 28) = (int)entry;
                *(int*)((byte*)entry + 32) = (int)previous;
            }
            else
            {
                *(int*)((byte*)volume + 4) = (int)entry;
            }
            return entry;
        }

        /// <summary>
        /// Totals sd and st over all entries into sumSd and sumSt. It then integrates both over pk
        /// with the trapezoid rule into volumeSd and volumeSt. Always returns true.
        /// </summary>
        internal static unsafe bool oie(CVolumen* volume, double* sumSd, double* sumSt, double* volumeSd, double* volumeSt)
        {
            *volumeSd = 0.0;
            *volumeSt = 0.0;
            *sumSt = 0.0;
            *sumSd = 0.0;
            if (((_VOLUMEN*)*(int*)((byte*)volume + 4)) == null)
            {
                return true;
            }
            _VOLUMEN* current = ((_VOLUMEN*)*(int*)((byte*)volume + 4));
            while (current != null)
            {
                *sumSd = *sumSd + *(double*)((byte*)current + 8);
                *sumSt = *sumSt + *(double*)((byte*)current + 16);
                current = ((_VOLUMEN*)*(int*)((byte*)current + 28));
            }
            current = ((_VOLUMEN*)*(int*)((byte*)volume + 4));
            _VOLUMEN* next = ((_VOLUMEN*)*(int*)((byte*)current + 28));
            while (next != null)
            {
                *volumeSd = *volumeSd + (*(double*)((byte*)current + 8) + *(double*)((byte*)next + 8)) / 2.0 * (*(double*)next - *(double*)current);
                *volumeSt = *volumeSt + (*(double*)((byte*)current + 16) + *(double*)((byte*)next + 16)) / 2.0 * (*(double*)next - *(double*)current);
                current = next;
                next = ((_VOLUMEN*)*(int*)((byte*)next + 28));
            }
            return true;
        }
    }
