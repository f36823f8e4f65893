// Stand-in for the C runtime's heap (malloc, free, new, delete, new[], delete[]: one heap).
// The parts are 32-bit code that keeps addresses in 4-byte slots, so every block comes from one
// region reserved once below 4 GB; an address handed out always fits an int.
using System;
using System.Runtime.InteropServices;

public static unsafe partial class Crt
{
    const long Base = 0x20000000;
    const long Reserve = 0x20000000; // 512 MB, touched pages only
    const int Header = 16;           // block size kept in front of each block; keeps 16-byte alignment

    static byte* heapStart, heapTop, heapEnd;
    static readonly object gate = new object();
    // Free blocks by size class: class n holds blocks of 16 << n bytes (header included).
    static readonly IntPtr[] freeLists = new IntPtr[40];

    [DllImport("libc", SetLastError = true)]
    static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

    static void Reserve4GB()
    {
        const int PROT_READ = 1, PROT_WRITE = 2, MAP_PRIVATE = 2, MAP_ANONYMOUS = 0x20, MAP_NORESERVE = 0x4000, MAP_FIXED_NOREPLACE = 0x100000;
        for (long at = Base; at < 0xC0000000L; at += Reserve)
        {
            IntPtr p = mmap(new IntPtr(at), new UIntPtr((ulong)Reserve), PROT_READ | PROT_WRITE,
                MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_FIXED_NOREPLACE, -1, IntPtr.Zero);
            if (p.ToInt64() == at)
            {
                heapStart = heapTop = (byte*)p;
                heapEnd = heapStart + Reserve;
                return;
            }
        }
        throw new OutOfMemoryException("no address range below 4 GB could be reserved for the native heap");
    }

    static int SizeClass(long total)
    {
        int n = 0;
        while ((16L << n) < total) n++;
        return n;
    }

    public static void* malloc(uint size)
    {
        lock (gate)
        {
            if (heapStart == null) Reserve4GB();
            int n = SizeClass((long)size + Header);
            byte* block;
            if (freeLists[n] != IntPtr.Zero)
            {
                block = (byte*)freeLists[n];
                freeLists[n] = *(IntPtr*)(block + Header);
            }
            else
            {
                long total = 16L << n;
                if (heapTop + total > heapEnd) return null;
                block = heapTop;
                heapTop += total;
            }
            *(int*)block = n;
            byte* p = block + Header;
            Fill(p, 0, (16L << n) - Header);
            return p;
        }
    }

    public static void free(void* p)
    {
        if (p == null) return;
        lock (gate)
        {
            byte* block = (byte*)p - Header;
            int n = *(int*)block;
            *(IntPtr*)p = freeLists[n];
            freeLists[n] = (IntPtr)block;
        }
    }

    public static void* calloc(uint count, uint size) => malloc(count * size);

    // C++ operators: the same heap.
    public static void* @new(uint size) => malloc(size);
    public static void delete(void* p) => free(p);
    public static void* newArray(uint size) => malloc(size);
    public static void deleteArray(void* p) => free(p);

    public static void* memcpy(void* dst, void* src, uint count) { Buffer.MemoryCopy(src, dst, count, count); return dst; }
    public static void* memset(void* dst, int value, uint count) { Fill((byte*)dst, (byte)value, count); return dst; }

    static void Fill(byte* p, byte value, long count) { for (long i = 0; i < count; i++) p[i] = value; }
}
