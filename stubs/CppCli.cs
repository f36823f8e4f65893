// Stand-in for the C++/CLI start-up support library (msvcm: <CrtImplementationDetails>): LanguageSupport, the
// progress states, the module load exceptions, the unload registration and the lock / exit-list helpers that a
// mixed module's start-up code (Initialize(LanguageSupport*) and what it calls) uses.
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

/// <summary>The native start-up state of a mixed module.</summary>
public enum __enative_startup_state { __uninitialized = 0, __initializing = 1, __initialized = 2 }

namespace CrtImplementationDetails
{
    /// <summary>LanguageSupport (x86: a gcroot of the failure message, 4 bytes).</summary>
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public struct LanguageSupport { [FieldOffset(0)] public int handle; }

    /// <summary>gcroot&lt;String^&gt; (x86: a GCHandle, 4 bytes).</summary>
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public struct GCRootString { [FieldOffset(0)] public int handle; }

    public static class Progress
    {
        public enum State { NotStarted = 0, Started = 1, Finished = 2 }
    }

    [Serializable]
    public class ModuleLoadException : Exception
    {
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
        public ModuleLoadException(string message) : base(message) { }
        public ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
        protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public Exception NestedException { get; set; }
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException) { NestedException = nestedException; }
        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}

public static unsafe class CppCli
{
    /// <summary>ThrowModuleLoadException: the module failed to load (errorMessage from the LanguageSupport handle).</summary>
    public static void ThrowModuleLoadException(string errorMessage, Exception innerException) =>
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);

    /// <summary>ThrowNestedModuleLoadException: a cleanup failed while a load failure was being handled.</summary>
    public static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException) =>
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException(CrtImplementationDetails.ModuleLoadException.Nested, innerException, nestedException);

    /// <summary>RegisterModuleUninitializer: the handler runs when the application domain unloads (or the process exits).</summary>
    public static void RegisterModuleUninitializer(EventHandler handler)
    {
        AppDomain d = AppDomain.CurrentDomain;
        d.DomainUnload += handler;
        if (d.IsDefaultAppDomain()) d.ProcessExit += handler;
    }

    /// <summary>DoCallBackInDefaultDomain: there is one domain here, so the callback runs directly.</summary>
    public static int DoCallBackInDefaultDomain(delegate*<void*, int> function, void* cookie) => function(cookie);

    /// <summary>A new GCHandle of a lock object, as a 4-byte value.</summary>
    public static int NewLockHandle(object lockObject) => checked((int)(long)GCHandle.ToIntPtr(GCHandle.Alloc(lockObject)));
    /// <summary>The lock object of a handle value (null for 0).</summary>
    public static object LockObject(int handle) => handle == 0 ? null : GCHandle.FromIntPtr((IntPtr)handle).Target;
    public static void FreeLockHandle(int handle) { if (handle != 0) GCHandle.FromIntPtr((IntPtr)handle).Free(); }

    /// <summary>_encode_pointer / _decode_pointer: no pointer encoding here.</summary>
    public static void* EncodePointer(void* p) => p;
    public static void* DecodePointer(void* p) => p;

    /// <summary>Runs an exit list (begin..end, last registered first) and frees it (what _app_exit_callback does). Untyped
    /// slots: Mono aborts on any signature holding delegate*&lt;void&gt;*.</summary>
    public static void RunExitList(void* begin, void* end)
    {
        if (begin == null) return;
        for (void** p = (void**)end - 1; p >= (void**)begin; p--)
            if (*p != null) ((delegate*<void>)*p)();
        Marshal.FreeHGlobal((IntPtr)begin);
    }
}
