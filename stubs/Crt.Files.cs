// Stand-in for the C runtime's low-level files (_open, _read, _write, _close) and FILE streams (fopen, fgetc, feof,
// ferror, fclose) over real files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

/// <summary>FILE (x86 size 32); offset 0 holds the stream's number in the stand-in's table.</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct _iobuf { [FieldOffset(0)] public int id; }

public static unsafe partial class Crt
{
    public const int _O_RDONLY = 0, _O_WRONLY = 1, _O_RDWR = 2, _O_APPEND = 8, _O_CREAT = 0x100, _O_TRUNC = 0x200, _O_EXCL = 0x400;

    sealed class OpenFile { public FileStream Stream; public bool Eof, Error; }
    static readonly List<OpenFile> files = new List<OpenFile> { null, null, null }; // 0-2: standard streams

    static string Path8(sbyte* p) => new string(p);

    static int Add(FileStream fs)
    {
        lock (files) { files.Add(new OpenFile { Stream = fs }); return files.Count - 1; }
    }
    /// <summary>
    /// Descriptors 0 to 2 give null here, so reads and writes on the standard streams fail with -1,
    /// unlike the CRT.
    /// </summary>
    static OpenFile Of(int fd) => fd > 2 && fd < files.Count ? files[fd] : null;

    static int Open(string path, int oflag)
    {
        FileMode mode = (oflag & _O_CREAT) != 0
            ? ((oflag & _O_EXCL) != 0 ? FileMode.CreateNew : (oflag & _O_TRUNC) != 0 ? FileMode.Create : FileMode.OpenOrCreate)
            : ((oflag & _O_TRUNC) != 0 ? FileMode.Truncate : FileMode.Open);
        FileAccess access = (oflag & 3) == _O_RDONLY ? FileAccess.Read : (oflag & 3) == _O_WRONLY ? FileAccess.Write : FileAccess.ReadWrite;
        try
        {
            var fs = new FileStream(path, mode, access, FileShare.ReadWrite);
            // The stub seeks to the end only once at open, while the CRT moves to the end before
            // every write in append mode.
            if ((oflag & _O_APPEND) != 0) fs.Seek(0, SeekOrigin.End);
            return Add(fs);
        }
        catch (Exception) { return -1; }
    }

    /// <summary>
    /// The stub ignores pmode, which the CRT uses to set the new file's permissions with _O_CREAT.
    /// </summary>
    public static int _open(sbyte* filename, int oflag, int pmode) => Open(Path8(filename), oflag);
    public static int _read(int fd, void* buffer, uint count)
    {
        OpenFile f = Of(fd);
        if (f == null) return -1;
        // The stub reads raw bytes, with no text-mode CRLF translation.
        try { var a = new byte[count]; int r = f.Stream.Read(a, 0, (int)count); Marshal.Copy(a, 0, (IntPtr)buffer, r); return r; } catch (Exception) { return -1; }
    }
    public static int _write(int fd, void* buffer, uint count)
    {
        OpenFile f = Of(fd);
        if (f == null) return -1;
        try { var a = new byte[count]; Marshal.Copy((IntPtr)buffer, a, 0, (int)count); f.Stream.Write(a, 0, a.Length); return (int)count; } catch (Exception) { return -1; }
    }
    public static int _close(int fd)
    {
        OpenFile f = Of(fd);
        if (f == null) return -1;
        try { f.Stream.Dispose(); return 0; } catch (Exception) { return -1; } finally { files[fd] = null; }
    }

    // ---- FILE streams ----
    static _iobuf* Stream(int fd)
    {
        if (fd < 0) return null;
        _iobuf* f = (_iobuf*)malloc((uint)sizeof(_iobuf));
        f->id = fd;
        return f;
    }
    static OpenFile Of(_iobuf* f) => f == null ? null : Of(f->id);

    static int ModeFlags(string mode)
    {
        bool plus = mode.Contains("+");
        switch (mode[0])
        {
            case 'r': return plus ? _O_RDWR : _O_RDONLY;
            case 'w': return (plus ? _O_RDWR : _O_WRONLY) | _O_CREAT | _O_TRUNC;
            default: return (plus ? _O_RDWR : _O_WRONLY) | _O_CREAT | _O_APPEND;
        }
    }
    public static _iobuf* fopen(sbyte* filename, sbyte* mode) => Stream(Open(Path8(filename), ModeFlags(new string(mode))));
    public static int fclose(_iobuf* stream)
    {
        if (stream == null) return -1;
        int r = _close(stream->id);
        free(stream);
        return r;
    }
    /// <summary>The next byte (0..255), or -1 (EOF) at end of file, which also sets the end-of-file flag.</summary>
    public static int fgetc(_iobuf* stream)
    {
        OpenFile f = Of(stream);
        if (f == null) return -1;
        try
        {
            int b = f.Stream.ReadByte();
            if (b < 0) f.Eof = true;
            return b;
        }
        catch (Exception) { f.Error = true; return -1; }
    }
    public static int feof(_iobuf* stream) => Of(stream)?.Eof == true ? 1 : 0;
    public static int ferror(_iobuf* stream) => Of(stream)?.Error == true ? 1 : 0;
}
