internal unsafe partial class Module1
{
    /// <summary>
    /// Unlinks node from a doubly linked _PERFILL list and frees it. Int slot 8 of a node holds its
    /// previous pointer and int slot 9 its next pointer. Returns the node that followed it, so a
    /// caller can delete while walking forward. Example: for A&lt;-&gt;B&lt;-&gt;C, removing B
    /// links A to C and returns C. It does not check that node belongs to the list.
    /// </summary>
    internal static _PERFILL* nwp(CPerfill* profile, _PERFILL** first, _PERFILL* node)
    {
        _PERFILL* result;
        // An empty list or a null node changes nothing and yields null.
        if (*((int*)first) == 0 || node == null)
        {
            result = null;
        }
        else
        {
            _PERFILL* previous = (_PERFILL*)*((int*)node+8);
            _PERFILL* next = (_PERFILL*)*((int*)node+9);
            // A node with no previous is the head, so the head moves to next, and next's previous
            // is cleared so that it reads as the new head.
            if (previous == null)
            {
                *((int*)first) = (int)next;
                if (next != null)
                {
                    *((int*)next+8) = 0;
                }
            }
            else
            {
                *((int*)previous+9) = (int)next;
                // For a middle or tail node the neighbours are bridged; when the tail is removed,
                // next is null and only previous's next link is cleared.
                if (next != null)
                {
                    *((int*)next+8) = (int)previous;
                }
            }
            // The node is freed only after both links are repaired, because the neighbour pointers
            // were read from it; the caller must not touch node afterwards.
            Module1.free(node);
            result = next;
        }
        return result;
    }
    /// <summary>
    /// Reverses the _PERFILL list in place and always returns true. It walks to the tail, makes the
    /// tail the new head, then swaps the previous and next slots (8 and 9) of each node going back
    /// toward the old head. Example: A&lt;-&gt;B&lt;-&gt;C becomes C&lt;-&gt;B&lt;-&gt;A with C as
    /// head. An empty list or a single node ends up with the same order.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool nwq(CPerfill* profile, _PERFILL** first)
    {
        bool result;
        if (*((int*)first) == 0)
        {
            result = true;
        }
        else
        {
            _PERFILL* node = (_PERFILL*)*((int*)first);
            // Finds the tail by following next links until one is zero.
            while (*((int*)node+9) != 0)
            {
                node = (_PERFILL*)*((int*)node+9);
            }
            *((int*)first) = (int)node;
            _PERFILL* previous = null;
            while (true)
            {
                // The old previous is captured first because it becomes this node's new next and
                // is also the step to the next node to process.
                int oldPrevious = *((int*)node+8);
                *((int*)node+9) = oldPrevious;
                *((int*)node+8) = (int)previous;
                // Only the old head had no previous, so its new next is zero and the walk stops
                // there.
                if (*((int*)node+9) == 0)
                    break;
                previous = node;
                node = (_PERFILL*)*((int*)node+9);
            }
            *((int*)node+8) = (int)previous;
            result = true;
        }
        return result;
    }
    /// <summary>
    /// Frees every Planta node in the chain, following the next pointer at int slot 26 (byte offset
    /// 104), then zeroes the caller's head so it no longer refers to freed memory. It returns the
    /// constant 5100 whatever the list held, including an empty list.
    /// </summary>
    internal static int nwu(libreria* library, Planta** first)
    {
        Planta* node = (Planta*)*((int*)first);
        while (node != null)
        {
            // next must be read before free, since the node's memory may not be read once
            // released.
            Planta* next = (Planta*)*((int*)node+26);
            Module1.free(node);
            node = next;
        }
        *((int*)first) = 0;
        return 5100;
    }
    /// <summary>
    /// Counts Planta nodes by following int slot 26 from first; a null first gives 0. The head is
    /// passed by value, so nothing in the list is changed.
    /// </summary>
    internal static int nwy(libreria* library, Planta* first)
    {
        int count = 0;
        for (Planta* node = first; node != null; node = (Planta*)*((int*)node+26))
        {
            count = count+1;
        }
        return count;
    }
    /// <summary>
    /// Same unlink-and-free as nwp, but for Planta nodes, whose previous pointer is int slot 27 and
    /// next pointer is int slot 26. Returns the following node, or null when the list is empty or
    /// node is null.
    /// </summary>
    internal static Planta* nxk(libreria* library, Planta** first, Planta* node)
    {
        Planta* result;
        if (*((int*)first) == 0 || node == null)
        {
            result = null;
        }
        else
        {
            Planta* previous = (Planta*)*((int*)node+27);
            Planta* next = (Planta*)*((int*)node+26);
            if (previous == null)
            {
                *((int*)first) = (int)next;
                if (next != null)
                {
                    *((int*)next+27) = 0;
                }
            }
            else
            {
                *((int*)previous+26) = (int)next;
                if (next != null)
                {
                    *((int*)next+27) = (int)previous;
                }
            }
            Module1.free(node);
            result = next;
        }
        return result;
    }
    /// <summary>
    /// Sets up a growable array header of four ints: data pointer, physical length (capacity),
    /// logical length and grow length. It allocates initPhysicalLength 4-byte AcDbObjectId slots
    /// and zeroes each one. The logical length always starts at 0, so the array is empty but has
    /// room reserved.
    /// </summary>
    internal static bq* nyy(bq* array, int initPhysicalLength, int initGrowLength)
    {
        *((int*)array) = 0;
        *((int*)array+1) = initPhysicalLength;
        *((int*)array+2) = 0;
        *((int*)array+3) = initGrowLength;
        // A zero or negative initial capacity skips the allocation, leaving the data pointer at 0.
        if (*((int*)array+1) > 0)
        {
            uint count = (uint)(*((int*)array+1));
            uint size;
            // 1073741823 is the largest count whose byte size (count*4) fits in a uint. Larger
            // counts ask for the maximum uint size rather than letting the multiply wrap to a
            // small size; for example, 1073741824*4 would wrap to 0.
            if (count <= 1073741823)
            {
                size = count*4;
            }
            else
            {
                size = 4294967295;
            }
            AcDbObjectId* buffer = (AcDbObjectId*)(Crt.newArray(size));
            bool constructed = false;
            AcDbObjectId* items;
            try
            {
                if (buffer != null)
                {
                    int remaining = (int)count;
                    void* cursor = buffer;
                    // remaining is decremented before the test, so the body runs exactly count
                    // times; with count 3 it zeroes bytes 0-3, 4-7 and 8-11.
                    while (true)
                    {
                        remaining = remaining-1;
                        if (remaining < 0)
                            break;
                        *((int*)cursor) = 0;
                        cursor = (void*)((byte*)cursor+4);
                    }
                    items = buffer;
                }
                else
                {
                    items = null;
                }
                // constructed becomes true only when the zeroing finishes normally. If an
                // exception leaves the try block first, the finally releases the buffer so it is
                // not left unowned.
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Crt.deleteArray(buffer);
                }
            }
            *((int*)array) = (int)items;
            // When the allocation returned null, the capacity is reset to 0 so that the header
            // never claims room it does not have.
            if (*((int*)array) == 0)
            {
                *((int*)array+1) = 0;
            }
        }
        return array;
    }
    /// <summary>
    /// Releases the element buffer of an nyy array when one is present. The header's length fields
    /// are left as they are.
    /// </summary>
    internal static void nyz(bq* array)
    {
        if (*((int*)array) != 0)
        {
            Crt.deleteArray((void*)*((int*)array));
        }
    }
    /// <summary>
    /// Same setup as nyy, for 16-byte AcGePoint2d elements; each element's two doubles are zeroed.
    /// 268435455 is the largest count whose size (count*16) fits in a uint; larger counts request
    /// the maximum uint size.
    /// </summary>
    internal static xo* nza(xo* array, int initPhysicalLength, int initGrowLength)
    {
        *((int*)array) = 0;
        *((int*)array+1) = initPhysicalLength;
        *((int*)array+2) = 0;
        *((int*)array+3) = initGrowLength;
        if (*((int*)array+1) > 0)
        {
            uint count = (uint)(*((int*)array+1));
            uint size;
            if (count <= 268435455)
            {
                size = count*16;
            }
            else
            {
                size = 4294967295;
            }
            AcGePoint2d* buffer = (AcGePoint2d*)(Crt.newArray(size));
            bool constructed = false;
            AcGePoint2d* items;
            try
            {
                if (buffer != null)
                {
                    int remaining = (int)count;
                    void* cursor = buffer;
                    while (true)
                    {
                        remaining = remaining-1;
                        if (remaining < 0)
                            break;
                        *((double*)cursor) = 0;
                        *((double*)cursor+1) = 0;
                        cursor = (void*)((byte*)cursor+16);
                    }
                    items = buffer;
                }
                else
                {
                    items = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Crt.deleteArray(buffer);
                }
            }
            *((int*)array) = (int)items;
            if (*((int*)array) == 0)
            {
                *((int*)array+1) = 0;
            }
        }
        return array;
    }
    /// <summary>
    /// Releases the AcGePoint2d buffer of an nza array when the data pointer is non-zero.
    /// </summary>
    internal static void nzb(xo* array)
    {
        if (*((int*)array) != 0)
        {
            Crt.deleteArray((void*)*((int*)array));
        }
    }
    /// <summary>
    /// Sets the logical length of an AcGePoint2d array, first growing its capacity through nzd when
    /// length exceeds it. Below 64 KiB of storage the step equals the current capacity, which
    /// doubles it; above that the step is fixed at 4096 elements (4096*16 = 65536 bytes). The step
    /// is raised to the stored grow length if that is larger, and capacity is never set below
    /// length. Example: capacity 10, grow length 5, length 11 gives step 10 and a new capacity of
    /// 20. With capacity 0 and grow length 0, the new capacity is simply length.
    /// </summary>
    internal static xo* nzc(xo* array, int length)
    {
        if (length > *((int*)array+1))
        {
            int step;
            if ((uint)(*((int*)array+1)*16) < 65536u)
            {
                step = *((int*)array+1);
            }
            else
            {
                step = 4096;
            }
            int grow;
            if (step > *((int*)array+3))
            {
                grow = step;
            }
            else
            {
                grow = *((int*)array+3);
            }
            int physical = *((int*)array+1)+grow;
            if (length > physical)
            {
                physical = length;
            }
            Module1.nzd(array, physical);
        }
        int logical;
        // A negative length is stored as 0. It never triggers growth, since it cannot exceed a
        // capacity that is 0 or more.
        if (length >= 0)
        {
            logical = length;
        }
        else
        {
            logical = 0;
        }
        *((int*)array+2) = logical;
        return array;
    }
    /// <summary>
    /// Same setup as nyy, for 24-byte AcGePoint3d elements with all three doubles zeroed. 178956970
    /// is the largest count whose size (count*24) fits in a uint.
    /// </summary>
    internal static eb* nze(eb* array, int initPhysicalLength, int initGrowLength)
    {
        *((int*)array) = 0;
        *((int*)array+1) = initPhysicalLength;
        *((int*)array+2) = 0;
        *((int*)array+3) = initGrowLength;
        if (*((int*)array+1) > 0)
        {
            uint count = (uint)(*((int*)array+1));
            uint size;
            if (count <= 178956970)
            {
                size = count*24;
            }
            else
            {
                size = 4294967295;
            }
            AcGePoint3d* buffer = (AcGePoint3d*)(Crt.newArray(size));
            bool constructed = false;
            AcGePoint3d* items;
            try
            {
                if (buffer != null)
                {
                    int remaining = (int)count;
                    void* cursor = buffer;
                    while (true)
                    {
                        remaining = remaining-1;
                        if (remaining < 0)
                            break;
                        *((double*)cursor) = 0;
                        *((double*)cursor+1) = 0;
                        *((double*)cursor+2) = 0;
                        cursor = (void*)((byte*)cursor+24);
                    }
                    items = buffer;
                }
                else
                {
                    items = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Crt.deleteArray(buffer);
                }
            }
            *((int*)array) = (int)items;
            if (*((int*)array) == 0)
            {
                *((int*)array+1) = 0;
            }
        }
        return array;
    }
    /// <summary>
    /// Releases the AcGePoint3d buffer of an nze array when the data pointer is non-zero.
    /// </summary>
    internal static void nzf(eb* array)
    {
        if (*((int*)array) != 0)
        {
            Crt.deleteArray((void*)*((int*)array));
        }
    }
    /// <summary>
    /// Logical-length setter for the AcGePoint3d array, with the same growth rule as nzc but a
    /// fixed step of 2730 elements once 64 KiB is reached (2730*24 = 65520 bytes); the new capacity
    /// is passed to jek. Example: capacity 100, grow length 0, length 150 gives 2400 bytes, so step
    /// 100 and a new capacity of 200.
    /// </summary>
    internal static eb* nzg(eb* array, int length)
    {
        if (length > *((int*)array+1))
        {
            int step;
            if ((uint)(*((int*)array+1)*24) < 65536u)
            {
                step = *((int*)array+1);
            }
            else
            {
                step = 2730;
            }
            int grow;
            if (step > *((int*)array+3))
            {
                grow = step;
            }
            else
            {
                grow = *((int*)array+3);
            }
            int physical = *((int*)array+1)+grow;
            if (length > physical)
            {
                physical = length;
            }
            Module1.jek(array, physical);
        }
        int logical;
        if (length >= 0)
        {
            logical = length;
        }
        else
        {
            logical = 0;
        }
        *((int*)array+2) = logical;
        return array;
    }
    /// <summary>
    /// Array setup for 8-byte doubles. 536870911 is the largest count whose size (count*8) fits in
    /// a uint. Unlike the point arrays, the elements are not zeroed, so they hold whatever newArray
    /// returned.
    /// </summary>
    internal static qj* nzh(qj* array, int initPhysicalLength, int initGrowLength)
    {
        *((int*)array) = 0;
        *((int*)array+1) = initPhysicalLength;
        *((int*)array+2) = 0;
        *((int*)array+3) = initGrowLength;
        if (*((int*)array+1) > 0)
        {
            uint count = (uint)(*((int*)array+1));
            uint size;
            if (count <= 536870911)
            {
                size = count*8;
            }
            else
            {
                size = 4294967295;
            }
            double* buffer = (double*)(Crt.newArray(size));
            *((int*)array) = (int)buffer;
            if (*((int*)array) == 0)
            {
                *((int*)array+1) = 0;
            }
        }
        return array;
    }
    /// <summary>
    /// Releases the double buffer of an nzh array when the data pointer is non-zero.
    /// </summary>
    internal static void nzi(qj* array)
    {
        if (*((int*)array) != 0)
        {
            Crt.deleteArray((void*)*((int*)array));
        }
    }
    /// <summary>
    /// Logical-length setter for the double array, with the same growth rule as nzc. Once 64 KiB is
    /// reached the step is 8192 elements (8192*8 = 65536 bytes). The new capacity is passed to nzk.
    /// </summary>
    internal static qj* nzj(qj* array, int length)
    {
        if (length > *((int*)array+1))
        {
            int step;
            if ((uint)(*((int*)array+1)*8) < 65536u)
            {
                step = *((int*)array+1);
            }
            else
            {
                step = 8192;
            }
            int grow;
            if (step > *((int*)array+3))
            {
                grow = step;
            }
            else
            {
                grow = *((int*)array+3);
            }
            int physical = *((int*)array+1)+grow;
            if (length > physical)
            {
                physical = length;
            }
            Module1.nzk(array, physical);
        }
        int logical;
        if (length >= 0)
        {
            logical = length;
        }
        else
        {
            logical = 0;
        }
        *((int*)array+2) = logical;
        return array;
    }
    /// <summary>
    /// Deletes every _PUNTOPROP node of the list whose head pointer sits at int slot 1 (byte offset
    /// 4) of the CPuntoProp, following the next pointer at int slot 74 (byte offset 296). The head
    /// is then cleared, and the method always returns true.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool nzw(CPuntoProp* list)
    {
        _PUNTOPROP* node = (_PUNTOPROP*)*((int*)list+1);
        while (node != null)
        {
            _PUNTOPROP* next = (_PUNTOPROP*)*((int*)node+74);
            // Before each node is deleted, oan runs on the CPunto embedded at byte offset 24 of
            // that node.
            Module1.oan((CPunto*)((byte*)node+24));
            Module1.delete(node);
            node = next;
        }
        *((int*)list+1) = 0;
        return true;
    }
    /// <summary>
    /// Same teardown as the one-argument nzw, but for a chain whose head pointer the caller passes
    /// in, which is cleared at the end.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool nzw(CPuntoProp* list, _PUNTOPROP** first)
    {
        _PUNTOPROP* node = (_PUNTOPROP*)*((int*)first);
        while (node != null)
        {
            _PUNTOPROP* next = (_PUNTOPROP*)*((int*)node+74);
            Module1.oan((CPunto*)((byte*)node+24));
            Module1.delete(node);
            node = next;
        }
        *((int*)first) = 0;
        return true;
    }
    /// <summary>
    /// Counts the _PUNTOPROP nodes from the list head at int slot 1 through next slot 74; an empty
    /// list gives 0.
    /// </summary>
    internal static int nzx(CPuntoProp* list)
    {
        int count = 0;
        for (_PUNTOPROP* node = (_PUNTOPROP*)*((int*)list+1); node != null; node = (_PUNTOPROP*)*((int*)node+74))
        {
            count = count+1;
        }
        return count;
    }
    /// <summary>
    /// Counts only the nodes whose byte at offset 32 is non-zero. That byte lies inside the CPunto
    /// embedded at offset 24.
    /// </summary>
    internal static int nzy(CPuntoProp* list)
    {
        int count = 0;
        for (_PUNTOPROP* node = (_PUNTOPROP*)*((int*)list+1); node != null; node = (_PUNTOPROP*)*((int*)node+74))
        {
            if (*((byte*)node+32) != 0)
            {
                count = count+1;
            }
        }
        return count;
    }
    /// <summary>
    /// Returns the last node, found by walking next links from the list head, or null for an empty
    /// list.
    /// </summary>
    internal static _PUNTOPROP* nzz(CPuntoProp* list)
    {
        _PUNTOPROP* last;
        if (*((int*)list+1) == 0)
        {
            last = null;
        }
        else
        {
            _PUNTOPROP* node = (_PUNTOPROP*)*((int*)list+1);
            while (*((int*)node+74) != 0)
            {
                node = (_PUNTOPROP*)*((int*)node+74);
            }
            last = node;
        }
        return last;
    }
    /// <summary>
    /// Same tail search, but starting from start instead of the list head; a null start gives null.
    /// </summary>
    internal static _PUNTOPROP* nzz(CPuntoProp* list, _PUNTOPROP* start)
    {
        _PUNTOPROP* last;
        if (start == null)
        {
            last = null;
        }
        else
        {
            _PUNTOPROP* node = start;
            while (*((int*)node+74) != 0)
            {
                node = (_PUNTOPROP*)*((int*)node+74);
            }
            last = node;
        }
        return last;
    }
    /// <summary>
    /// Returns the largest value of the double at index Cual (byte offset Cual*8) across all nodes.
    /// An empty list gives 0. Cual is not range-checked, so it must point at a double field of
    /// _PUNTOPROP.
    /// </summary>
    internal static double oaa(CPuntoProp* list, int Cual)
    {
        double result;
        if (*((int*)list+1) == 0)
        {
            result = 0;
        }
        else
        {
            // The running maximum starts at -1e10, so if every value is at or below that, -1e10 is
            // returned.
            double maximum = -10000000000;
            for (_PUNTOPROP* node = (_PUNTOPROP*)*((int*)list+1); node != null; node = (_PUNTOPROP*)*((int*)node+74))
            {
                if (*((double*)node+Cual) > maximum)
                {
                    maximum = *((double*)node+Cual);
                }
            }
            result = maximum;
        }
        return result;
    }
    /// <summary>
    /// Unlinks and frees a _PUNTOPROP node, using slot 75 as previous, slot 74 as next and int slot
    /// 1 of the list as head; returns the following node. It releases the node with free, whereas
    /// nzw uses delete and first runs oan on the embedded CPunto.
    /// </summary>
    internal static _PUNTOPROP* oab(CPuntoProp* list, _PUNTOPROP* node)
    {
        _PUNTOPROP* result;
        if (*((int*)list+1) == 0 || node == null)
        {
            result = null;
        }
        else
        {
            _PUNTOPROP* previous = (_PUNTOPROP*)*((int*)node+75);
            _PUNTOPROP* next = (_PUNTOPROP*)*((int*)node+74);
            if (previous == null)
            {
                *((int*)list+1) = (int)next;
                if (next != null)
                {
                    *((int*)next+75) = 0;
                }
            }
            else
            {
                *((int*)previous+74) = (int)next;
                if (next != null)
                {
                    *((int*)next+75) = (int)previous;
                }
            }
            Module1.free(node);
            result = next;
        }
        return result;
    }
    /// <summary>
    /// Copies the six single bytes at offsets 4 through 9 from source to target; every other byte
    /// of target is unchanged. It returns target so that calls can be chained.
    /// </summary>
    internal static CPosicion* oak(CPosicion* target, CPosicion* source)
    {
        *((byte*)target+7) = *((byte*)source+7);
        *((byte*)target+8) = *((byte*)source+8);
        *((byte*)target+9) = *((byte*)source+9);
        *((sbyte*)target+4) = *((sbyte*)source+4);
        *((sbyte*)target+5) = *((sbyte*)source+5);
        *((sbyte*)target+6) = *((sbyte*)source+6);
        return target;
    }
    /// <summary>
    /// Copies four zero-terminated byte strings stored 256 bytes apart, at offsets 4, 260, 516 and
    /// 772. Then it copies the four ints at int slots 257-260 (byte offsets 1028-1043), and it
    /// returns target.
    /// </summary>
    internal static CPuntoExplode* oam(CPuntoExplode* target, CPuntoExplode* source)
    {
        sbyte character;
        sbyte* from = (sbyte*)source+4;
        sbyte* to = (sbyte*)target+4;
        // Each do-while copies a byte before testing it, so the terminating zero is copied too.
        // Any bytes after it in the field are not copied.
        do
        {
            character = *from;
            *to = character;
            from = from+1;
            to = to+1;
        } while (character != 0);
        from = (sbyte*)source+260;
        to = (sbyte*)target+260;
        do
        {
            character = *from;
            *to = character;
            from = from+1;
            to = to+1;
        } while (character != 0);
        from = (sbyte*)source+516;
        to = (sbyte*)target+516;
        do
        {
            character = *from;
            *to = character;
            from = from+1;
            to = to+1;
        } while (character != 0);
        from = (sbyte*)source+772;
        to = (sbyte*)target+772;
        do
        {
            character = *from;
            *to = character;
            from = from+1;
            to = to+1;
        } while (character != 0);
        *((int*)target+257) = *((int*)source+257);
        *((int*)target+258) = *((int*)source+258);
        *((int*)target+259) = *((int*)source+259);
        *((int*)target+260) = *((int*)source+260);
        return target;
    }
    /// <summary>
    /// Copies a chosen set of CPunto fields from source to target, including three zero-terminated
    /// strings at offsets 48, 63 and 168, and returns target. It covers everything oap copies, plus
    /// the byte at offset 8, the strings, and the double pairs at slots 10-11, 16-17 and 28-29.
    /// </summary>
    internal static CPunto* oao(CPunto* target, CPunto* source)
    {
        *((int*)target+11) = *((int*)source+11);
        *((sbyte*)target+24) = *((sbyte*)source+24);
        *((sbyte*)target+41) = *((sbyte*)source+41);
        *((double*)target+2) = *((double*)source+2);
        *((double*)target+4) = *((double*)source+4);
        *((byte*)target+40) = *((byte*)source+40);
        *((byte*)target+104) = *((byte*)source+104);
        *((double*)target+14) = *((double*)source+14);
        *((int*)target+30) = *((int*)source+30);
        *((byte*)target+124) = *((byte*)source+124);
        *((double*)target+19) = *((double*)source+19);
        *((sbyte*)target+160) = *((sbyte*)source+160);
        *((int*)target+41) = *((int*)source+41);
        *((byte*)target+248) = *((byte*)source+248);
        *((double*)target+32) = *((double*)source+32);
        *((int*)target+66) = *((int*)source+66);
        *((byte*)target+8) = *((byte*)source+8);
        sbyte character;
        sbyte* from = (sbyte*)source+48;
        sbyte* to = (sbyte*)target+48;
        do
        {
            character = *from;
            *to = character;
            from = from+1;
            to = to+1;
        } while (character != 0);
        from = (sbyte*)source+63;
        to = (sbyte*)target+63;
        do
        {
            character = *from;
            *to = character;
            from = from+1;
            to = to+1;
        } while (character != 0);
        from = (sbyte*)source+168;
        to = (sbyte*)target+168;
        do
        {
            character = *from;
            *to = character;
            from = from+1;
            to = to+1;
        } while (character != 0);
        *((double*)target+10) = *((double*)source+10);
        *((double*)target+11) = *((double*)source+11);
        *((double*)target+16) = *((double*)source+16);
        *((double*)target+17) = *((double*)source+17);
        *((double*)target+28) = *((double*)source+28);
        *((double*)target+29) = *((double*)source+29);
        return target;
    }
    /// <summary>
    /// Copies the same scalar fields as the first block of oao, except the byte at offset 8. It
    /// copies none of the strings or the later double pairs, which keep target's existing values.
    /// </summary>
    internal static CPunto* oap(CPunto* target, CPunto* source)
    {
        *((int*)target+11) = *((int*)source+11);
        *((sbyte*)target+24) = *((sbyte*)source+24);
        *((sbyte*)target+41) = *((sbyte*)source+41);
        *((double*)target+2) = *((double*)source+2);
        *((double*)target+4) = *((double*)source+4);
        *((byte*)target+40) = *((byte*)source+40);
        *((byte*)target+104) = *((byte*)source+104);
        *((double*)target+14) = *((double*)source+14);
        *((int*)target+30) = *((int*)source+30);
        *((byte*)target+124) = *((byte*)source+124);
        *((double*)target+19) = *((double*)source+19);
        *((sbyte*)target+160) = *((sbyte*)source+160);
        *((int*)target+41) = *((int*)source+41);
        *((byte*)target+248) = *((byte*)source+248);
        *((double*)target+32) = *((double*)source+32);
        *((int*)target+66) = *((int*)source+66);
        return target;
    }
    /// <summary>
    /// Resets a _PERFILES vertex: the int at offset 0, doubles 1-6 and the two flag bytes at
    /// offsets 56 and 57 are set to zero. The link pointers at int slots 15 (next) and 16
    /// (previous) are left alone, so a linked vertex stays in its list. Always returns 5100.
    /// </summary>
    internal static short oau(CLongitudinal* profile, _PERFILES* vertex)
    {
        *((int*)vertex) = 0;
        *((double*)vertex+6) = 0;
        *((double*)vertex+5) = 0;
        *((double*)vertex+4) = 0;
        *((double*)vertex+3) = 0;
        *((double*)vertex+2) = 0;
        *((double*)vertex+1) = 0;
        *((sbyte*)vertex+57) = 0;
        *((sbyte*)vertex+56) = 0;
        return 5100;
    }
    /// <summary>
    /// Counts vertices by following the next pointer at int slot 15 from first; a null first gives
    /// 0.
    /// </summary>
    internal static int oav(CLongitudinal* profile, _PERFILES* first)
    {
        int count = 0;
        while (first != null)
        {
            first = (_PERFILES*)*((int*)first+15);
            count = count+1;
        }
        return count;
    }
    /// <summary>
    /// Frees every vertex by following the next slot 15, reading next before each free, then clears
    /// the caller's head. Returns 5100 even for an empty list.
    /// </summary>
    internal static short oaw(CLongitudinal* profile, _PERFILES** first)
    {
        _PERFILES* node = (_PERFILES*)*((int*)first);
        while (node != null)
        {
            _PERFILES* next = (_PERFILES*)*((int*)node+15);
            Module1.free(node);
            node = next;
        }
        *((int*)first) = 0;
        return 5100;
    }
    /// <summary>
    /// Unlinks and frees a _PERFILES vertex, with slot 16 as previous and slot 15 as next, and
    /// returns the vertex after it. It returns null when the list is empty or Ptr is null.
    /// </summary>
    internal static _PERFILES* oax(CLongitudinal* profile, _PERFILES** primero, _PERFILES* Ptr)
    {
        _PERFILES* result;
        if (*((int*)primero) == 0 || Ptr == null)
        {
            result = null;
        }
        else
        {
            _PERFILES* previous = (_PERFILES*)*((int*)Ptr+16);
            _PERFILES* next = (_PERFILES*)*((int*)Ptr+15);
            if (previous == null)
            {
                *((int*)primero) = (int)next;
                if (next != null)
                {
                    *((int*)next+16) = 0;
                }
            }
            else
            {
                *((int*)previous+15) = (int)next;
                if (next != null)
                {
                    *((int*)next+16) = (int)previous;
                }
            }
            Module1.free(Ptr);
            result = next;
        }
        return result;
    }
    /// <summary>
    /// Elevation at station on a parabolic curve centred on vertex, whose station is double 1,
    /// elevation double 2 and curve length double 4. It reads both neighbours without a null check,
    /// so vertex must have a previous and a next. The curve parameter is double 5 made negative
    /// when the grade drops. The result is start elevation + slopeIn*d + d*d/(2*parameter), where d
    /// is measured from the curve start. Example: previous (0,0), vertex (100,10), next (200,10),
    /// length 40, parameter 200. The grade drops, so -200; at station 100, d=20 and the start
    /// elevation is 8, giving 8+2-1=9.
    /// </summary>
    internal static double oba(CLongitudinal* profile, _PERFILES* vertex, double station)
    {
        _PERFILES* previous = (_PERFILES*)*((int*)vertex+16);
        _PERFILES* next = (_PERFILES*)*((int*)vertex+15);
        double runIn = *((double*)vertex+1)-*((double*)previous+1);
        double riseIn = *((double*)vertex+2)-*((double*)previous+2);
        double runOut = *((double*)next+1)-*((double*)vertex+1);
        double riseOut = *((double*)next+2)-*((double*)vertex+2);
        double slopeIn = riseIn/runIn;
        double slopeOut = riseOut/runOut;
        double parameter = System.Math.Abs(*((double*)vertex+5));
        if (slopeOut < slopeIn)
        {
            parameter = parameter*-1;
        }
        double distance = station-(*((double*)vertex+1)-*((double*)vertex+4)/2);
        double startElevation = *((double*)vertex+2)-*((double*)vertex+4)/2*slopeIn;
        return startElevation+slopeIn*distance+distance*distance/(2*parameter);
    }
    /// <summary>
    /// Elevation at station on profile number index. Int slots 12+2*index and 13+2*index of the
    /// profile hold that profile's vertex count and head pointer. With fewer than 2 vertices it
    /// returns 0. The walk stops at the first vertex whose station plus 0.0009 reaches station; if
    /// none does, station lies past the end and -1 is returned.
    /// </summary>
    internal static double obb(CLongitudinal* profile, sbyte index, double station, sbyte ignoreCurves)
    {
        double result;
        if (*((int*)profile+12+index*2) < 2)
        {
            result = 0;
        }
        else
        {
            _PERFILES* vertex = (_PERFILES*)*((int*)profile+13+index*2);
            while (vertex != null && *((double*)vertex+1)+0.0009 < station)
            {
                vertex = (_PERFILES*)*((int*)vertex+15);
            }
            if (vertex == null)
            {
                result = -1;
            }
            else if (*((double*)vertex+1)-0.0009 < station && *((double*)vertex+1)+0.0009 > station)
            {
                double elevation;
                if (ignoreCurves != 0)
                {
                    elevation = *((double*)vertex+2);
                }
                else
                {
                    elevation = *((double*)vertex+2)-*((double*)vertex+6);
                }
                result = elevation;
            }
            else if (*((int*)vertex+16) == 0)
            {
                double elevation;
                if (*((double*)vertex+1)-0.001 < station && *((double*)vertex+1)+0.001 > station)
                {
                    elevation = *((double*)vertex+2);
                }
                else
                {
                    elevation = -1;
                }
                result = elevation;
            }
            else
            {
                // A tail vertex has its curve length overwritten with 0 in the list itself, so a
                // last vertex never contributes a curve.
                if (*((int*)vertex+15) == 0)
                {
                    *((double*)vertex+4) = 0;
                }
                _PERFILES* previous = (_PERFILES*)*((int*)vertex+16);
                double run = *((double*)vertex+1)-*((double*)previous+1);
                double rise = *((double*)vertex+2)-*((double*)previous+2);
                double divisor;
                // Two vertices at the same station would divide by zero, so 1e-05 stands in as the
                // run.
                if (run == 0)
                {
                    divisor = 1e-05;
                }
                else
                {
                    divisor = run;
                }
                // Straight-line value on the chord from previous to vertex. Example: previous
                // (0,0), vertex (100,10), station 40 gives 10 - 60*10/100 = 4.
                double linear = *((double*)vertex+2)-(*((double*)vertex+1)-station)*rise/divisor;
                if (ignoreCurves != 0)
                {
                    result = linear;
                }
                else if (*((double*)previous+4) == 0 && *((double*)vertex+4) == 0 || (*((sbyte*)previous+57) != 0 || *((sbyte*)vertex+56) != 0))
                {
                    result = linear;
                }
                else if (*((double*)previous+4) != 0 && *((double*)previous+4)/2 > station-*((double*)previous+1))
                {
                    result = Module1.oba(profile, previous, station);
                }
                else if (*((double*)vertex+4) != 0 && *((double*)vertex+4)/2 > *((double*)vertex+1)-station)
                {
                    result = Module1.oba(profile, vertex, station);
                }
                else
                {
                    result = linear;
                }
            }
        }
        return result;
    }
    /// <summary>
    /// Grade at station on profile number index. It uses the same profile slots and curve-selection
    /// rules as obb, but returns double 3 of the covering vertex on straight parts and obc's value
    /// inside a curve. The walk has no tolerance, so a station exactly on a vertex uses that vertex
    /// and its incoming segment. Fewer than 2 vertices, a station past the end or one before the
    /// first vertex gives 0.
    /// </summary>
    internal static double obd(CLongitudinal* profile, sbyte index, double station)
    {
        double result;
        if (*((int*)profile+12+index*2) < 2)
        {
            result = 0;
        }
        else
        {
            _PERFILES* vertex = (_PERFILES*)*((int*)profile+13+index*2);
            while (vertex != null && *((double*)vertex+1) < station)
            {
                vertex = (_PERFILES*)*((int*)vertex+15);
            }
            if (vertex == null)
            {
                result = 0;
            }
            else if (*((int*)vertex+16) == 0)
            {
                result = 0;
            }
            else
            {
                _PERFILES* previous = (_PERFILES*)*((int*)vertex+16);
                double grade = *((double*)vertex+3);
                if (*((double*)previous+4) == 0 && *((double*)vertex+4) == 0 || (*((sbyte*)previous+57) != 0 || *((sbyte*)vertex+56) != 0))
                {
                    result = grade;
                }
                else if (*((double*)previous+4) != 0 && *((double*)previous+4)/2 > station-*((double*)previous+1))
                {
                    result = Module1.obc(profile, previous, station);
                }
                else if (*((double*)vertex+4) != 0 && *((double*)vertex+4)/2 > *((double*)vertex+1)-station)
                {
                    result = Module1.obc(profile, vertex, station);
                }
                else
                {
                    result = grade;
                }
            }
        }
        return result;
    }
    /// <summary>
    /// Classifies how the curve at vertex fits between its neighbours. The result is stored in flag
    /// byte 56, facing previous, and byte 57, facing next; both are cleared first. A null vertex
    /// gives false, and every other case gives true. With a zero parameter (double 5) the flags
    /// stay 0; a negative curve length sets both to 3. The value 2 means the vertex's half length
    /// exceeds the distance to that neighbour.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool obl(CLongitudinal* profile, _PERFILES* vertex)
    {
        if (vertex == null)
        {
            return false;
        }
        double distanceNext = 0;
        double distancePrevious = 0;
        *((sbyte*)vertex+57) = 0;
        *((sbyte*)vertex+56) = 0;
        if (*((double*)vertex+5) == 0)
        {
            return true;
        }
        if (*((double*)vertex+4) < 0)
        {
            *((sbyte*)vertex+57) = 3;
            *((sbyte*)vertex+56) = 3;
            return true;
        }
        _PERFILES* previous = (_PERFILES*)*((int*)vertex+16);
        if (previous != null)
        {
            distancePrevious = *((double*)vertex+1)-*((double*)previous+1);
            if (*((double*)vertex+4)/2 > distancePrevious)
            {
                *((sbyte*)vertex+56) = 2;
            }
        }
        _PERFILES* next = (_PERFILES*)*((int*)vertex+15);
        if (next != null)
        {
            distanceNext = *((double*)next+1)-*((double*)vertex+1);
            if (*((double*)vertex+4)/2 > distanceNext)
            {
                *((sbyte*)vertex+57) = 2;
                // When both sides are already 2, neither can be downgraded to 1, so the method
                // stops early.
                if (*((sbyte*)vertex+56) == 2)
                {
                    return true;
                }
            }
        }
        // 1 marks overlap with a neighbour's curve: the neighbour has a curve whose half length
        // fits in the gap, but the two half lengths together exceed it. Example: previous at
        // station 0 with length 40 and vertex at 50 with length 80. Then 20 < 50 and 20+40 = 60 >
        // 50, so byte 56 becomes 1.
        if (*((sbyte*)vertex+56) == 0 && previous != null && *((double*)previous+5) != 0 && *((double*)previous+4)/2 < distancePrevious && *((double*)previous+4)/2+*((double*)vertex+4)/2 > distancePrevious)
        {
            *((sbyte*)vertex+56) = 1;
        }
        // The same overlap test toward next, run only when byte 57 is still 0. Any non-zero flag
        // makes obb and obd use the straight chord or grade for that segment.
        if (*((sbyte*)vertex+57) == 0 && next != null && *((double*)next+5) != 0 && *((double*)next+4)/2 < distanceNext && *((double*)next+4)/2+*((double*)vertex+4)/2 > distanceNext)
        {
            *((sbyte*)vertex+57) = 1;
        }
        return true;
    }
}
