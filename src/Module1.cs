/*
 * Connects managed code to a native module: it declares native imports from the C runtime, Win32
 * (user32, kernel32, shell32, mscms, version) and CoreFoundation, and adds helpers for startup,
 * shutdown, handles, native containers and small value mappings. Startup runs through
 * InitializeNativeModule. It puts a failure message into a GC handle, raises a shared
 * loaded-domain count inside a finally block and hands off to aft; if anything throws,
 * FinishUnloadOnFailure undoes the count and the thrown exception is reported along with the
 * stored message. Shutdown runs through OnDomainUnload, which exitHookArmed and exitGuard limit to
 * a single run until those flags are reset. A lock handle is reference-counted by EnsureGcHandle
 * and DecrementInitDepth, and the exit lists store encoded pointers. Native memory obtained with
 * @new (malloc) must be released with delete (free).
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using Localization;
using NativeInterop;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps this static at one address for the life of the AppDomain, so
	/// native code can hold a pointer to it across garbage collections; the same holds for every
	/// field below. ResetMainProgressState puts this one back to Ready.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress.State mainProgressState;

	/// <summary>
	/// Set back to false by ClearShutdownPending.
	/// </summary>
	[FixedAddressValueType]
	internal static bool isShutdownPending;

	/// <summary>
	/// ResetSecondaryProgressState returns this to Ready; the tertiary and quaternary fields have
	/// matching reset methods.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress.State secondaryProgressState;

	[FixedAddressValueType]
	internal static Progress.State tertiaryProgressState;

	/// <summary>
	/// Single-run latch for OnDomainUnload. Interlocked.Exchange swaps in 1, and only the caller
	/// that saw 0 goes on to run the teardown. Until ClearExitGuard stores 0 again, later unload
	/// events find 1 and skip the teardown.
	/// </summary>
	[FixedAddressValueType]
	internal static int exitGuard;

	/// <summary>
	/// Must be nonzero for OnDomainUnload to do anything; ClearExitHookArmed disarms it by storing
	/// 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int exitHookArmed;

	[FixedAddressValueType]
	internal static Progress.State quaternaryProgressState;

	/// <summary>
	/// Capacity of the per-domain exit list, counted in entries rather than bytes. After
	/// _initatexit_app_domain it is 32, because that method allocates 256 bytes and each function
	/// pointer takes 8.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Start of the per-domain exit list, stored in encoded form through _encode_pointer, so it
	/// must be passed through _decode_pointer before use. When it equals __onexitend_app_domain the
	/// list is empty.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Nesting count for the lock handle. Each EnsureGcHandle call adds one, and DecrementInitDepth
	/// frees the lock handle when the count drops to zero, so the two calls have to be paired.
	/// </summary>
	[FixedAddressValueType]
	internal static int initDepth;

	/// <summary>
	/// Raw value of the lock handle's GCHandle; null means no handle exists. GetGcHandleObject and
	/// HasGcHandle test this field.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* gcHandleHolder;

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _getFiberPtrId();

	/// <summary>
	/// The imports declared with SetLastError = true have the runtime capture the Win32 error right
	/// after the native call returns, so Marshal.GetLastWin32Error reports that call's error and
	/// not one left by later runtime work.
	/// </summary>
	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _amsg_exit(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void __security_init_cookie();

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void Sleep(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void azt(string p0, Exception p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void azt(string p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void azu();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void azv(Exception p0, Exception p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void azw(EventHandler p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _cexit();

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void terminate();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeBuffer* ConstructString(NativeBuffer* p0, NativeBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void DestroyString(NativeBuffer* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* baa(NativeBuffer* p0);

	[DllImport("msvcrt", EntryPoint = "malloc", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* @new(ulong p0);

	[DllImport("msvcrt", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void delete(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void bab(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern exception* bac(exception* p0, exception* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void bad(exception* p0);

	/// <summary>
	/// The C runtime's pointer encoding. The exit-list pointers are kept encoded, and
	/// _decode_pointer turns them back into usable addresses.
	/// </summary>
	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encode_pointer(void* p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _decode_pointer(void* p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encoded_null();

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeBuffer* ConstructString(NativeBuffer* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeBuffer* ConstructString(NativeBuffer* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeBuffer* bae(NativeBuffer* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeBuffer* baf(NativeBuffer* p0, ulong p1, sbyte p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void bag(NativeBuffer* p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxQueryExceptionSize();

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxDetectRethrow(void* p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _invalid_parameter_noinfo();

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* strstr(sbyte* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* bah(ulong p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern exception* bac(exception* p0, sbyte** p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern exception* bac(exception* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* bai(exception* p0);

	/// <summary>
	/// MarshalAs U1 reads the native return as a single byte. The default Boolean marshaling
	/// expects a 4-byte value and could pick up unrelated bytes from a one-byte native bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool baj(NativeBuffer* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeBuffer* AppendString(NativeBuffer* p0, sbyte p1);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern __CFString* __CFStringMakeConstantString(sbyte* p0);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte CFStringGetCString(__CFString* p0, sbyte* p1, long p2, uint p3);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern __CFString* CFStringCreateCopy(__CFAllocator* p0, __CFString* p1);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CFRelease(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeBuffer* bae(NativeBuffer* p0, NativeBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeBuffer* AppendString(NativeBuffer* p0, NativeBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeBuffer* AppendString(NativeBuffer* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeBuffer* bal(NativeBuffer* p0, ulong p1, ulong p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* GetStringCharAt(NativeBuffer* p0, ulong p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void AppendStringChar(NativeBuffer* p0, sbyte p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ulong bao(NativeBuffer* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ulong GetStringSize(NativeBuffer* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void baq(NativeBuffer* p0, ulong p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ulong bar(NativeBuffer* p0, sbyte p1, ulong p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ulong bas(NativeBuffer* p0, sbyte p1, ulong p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeBuffer* bat(NativeBuffer* p0, NativeBuffer* p1, ulong p2, ulong p3);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int fclose(_iobuf* p0);

	[DllImport("shell32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SHGetSpecialFolderPathW(HWND__* p0, char* p1, int p2, int p3);

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetFileAttributesExW(char* p0, _GET_FILEEX_INFO_LEVELS p1, void* p2);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int fseek(_iobuf* p0, int p1, int p2);

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int FindNextFileW(void* p0, _WIN32_FIND_DATAW* p1);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ftell(_iobuf* p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* strrchr(sbyte* p0, int p1);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ulong fwrite(void* p0, ulong p1, ulong p2, _iobuf* p3);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int stricmp(sbyte* p0, sbyte* p1);

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int FindClose(void* p0);

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint GetTempPathW(uint p0, char* p1);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ulong fread(void* p0, ulong p1, ulong p2, _iobuf* p3);

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint GetFileAttributesW(char* p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int remove(sbyte* p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int* _errno();

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _wmkdir(char* p0);

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* FindFirstFileW(char* p0, _WIN32_FIND_DATAW* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeBuffer* bav(NativeBuffer* p0, NativeBuffer* p1, sbyte p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeBuffer* bav(NativeBuffer* p0, NativeBuffer* p1, sbyte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeBuffer* bav(NativeBuffer* p0, NativeBuffer* p1, NativeBuffer* p2);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _wfopen_s(_iobuf** p0, char* p1, char* p2);

	[DllImport("mscms", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetColorProfileElement(void* p0, uint p1, uint p2, uint* p3, void* p4, int* p5);

	[DllImport("mscms", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* OpenColorProfileA(tagPROFILE* p0, uint p1, uint p2, uint p3);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern _iobuf* fopen(sbyte* p0, sbyte* p1);

	[DllImport("mscms", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CloseColorProfile(void* p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memmove(void* p0, void* p1, ulong p2);

	[DllImport("mscms", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetColorProfileHeader(void* p0, tagPROFILEHEADER* p1);

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HINSTANCE__* LoadLibraryA(sbyte* p0);

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int FreeLibrary(HINSTANCE__* p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _purecall();

	[DllImport("user32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int LoadStringA(HINSTANCE__* p0, uint p1, sbyte* p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ulong baw(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool bax(int* p0, int* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool bay(ios_base* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int baz(ios_base* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern long bba(ios_base* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern long bba(ios_base* p0, long p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void bbb(et* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void bbc(aa* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ab* bbd(aa* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern z* bbe(z* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern z* bbf(z* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern et* bbg(et* p0, sbyte* p1, int p2, int p3, int p4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int bbh(ab* p0, sbyte p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void bbi(ab* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte bbj(aa* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void bbk(ab* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern z* bbl(aa* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void bbm(z* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern long bbn(ab* p0, sbyte* p1, long p2);

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void GetLocalTime(_SYSTEMTIME* p0);

	[DllImport("shell32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HINSTANCE__* ShellExecuteA(HWND__* p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4, int p5);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool bbo();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern z* bbp(z* p0, NativeBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeBuffer* ConstructString(NativeBuffer* p0, sbyte* p1, ulong p2);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* strchr(sbyte* p0, int p1);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _stricmp(sbyte* p0, sbyte* p1);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern ulong CFDictionaryGetTypeID();

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern ulong CFNumberGetTypeID();

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CFDictionaryAddValue(__CFDictionary* p0, void* p1, void* p2);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern long CFDataGetLength(__CFData* p0);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern __CFNumber* CFNumberCreate(__CFAllocator* p0, long p1, void* p2);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern __CFString* CFStringCreateWithCString(__CFAllocator* p0, sbyte* p1, uint p2);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern ulong CFStringGetTypeID();

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CFArrayAppendValue(__CFArray* p0, void* p1);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte CFNumberGetValue(__CFNumber* p0, long p1, void* p2);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern __CFArray* CFArrayCreateMutable(__CFAllocator* p0, long p1, CFArrayCallBacks* p2);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern __CFData* CFDataCreateWithBytesNoCopy(__CFAllocator* p0, byte* p1, long p2, __CFAllocator* p3);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* CFArrayGetValueAtIndex(__CFArray* p0, long p1);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* CFDictionaryGetValue(__CFDictionary* p0, void* p1);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern __CFData* CFPropertyListCreateXMLData(__CFAllocator* p0, void* p1);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ulong CFGetTypeID(void* p0);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte CFBooleanGetValue(__CFBoolean* p0);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* CFPropertyListCreateFromXMLData(__CFAllocator* p0, __CFData* p1, ulong p2, __CFString** p3);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern long CFArrayGetCount(__CFArray* p0);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern ulong CFBooleanGetTypeID();

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern __CFDictionary* CFDictionaryCreateMutable(__CFAllocator* p0, long p1, CFDictionaryKeyCallBacks* p2, CFDictionaryValueCallBacks* p3);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CFDataGetBytes(__CFData* p0, CFRange p1, byte* p2);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern ulong CFArrayGetTypeID();

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void GetSystemTime(_SYSTEMTIME* p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern long _time64(long* p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void srand(uint p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int rand();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool bbq(NativeBuffer* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void OnAboutProduct(short p0, int* p1, int* p2, int p3);

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HINSTANCE__* LoadLibraryW(char* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void OnInitToolbox(HINSTANCE__* p0, HWND__* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool OnCheckUpdate(int p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[DllImport("user32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ClientToScreen(HWND__* p0, tagPOINT* p1);

	[DllImport("user32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetWindowRect(HWND__* p0, tagRECT* p1);

	[DllImport("user32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HWND__* GetParent(HWND__* p0);

	[DllImport("user32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetClientRect(HWND__* p0, tagRECT* p1);

	[DllImport("user32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetWindowLongA(HWND__* p0, int p1);

	[DllImport("user32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int EndDialog(HWND__* p0, long p1);

	[DllImport("user32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HWND__* GetDesktopWindow();

	[DllImport("user32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SetWindowPos(HWND__* p0, HWND__* p1, int p2, int p3, int p4, int p5, uint p6);

	[DllImport("user32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ShowWindow(HWND__* p0, int p1);

	[DllImport("user32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int GetSystemMetrics(int p0);

	[DllImport("version", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetFileVersionInfoA(sbyte* p0, uint p1, uint p2, void* p3);

	[DllImport("version", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint GetFileVersionInfoSizeA(sbyte* p0, uint* p1);

	[DllImport("version", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VerQueryValueA(void* p0, sbyte* p1, void** p2, uint* p3);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* malloc(ulong p0);

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* GlobalFree(void* p0);

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* GlobalAlloc(uint p0, ulong p1);

	[DllImport("user32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern long DefWindowProcA(HWND__* p0, uint p1, ulong p2, long p3);

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HINSTANCE__* GetModuleHandleA(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeBuffer* bbr(NativeBuffer* p0, sbyte* p1);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern __CFURL* CFURLCreateWithBytes(__CFAllocator* p0, byte* p1, long p2, uint p3, __CFURL* p4);

	[DllImport("user32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetClassNameA(HWND__* p0, sbyte* p1, int p2);

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetCurrentThreadId();

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int lstrcmpiA(sbyte* p0, sbyte* p1);

	[DllImport("user32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetWindowPlacement(HWND__* p0, tagWINDOWPLACEMENT* p1);

	[DllImport("user32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SetWindowLongA(HWND__* p0, int p1, int p2);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte CFURLGetFileSystemRepresentation(__CFURL* p0, byte p1, byte* p2, long p3);

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* GetCommandLineA();

	[DllImport("user32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SetLayeredWindowAttributes(HWND__* p0, uint p1, byte p2, uint p3);

	[DllImport("user32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int IsWindow(HWND__* p0);

	[DllImport("user32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int IsWindowVisible(HWND__* p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strncmp(sbyte* p0, sbyte* p1, ulong p2);

	[DllImport("kernel32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetVersionExA(_OSVERSIONINFOA* p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* _ctime64(long* p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int vsprintf(sbyte* p0, sbyte* p1, sbyte* p2);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int memmove_s(void* p0, ulong p1, void* p2, ulong p3);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* CFPropertyListCreateDeepCopy(__CFAllocator* p0, void* p1, ulong p2);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte CFURLCreateDataAndPropertiesFromResource(__CFAllocator* p0, __CFURL* p1, __CFData** p2, __CFDictionary** p3, __CFArray* p4, int* p5);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern __CFURL* CFURLCreateWithFileSystemPath(__CFAllocator* p0, __CFString* p1, long p2, byte p3);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CFDictionarySetValue(__CFDictionary* p0, void* p1, void* p2);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern __CFString* CFStringCreateWithCharacters(__CFAllocator* p0, ushort* p1, long p2);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern __CFURL* CFURLCreateCopyAppendingPathComponent(__CFAllocator* p0, __CFURL* p1, __CFString* p2, byte p3);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte CFURLWriteDataAndPropertiesToResource(__CFURL* p0, __CFData* p1, __CFDictionary* p2, int* p3);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CFStringAppend(__CFString* p0, __CFString* p1);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CFDictionaryRemoveValue(__CFDictionary* p0, void* p1);

	[DllImport("CoreFoundation", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern __CFString* CFStringCreateMutableCopy(__CFAllocator* p0, long p1, __CFString* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int bbs(BridaTixUtils.CPUInfo* p0);

	[DllImport("user32", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern short GetAsyncKeyState(int p0);

	/// <summary>
	/// Reports whether native initialization still has to wait on a load reason. uint.MaxValue in
	/// either reason field acts as the "not set" value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllMainReasonPending()
	{
		// No reason recorded for the native entry yet, so the answer is true.
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		// Any reason recorded in the second field also gives true, whatever the first field holds.
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		// Otherwise the result is true only for reasons other than 0 and 1. For example, a reason
		// of 2 gives true and a reason of 1 gives false.
		return __native_dllmain_reason != 1 && __native_dllmain_reason != 0;
	}

	internal unsafe static int HoldCookieAlive(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when afc() holds and iv is clear, or when afd() holds, iy is clear and the native
	/// startup state is still __uninitialized. If both sides are false the answer is false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ShouldRunAppDomainExit()
	{
		return (afc() && !iv) || (afd() && !iy && __native_startup_state == __enative_startup_state.__uninitialized);
	}

	internal static void ClearExitHookArmed()
	{
		exitHookArmed = 0;
	}

	internal static void ClearExitGuard()
	{
		exitGuard = 0;
	}

	internal static void ClearShutdownPending()
	{
		isShutdownPending = false;
	}

	internal static void ResetMainProgressState()
	{
		mainProgressState = Progress.State.Ready;
	}

	internal static void ResetTertiaryProgressState()
	{
		tertiaryProgressState = Progress.State.Ready;
	}

	internal static void ResetQuaternaryProgressState()
	{
		quaternaryProgressState = Progress.State.Ready;
	}

	internal static void ResetSecondaryProgressState()
	{
		secondaryProgressState = Progress.State.Ready;
	}

	/// <summary>
	/// Puts the failure text into the handle before calling aff, so the handle already holds that
	/// message if the call fails and the handle is read afterwards.
	/// </summary>
	internal unsafe static void OnAppDomainInitFailed(LanguageSupport* instance)
	{
		SetGcHandleTarget((Handle*)instance, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		aff();
	}

	/// <summary>
	/// Puts the registration-failure text into the handle before subscribing. azw is then given an
	/// EventHandler that points at OnDomainUnload.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void RegisterUnloadEvents(LanguageSupport* instance)
	{
		SetGcHandleTarget((Handle*)instance, "The C++ module failed to load during registration for the unload events.\n");
		azw(new EventHandler(OnDomainUnload));
	}

	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Tears down native state in a fixed order. The exit callback runs first, while the flags
	/// still describe a running module. _cexit runs only if jc was set, and in that case the
	/// startup state goes back to __uninitialized and jc is cleared so a second call does not run
	/// _cexit again. The method returns 0.
	/// </summary>
	internal unsafe static int ReleaseNativeState(void* cookie)
	{
		_exit_callback();
		iv = false;
		if (jc)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			jc = false;
		}
		iy = false;
		return 0;
	}

	/// <summary>
	/// Runs the shutdown path at most once per arming. PrePrepareMethod and the reliability
	/// contract prepare the method ahead of time, so it is not compiled while an AppDomain is
	/// unloading.
	/// </summary>
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnDomainUnload(object source, EventArgs arguments)
	{
		// Both tests must pass. If the hook is armed but exitGuard already holds 1, another caller
		// has run the teardown and this call does nothing.
		if (exitHookArmed != 0 && System.Threading.Interlocked.Exchange(ref exitGuard, 1) == 0)
		{
			// The count is decremented before the exit callback runs, so lastDomain reflects this
			// unload alone. For example, two loaded domains take the count to 1 and skip afw; the
			// final unload takes it to 0 and calls afw.
			bool lastDomain = System.Threading.Interlocked.Decrement(ref loadedDomainCount) == 0;
			_app_exit_callback();
			if (lastDomain)
			{
				afw();
			}
		}
	}

	/// <summary>
	/// Undoes the effect of a failed start: it lowers the loaded-domain count, runs the exit
	/// callback, and calls afw if the count reached zero. It matches the unload path but skips the
	/// arming and guard checks.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void FinishUnloadOnFailure(LanguageSupport* instance, Exception innerException)
	{
		try
		{
			bool lastDomain = System.Threading.Interlocked.Decrement(ref loadedDomainCount) == 0;
			RunAppExitCallback();
			if (lastDomain)
			{
				afw();
			}
		}
		catch (Exception arg)
		{
			// If cleanup throws, azv receives both the exception that started the unwinding and
			// the new one, so neither is lost.
			azv(innerException, arg);
		}
		catch
		{
			// This catch gets exceptions that are not derived from System.Exception; azv receives
			// null in place of the cleanup exception.
			azv(innerException, null);
		}
	}

	/// <summary>
	/// Entry point for starting the native module. The error message is stored first, the
	/// loaded-domain count is raised in a way that cannot be interrupted partway, and then aft does
	/// the actual initialization. On failure the count is rolled back only if it was raised, and
	/// the stored message is reported together with the exception.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void InitializeNativeModule(LanguageSupport* instance)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// The message is stored in the handle before any other step, so a failure at any later
			// point has text to report.
			SetGcHandleTarget((Handle*)instance, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The try block is empty and the increment sits in the finally. In a constrained
			// region a finally block cannot be cut short by a thread abort, so the count and flag
			// change together or not at all.
			try
			{
			}
			finally
			{
				System.Threading.Interlocked.Increment(ref loadedDomainCount);
				flag = true;
			}
			// This is reached only after the count was raised. If aft throws, flag is already true
			// and the catch undoes the increment.
			aft(instance);
		}
		catch (Exception ex)
		{
			// flag stays false if the failure came before the increment; in that case nothing is
			// undone, so the count is never lowered below the value it had on entry.
			if (flag)
			{
				FinishUnloadOnFailure(instance, ex);
			}
			// The message is read back from the handle when the failure happens, so azt receives
			// whatever text the handle holds at that point.
			azt(GetGcHandleTarget((Handle*)instance), ex);
		}
		catch
		{
			if (flag)
			{
				FinishUnloadOnFailure(instance, null);
			}
			// This catch gets exceptions that are not derived from System.Exception. azt receives
			// the stored message and null for the exception.
			azt(GetGcHandleTarget((Handle*)instance), (Exception)null);
		}
	}

	/// <summary>
	/// Allocates a GC handle and writes its value into the first 8 bytes of instance. The same
	/// pointer is returned so the call can be chained; FreeNativeHandle releases the handle.
	/// </summary>
	internal unsafe static LanguageSupport* CreateNativeHandle(LanguageSupport* instance)
	{
		AllocGcHandle((Handle*)instance);
		return instance;
	}

	internal unsafe static void FreeNativeHandle(LanguageSupport* instance)
	{
		FreeGcHandle((Handle*)instance);
	}

	/// <summary>
	/// Creates a normal GCHandle whose target starts as null and stores the handle's raw value in
	/// the first 8 bytes of handle. The target can be set later through SetGcHandleTarget.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static Handle* AllocGcHandle(Handle* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)intPtr.ToPointer();
		return handle;
	}

	[DebuggerStepThrough]
	internal unsafe static void FreeGcHandle(Handle* handle)
	{
		// Frees the GCHandle stored in the first 8 bytes and then writes 0 there, so the slot no
		// longer refers to the freed handle. Calling this on a slot that holds 0 would convert 0
		// back to a GCHandle before freeing it.
		IntPtr intPtr = new IntPtr(*(long*)handle);
		((GCHandle)intPtr).Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Replaces the handle's target with s. The slot must hold a handle made by AllocGcHandle. The
	/// same pointer is returned so calls can be chained.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static Handle* SetGcHandleTarget(Handle* handle, string s)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = s;
		return handle;
	}

	/// <summary>
	/// Reads the handle's target and casts it to string. A handle whose target was never set
	/// returns null.
	/// </summary>
	internal unsafe static string GetGcHandleTarget(Handle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		return (string)((GCHandle)intPtr).Target;
	}

	/// <summary>
	/// Rebuilds a GCHandle from gcHandleHolder and returns it boxed as a ValueType, so a caller can
	/// test the result for null. It returns null while no handle exists.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static ValueType GetGcHandleObject()
	{
		if (gcHandleHolder != null)
		{
			IntPtr ptr = new IntPtr(gcHandleHolder);
			return (ValueType)GCHandle.FromIntPtr(ptr);
		}
		return null;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasGcHandle()
	{
		return GetGcHandleObject() != null;
	}

	/// <summary>
	/// First use creates the lock handle: a new object is passed to AllocLockHandle and initDepth
	/// starts again from 0. Every call, the first included, then adds one to initDepth, so one call
	/// leaves it at 1 and a nested call leaves it at 2.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void EnsureGcHandle()
	{
		if (!HasGcHandle())
		{
			object value = new object();
			// gcHandleHolder is cleared before AllocLockHandle runs, so the "no handle" state is
			// seen consistently until that call finishes.
			gcHandleHolder = null;
			AllocLockHandle(value);
			initDepth = 0;
		}
		initDepth++;
	}

	/// <summary>
	/// Enters the monitor on the lock object only if a handle exists. The result says whether the
	/// lock was taken, and a true result must be matched by a call to TryExitHandleLock.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterHandleLock()
	{
		bool result = false;
		if (HasGcHandle())
		{
			System.Threading.Monitor.Enter(GetLockObject());
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Leaves the monitor only if a handle exists. If the handle is freed between enter and exit,
	/// the monitor is not left.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitHandleLock()
	{
		bool result = false;
		if (HasGcHandle())
		{
			System.Threading.Monitor.Exit(GetLockObject());
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Combines EnsureGcHandle with a check of the result, so each successful call also adds one to
	/// initDepth and must be matched by DecrementInitDepth.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnsureHandleAvailable()
	{
		EnsureGcHandle();
		return HasGcHandle();
	}

	/// <summary>
	/// Ends one level of nesting. When the count reaches zero the lock handle is freed; for
	/// example, two EnsureGcHandle calls followed by two DecrementInitDepth calls free it on the
	/// second decrement.
	/// </summary>
	[DebuggerStepThrough]
	internal static void DecrementInitDepth()
	{
		initDepth--;
		if (initDepth == 0)
		{
			FreeLockHandle();
		}
	}

	/// <summary>
	/// Sets up the process-level exit list with room for 32 entries and returns 1. If no handle is
	/// available it returns 0 and leaves the list pointers as they were.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (EnsureHandleAvailable())
		{
			// Marshal.AllocHGlobal either returns 256 usable bytes or throws OutOfMemoryException,
			// so the pointer is not tested for zero.
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_m = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			// Start and end pointers are set to the same encoded value, which represents an empty
			// list.
			__onexitend_m = __onexitbegin_m;
			// 256 bytes hold 32 pointers of 8 bytes each, so the list size counts entries, not
			// bytes.
			__exit_list_size = 32uL;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same setup for the per-domain list. The difference is that it returns 1 even when no handle
	/// is available, in which case the list pointers and size keep their old values.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		if (EnsureHandleAvailable())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer value as a metadata token and resolves it against this module, returning
	/// the native entry point of the method it names. The cast to int keeps only the low 32 bits,
	/// which is where a token fits.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		// ResolveMethodHandle throws if the token does not name a method in this module.
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	/// <summary>
	/// Lazy lookup of a suite. The first 8 bytes of suite are the cached pointer, and 0 means it
	/// has not been loaded yet. The loader is called only in that case and is expected to fill the
	/// slot; whatever is in the slot afterwards is returned, so if the loader leaves 0 the result
	/// is a null pointer.
	/// </summary>
	internal unsafe static PSActionDescriptorProcs* GetActionDescriptorProcs(bj* suite)
	{
		if (*(long*)suite == 0L)
		{
			LoadActionDescriptorProcs(suite);
		}
		return (PSActionDescriptorProcs*)(*(long*)suite);
	}

	/// <summary>
	/// Same lazy load-then-return pattern as GetActionDescriptorProcs, here for the
	/// action-reference suite.
	/// </summary>
	internal unsafe static PSActionReferenceProcs* GetActionReferenceProcs(bk* suite)
	{
		if (*(long*)suite == 0L)
		{
			LoadActionReferenceProcs(suite);
		}
		return (PSActionReferenceProcs*)(*(long*)suite);
	}

	/// <summary>
	/// Same lazy pattern; once a nonzero value is cached in the slot, the loader is not called
	/// again.
	/// </summary>
	internal unsafe static ASZStringSuite* GetStringSuite(bm* suite)
	{
		if (*(long*)suite == 0L)
		{
			LoadStringSuite(suite);
		}
		return (ASZStringSuite*)(*(long*)suite);
	}

	/// <summary>
	/// Same lazy pattern for the action-control suite.
	/// </summary>
	internal unsafe static PSActionControlProcs* GetActionControlProcs(bn* suite)
	{
		if (*(long*)suite == 0L)
		{
			LoadActionControlProcs(suite);
		}
		return (PSActionControlProcs*)(*(long*)suite);
	}

	/// <summary>
	/// Same lazy pattern for the alias suite.
	/// </summary>
	internal unsafe static PSAliasSuite* GetAliasSuite(bo* suite)
	{
		if (*(long*)suite == 0L)
		{
			LoadAliasSuite(suite);
		}
		return (PSAliasSuite*)(*(long*)suite);
	}

	/// <summary>
	/// Same lazy pattern; the pointer is cached in the first 8 bytes of the control block.
	/// </summary>
	internal unsafe static PSHandleSuite2* GetHandleSuite2(ControlBlock* suite)
	{
		if (*(long*)suite == 0L)
		{
			LoadHandleSuite2(suite);
		}
		return (PSHandleSuite2*)(*(long*)suite);
	}

	internal unsafe static void DeleteMapNode(br* allocator, bq._Node* _Ptr, ulong size)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Copies the node pointer from _Val into _Ptr. A null destination skips the copy, so the
	/// caller can pass null when there is no slot to write.
	/// </summary>
	internal unsafe static void CopyMapNodePointer(bt* iterator, bq._Node** _Ptr, bq._Node** _Val)
	{
		if (_Ptr != null)
		{
			*(long*)_Ptr = *(long*)_Val;
		}
	}

	/// <summary>
	/// The session argument is not read. The result comes only from whether oe equals one fixed
	/// constant.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsMagicMatch(BridaTixConduitSession* session)
	{
		return (byte)((oe == 1095779668) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Forwards to GetConduitCode with a fixed code of 3; GetConduitCodeFour does the same with 4.
	/// </summary>
	internal unsafe static int GetConduitCodeThree(BridaTixConduitSession* session)
	{
		return GetConduitCode(session, 3);
	}

	internal unsafe static int GetConduitCodeFour(BridaTixConduitSession* session)
	{
		return GetConduitCode(session, 4);
	}

	internal unsafe static void delete(void* pointer, void* place)
	{
	}

	/// <summary>
	/// Appends component to path, adding character 92 between them only when it is needed. An empty
	/// path receives component with nothing in front of it.
	/// </summary>
	internal unsafe static void AppendPathComponent(NativeBuffer* path, NativeBuffer* component)
	{
		ulong length = GetStringSize(path);
		// The length check comes first, so length - 1 is never evaluated for an empty string; on
		// an unsigned length that expression would wrap to a huge index. For example, "a" plus "b"
		// becomes "a", then code 92, then "b", while a path that already ends in 92 gets "b"
		// appended directly.
		if (length > 0 && *GetStringCharAt(path, length - 1) != 92)
		{
			AppendStringChar(path, 92);
		}
		AppendString(path, component);
	}

	/// <summary>
	/// Frees the buffer whose pointer sits in the first 8 bytes of buffer. The stored pointer is
	/// not reset, so the owner must not free or use it afterwards.
	/// </summary>
	internal unsafe static void DeleteCtBuffer(ct* buffer)
	{
		delete((void*)(*(long*)buffer));
	}

	/// <summary>
	/// Creates the 8-byte helper block for a container. The block holds a pointer back to the
	/// container, and the container's first 8 bytes are set to point at the block. The allocator
	/// argument is not read.
	/// </summary>
	internal unsafe static ct* AllocateCtContainer(ct* container, NativeStream* _Al)
	{
		void* memory = @new(0x8uL);
		_Aux_cont* proxy;
		_Aux_cont* original = (_Aux_cont*)memory;
		bool constructed = false;
		try
		{
			// If malloc fails, proxy stays null and the container's first slot is set to 0 instead
			// of pointing at a helper.
			if (memory != null)
			{
				*(long*)memory = (long)container;
				proxy = (_Aux_cont*)memory;
			}
			else
			{
				proxy = null;
			}
			// The flag is set only once the pointers are stored. The finally block uses it to tell
			// a normal exit from an exception that escaped before this point.
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(original, memory);
			}
		}
		*(long*)container = (long)proxy;
		return container;
	}

	internal unsafe static void DeleteCvNode(cv* allocator, cu._Node* _Ptr, ulong size)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void CopyCuNodePointer(cw* iterator, cu._Node** _Ptr, cu._Node** _Val)
	{
		if (_Ptr != null)
		{
			*(long*)_Ptr = *(long*)_Val;
		}
	}

	/// <summary>
	/// Copy-constructs a string in place at _Ptr from _Val. A null _Ptr skips construction; on an
	/// exception the finally block passes the target to the two-argument delete.
	/// </summary>
	internal unsafe static void ConstructStringAt(NativeStream* allocator, NativeBuffer* _Ptr, NativeBuffer* _Val)
	{
		void* memory = _Ptr;
		NativeBuffer* target = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				ConstructString(_Ptr, _Val);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(target, memory);
			}
		}
	}

	/// <summary>
	/// True when oe equals either of two fixed constants and false for any other value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsKnownSignature()
	{
		int num;
		if (oe != 943868237 && oe != 1869501806)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	/// <summary>
	/// The first int of the cache is its reference count. A null cache is returned unchanged
	/// without being touched, so the result can be passed on directly.
	/// </summary>
	internal unsafe static BridaTixPSImageCache* IncrementImageCacheRefCount(BridaTixPSImageCache* cache)
	{
		if (cache != null)
		{
			*(int*)cache = *(int*)cache + 1;
		}
		return cache;
	}

	/// <summary>
	/// Stores the flag from ApplyToNewLayerStatus in bits 24 and up of pa and keeps the low 24 bits
	/// as they are.
	/// </summary>
	internal static void SetupApplyToNewLayerStatus()
	{
		// Anything above bit 23 is replaced, not combined. For example, pa = 0x05000010 with a
		// true status becomes 0x01000010, and the same pa with a false status becomes 0x00000010.
		pa = ((ApplyToNewLayerStatus() ? 1 : 0) << 24) + (pa & 0xFFFFFF);
	}

	/// <summary>
	/// Same lazy load-then-return pattern as the other suite getters, here for the UI hooks suite.
	/// </summary>
	internal unsafe static PSUIHooksSuite1* GetPsUiHooksSuite1(FrameBlock* suite)
	{
		if (*(long*)suite == 0L)
		{
			LoadPsUiHooksSuite1(suite);
		}
		return (PSUIHooksSuite1*)(*(long*)suite);
	}

	/// <summary>
	/// Frees the pointer kept in the first 8 bytes of buffer, in the same way as DeleteCtBuffer.
	/// </summary>
	internal unsafe static void DeleteDiBuffer(di* buffer)
	{
		delete((void*)(*(long*)buffer));
	}

	/// <summary>
	/// Reinterprets the node as a pointer to its first field. Callers read or write the node's
	/// leading link through this pointer.
	/// </summary>
	internal unsafe static dj._Node** GetDjNodePointer(dj._Node* _Pnode)
	{
		return (dj._Node**)_Pnode;
	}

	internal unsafe static void DeleteDkNode(dk* allocator, dj._Node* _Ptr, ulong size)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Same helper-block setup as AllocateCtContainer. Neither _Parg nor the allocator is read.
	/// </summary>
	internal unsafe static dj* AllocateDjContainer(dj* container, de* _Parg, NativeTable* _Al)
	{
		void* memory = @new(0x8uL);
		_Aux_cont* proxy;
		_Aux_cont* original = (_Aux_cont*)memory;
		bool constructed = false;
		try
		{
			if (memory != null)
			{
				*(long*)memory = (long)container;
				proxy = (_Aux_cont*)memory;
			}
			else
			{
				proxy = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(original, memory);
			}
		}
		*(long*)container = (long)proxy;
		return container;
	}

	/// <summary>
	/// Swaps two bytes in place.
	/// </summary>
	internal unsafe static void SwapChars(sbyte* _Left, sbyte* _Right)
	{
		// When both pointers are the same address there is nothing to swap, so the writes are
		// skipped.
		if (_Left != _Right)
		{
			sbyte b = *_Left;
			*_Left = *_Right;
			*_Right = b;
		}
	}

	internal unsafe static void DeleteDuBuffer(du* buffer)
	{
		delete((void*)(*(long*)buffer));
	}

	internal unsafe static dv._Node** GetDvNodePointer(dv._Node* _Pnode)
	{
		return (dv._Node**)_Pnode;
	}

	internal unsafe static void DeleteDwNode(dw* allocator, dv._Node* _Ptr, ulong size)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static int GetBatchProgressState(BatchProgress* progress)
	{
		return 0;
	}

	internal unsafe static void SetBatchProgressState(BatchProgress* progress, int state)
	{
	}

	internal unsafe static void BeginBatchProgress(BatchProgress* progress)
	{
	}

	internal unsafe static void EndBatchProgress(BatchProgress* progress)
	{
	}

	/// <summary>
	/// Shows the naming-conflict dialog for path as a modal window and returns its result.
	/// </summary>
	internal unsafe static int ShowBatchNamingConflictDialog(BatchProgressObject* progress, NativeBuffer* path)
	{
		BridaTixSoftware.BatchNamingConflictDialogWin obj = new BridaTixSoftware.BatchNamingConflictDialogWin(path);
		// ShowDialog blocks until the window closes, so GetResult reads the user's final choice.
		obj.ShowDialog();
		return obj.GetResult();
	}

	/// <summary>
	/// Frees the GCHandle stored in the token's first 8 bytes and zeroes that slot, like
	/// FreeGcHandle.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeEcHandle(Token* token)
	{
		IntPtr intPtr = new IntPtr(*(long*)token);
		((GCHandle)intPtr).Free();
		*(long*)token = 0L;
	}

	internal unsafe static void DeleteEdBuffer(ed* buffer)
	{
		delete((void*)(*(long*)buffer));
	}

	internal unsafe static void DeleteEfNode(ef* allocator, ee._Node* _Ptr, ulong size)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void DeleteEuBuffer(eu* buffer)
	{
		delete((void*)(*(long*)buffer));
	}

	/// <summary>
	/// Same helper-block setup as AllocateCtContainer for this container type; the allocator is not
	/// read.
	/// </summary>
	internal unsafe static eu* AllocateEuContainer(eu* container, ei* _Al)
	{
		void* memory = @new(0x8uL);
		_Aux_cont* proxy;
		_Aux_cont* original = (_Aux_cont*)memory;
		bool constructed = false;
		try
		{
			if (memory != null)
			{
				*(long*)memory = (long)container;
				proxy = (_Aux_cont*)memory;
			}
			else
			{
				proxy = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(original, memory);
			}
		}
		*(long*)container = (long)proxy;
		return container;
	}

	internal unsafe static void DeleteEjNode(ej* allocator, eh._Node* _Ptr, ulong size)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void CopyEkNodePointer(ek* iterator, eh._Node** _Ptr, eh._Node** _Val)
	{
		if (_Ptr != null)
		{
			*(long*)_Ptr = *(long*)_Val;
		}
	}

	internal unsafe static void DeleteEzBuffer(ez* buffer)
	{
		delete((void*)(*(long*)buffer));
	}

	/// <summary>
	/// Copy-constructs a BatchResult in place at _Ptr from _Val. A null _Ptr is skipped, and the
	/// failure path follows the same pattern as ConstructStringAt.
	/// </summary>
	internal unsafe static void ConstructBatchResultAt(ei* allocator, BatchResult* _Ptr, BatchResult* _Val)
	{
		BatchResult* ptr;
		void* pointer = _Ptr;
		ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr != null)
			{
				CopyConstructBatchResult(_Ptr, _Val);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, pointer);
			}
		}
	}

	/// <summary>
	/// Clamps *size into the range 0 to 30000 and reports whether it had to change it. For example,
	/// -5 becomes 0 and returns true, 40000 becomes 30000 and returns true, and 100 stays 100 and
	/// returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ClampSizeTo30000(int* size)
	{
		int num = *size;
		if (num < 0)
		{
			*size = 0;
			return true;
		}
		if (num > 30000)
		{
			*size = 30000;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Adds key to the dictionary with the CoreFoundation true or false constant, depending on
	/// value.
	/// </summary>
	internal unsafe static void SetBooleanValue(__CFDictionary* dictionary, __CFString* key, [MarshalAs(UnmanagedType.U1)] bool value)
	{
		// The __imp_ slots hold the addresses of the imported constants, so each one is
		// dereferenced once to get the constant itself.
		__CFBoolean** ptr = (__CFBoolean**)(*(long*)__imp_kCFBooleanTrue);
		__CFBoolean** ptr2 = (__CFBoolean**)(*(long*)__imp_kCFBooleanFalse);
		if (!value)
		{
			ptr = ptr2;
		}
		// CFDictionaryAddValue leaves an existing entry for key unchanged, so this method cannot
		// overwrite a value that is already there.
		CFDictionaryAddValue(dictionary, key, ptr);
	}

	/// <summary>
	/// Reads a boolean from the dictionary into *value. If the key is missing or its value is not a
	/// CFBoolean, *value is left as it was, which lets the caller preset a default.
	/// </summary>
	internal unsafe static void GetBooleanValue(__CFDictionary* dictionary, __CFString* key, bool* value)
	{
		void* value2 = CFDictionaryGetValue(dictionary, key);
		// The type check stops a number, string or other object stored under key from being read
		// as a CFBoolean.
		if (value2 != null && CFGetTypeID(value2) == CFBooleanGetTypeID())
		{
			byte b = CFBooleanGetValue((__CFBoolean*)value2);
			int num;
			if (b == 0)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			// Any nonzero CoreFoundation result is normalized to 1, so the byte written is exactly
			// 0 or 1.
			byte b2 = (byte)num;
			*(byte*)value = b2;
		}
	}

	/// <summary>
	/// Same helper-block setup as AllocateCtContainer for this container type.
	/// </summary>
	internal unsafe static ed* AllocateEdContainer(ed* container, fd* _Al)
	{
		void* memory = @new(0x8uL);
		_Aux_cont* proxy;
		_Aux_cont* original = (_Aux_cont*)memory;
		bool constructed = false;
		try
		{
			if (memory != null)
			{
				*(long*)memory = (long)container;
				proxy = (_Aux_cont*)memory;
			}
			else
			{
				proxy = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(original, memory);
			}
		}
		*(long*)container = (long)proxy;
		return container;
	}

	internal unsafe static void CopyEgNodePointer(eg* iterator, ee._Node** _Ptr, ee._Node** _Val)
	{
		if (_Ptr != null)
		{
			*(long*)_Ptr = *(long*)_Val;
		}
	}

	/// <summary>
	/// Sorts a status code into 0, 1 or 2. For codes that are nonnegative or equal to -4, param
	/// decides the class; a few fixed codes give 1 directly.
	/// </summary>
	internal static int ClassifyNalpeironResult(int nalpeironResult, int param)
	{
		int result = 0;
		// 10000 gives 1 before anything else is checked, whatever param is.
		if (nalpeironResult == 10000)
		{
			result = 1;
		}
		else if (nalpeironResult >= 0 || nalpeironResult == -4)
		{
			// Here param is shifted by 2: param 2 gives 1; params 3 to 8, 13, 15 and 16 give 2;
			// any other param gives 0. For example, a status of 5 with param 4 lands in case 2 and
			// returns 2.
			switch (param - 2)
			{
			case 0:
				result = 1;
				break;
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 11:
			case 13:
			case 14:
				result = 2;
				break;
			default:
				result = 0;
				break;
			}
		}
		else if (nalpeironResult == -83 || nalpeironResult == -13)
		{
			// The negative codes -83 and -13 give 1, and every other negative code apart from -4
			// keeps the initial 0.
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Constructs an empty string at the start of the CPUInfo and returns the same pointer.
	/// ReleaseCpuInfo destroys that string, so the two calls must be paired.
	/// </summary>
	internal unsafe static BridaTixUtils.CPUInfo* ReturnCpuInfoAfterInit(BridaTixUtils.CPUInfo* info)
	{
		ConstructString((NativeBuffer*)info);
		return info;
	}

	internal unsafe static void ReleaseCpuInfo(BridaTixUtils.CPUInfo* info)
	{
		DestroyString((NativeBuffer*)info);
	}

	/// <summary>
	/// Same lazy load-then-return pattern for the buffer suite.
	/// </summary>
	internal unsafe static PSBufferSuite1* GetPsBufferSuite1(fk* suite)
	{
		if (*(long*)suite == 0L)
		{
			LoadPsBufferSuite1(suite);
		}
		return (PSBufferSuite1*)(*(long*)suite);
	}

	/// <summary>
	/// Each of the 21 RegisterExitHookNN methods passes the address of one static function to
	/// _atexit_m; they differ only in which function they register.
	/// </summary>
	internal unsafe static void RegisterExitHook01()
	{
		_atexit_m((delegate*<void>)(&aqo));
	}

	internal unsafe static void RegisterExitHook02()
	{
		_atexit_m((delegate*<void>)(&aqq));
	}

	internal unsafe static void RegisterExitHook03()
	{
		_atexit_m((delegate*<void>)(&aqs));
	}

	internal unsafe static void RegisterExitHook04()
	{
		_atexit_m((delegate*<void>)(&aqu));
	}

	internal unsafe static void RegisterExitHook05()
	{
		_atexit_m((delegate*<void>)(&aqw));
	}

	internal unsafe static void RegisterExitHook06()
	{
		_atexit_m((delegate*<void>)(&aqy));
	}

	internal unsafe static void RegisterExitHook07()
	{
		_atexit_m((delegate*<void>)(&ara));
	}

	internal unsafe static void RegisterExitHook08()
	{
		_atexit_m((delegate*<void>)(&arc));
	}

	internal unsafe static void RegisterExitHook09()
	{
		_atexit_m((delegate*<void>)(&are));
	}

	internal unsafe static void RegisterExitHook10()
	{
		_atexit_m((delegate*<void>)(&arg));
	}

	internal unsafe static void RegisterExitHook11()
	{
		_atexit_m((delegate*<void>)(&ari));
	}

	internal unsafe static void RegisterExitHook12()
	{
		_atexit_m((delegate*<void>)(&ark));
	}

	internal unsafe static void RegisterExitHook13()
	{
		_atexit_m((delegate*<void>)(&arm));
	}

	internal unsafe static void RegisterExitHook14()
	{
		_atexit_m((delegate*<void>)(&aro));
	}

	internal unsafe static void RegisterExitHook15()
	{
		_atexit_m((delegate*<void>)(&arq));
	}

	internal unsafe static void RegisterExitHook16()
	{
		_atexit_m((delegate*<void>)(&ars));
	}

	internal unsafe static void RegisterExitHook17()
	{
		_atexit_m((delegate*<void>)(&aru));
	}

	internal unsafe static void RegisterExitHook18()
	{
		_atexit_m((delegate*<void>)(&arw));
	}

	internal unsafe static void RegisterExitHook19()
	{
		_atexit_m((delegate*<void>)(&ary));
	}

	internal unsafe static void RegisterExitHook20()
	{
		_atexit_m((delegate*<void>)(&asa));
	}

	internal unsafe static void RegisterExitHook21()
	{
		_atexit_m((delegate*<void>)(&asc));
	}

	/// <summary>
	/// Chooses between asg and asi from asm() and version. For example, if asm() is 1 and version
	/// is 2500, asg runs; if asm() is 1 and version is 3000, asi runs; if asm() is 3 and version is
	/// 2500, neither runs.
	/// </summary>
	internal static void ShowVersionDialog([MarshalAs(UnmanagedType.U1)] bool show, uint version)
	{
		// Any asm() value other than 3 uses the 2816 threshold and runs one of the two calls.
		if (asm() != 3)
		{
			if (version < 2816)
			{
				asg(show);
			}
			else
			{
				asi(show);
			}
		}
		else if (version < 2048)
		{
			// When asm() is 3, only versions below 2048 call asg, and there is no asi branch.
			asg(show);
		}
	}

	internal unsafe static void DeleteGlBuffer(gl* buffer)
	{
		delete((void*)(*(long*)buffer));
	}

	/// <summary>
	/// Frees the WindowStuff node with delete (free); the allocator and size are not read.
	/// </summary>
	internal unsafe static void DeleteGkNode(gk* allocator, BridaTixPhotoshopUtils.WindowStuff* _Ptr, ulong size)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void DeleteGrBuffer(gr* buffer)
	{
		delete((void*)(*(long*)buffer));
	}

	internal unsafe static gs._Node** GetGsNodePointer(gs._Node* _Pnode)
	{
		return (gs._Node**)_Pnode;
	}

	internal unsafe static void DeleteGuNode(gu* allocator, gs._Node* _Ptr, ulong size)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Same helper-block setup as AllocateCtContainer; _Parg and the allocator are not read.
	/// </summary>
	internal unsafe static gs* AllocateGsContainer(gs* container, de* _Parg, gt* _Al)
	{
		void* memory = @new(0x8uL);
		_Aux_cont* proxy;
		_Aux_cont* original = (_Aux_cont*)memory;
		bool constructed = false;
		try
		{
			if (memory != null)
			{
				*(long*)memory = (long)container;
				proxy = (_Aux_cont*)memory;
			}
			else
			{
				proxy = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(original, memory);
			}
		}
		*(long*)container = (long)proxy;
		return container;
	}

	internal unsafe static void DeleteGxBuffer(gx* buffer)
	{
		delete((void*)(*(long*)buffer));
	}

	internal unsafe static void DeleteBsNode(NativeNode* allocator, int* _Ptr, ulong size)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Maps an image mode to a class number: modes 1 and 8 give 1, modes 4 and 13 give 4, and every
	/// other mode, negative values included, gives 3.
	/// </summary>
	internal static int MapImageModeToChannelKind(int imageMode)
	{
		int result = 3;
		switch (imageMode)
		{
		case 1:
		case 8:
			result = 1;
			break;
		case 4:
		case 13:
			result = 4;
			break;
		}
		return result;
	}

	/// <summary>
	/// Maps an image mode to a depth value: modes below 10 give 1, modes 10 to 13 and 15 give 2,
	/// modes 16 and 17 give 4, and mode 14 and modes above 17 give 1.
	/// </summary>
	internal static int MapImageModeToDepth(int imageMode)
	{
		int result = 1;
		// Every mode below 10 skips the checks and keeps the initial 1.
		if (imageMode >= 10)
		{
			if (imageMode > 13 && imageMode != 15)
			{
				// This branch handles 14 and everything above 13 except 15. Only 16 and 17 are
				// changed to 4; for example, 14 and 20 both stay at 1.
				if (imageMode > 15 && imageMode <= 17)
				{
					result = 4;
				}
			}
			else
			{
				result = 2;
			}
		}
		return result;
	}

	/// <summary>
	/// Maps modes 10 to 17 onto other mode numbers and returns every other input unchanged.
	/// </summary>
	internal static int NormalizeImageMode(int imageMode)
	{
		// Offset by 10: 10 and 17 give 1, 11 and 16 give 3, 12 gives 9, 13 gives 4, 15 gives 8,
		// and 14 falls through unchanged. For example, 16 maps to 3 and 9 stays 9.
		switch (imageMode - 10)
		{
		case 0:
		case 7:
			imageMode = 1;
			break;
		case 1:
		case 6:
			imageMode = 3;
			break;
		case 2:
			imageMode = 9;
			break;
		case 3:
			imageMode = 4;
			break;
		// Mode 14 has an explicit case that leaves the value as it is.
		case 4:
			break;
		case 5:
			imageMode = 8;
			break;
		}
		return imageMode;
	}

	internal unsafe static void DeleteHgBuffer(hg* buffer)
	{
		delete((void*)(*(long*)buffer));
	}

	/// <summary>
	/// Same helper-block setup as AllocateCtContainer for this container type.
	/// </summary>
	internal unsafe static hg* AllocateHgContainer(hg* container, hf* _Al)
	{
		void* memory = @new(0x8uL);
		_Aux_cont* proxy;
		_Aux_cont* original = (_Aux_cont*)memory;
		bool constructed = false;
		try
		{
			if (memory != null)
			{
				*(long*)memory = (long)container;
				proxy = (_Aux_cont*)memory;
			}
			else
			{
				proxy = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(original, memory);
			}
		}
		*(long*)container = (long)proxy;
		return container;
	}

	internal unsafe static void DeleteHiNode(hi* allocator, hh._Node* _Ptr, ulong size)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Same null-guarded node-pointer copy as CopyMapNodePointer.
	/// </summary>
	internal unsafe static void CopyHjNodePointer(hj* iterator, hh._Node** _Ptr, hh._Node** _Val)
	{
		if (_Ptr != null)
		{
			*(long*)_Ptr = *(long*)_Val;
		}
	}

	internal unsafe static void DeleteHsBuffer(hs* buffer)
	{
		delete((void*)(*(long*)buffer));
	}

	internal unsafe static void DeleteHuBuffer(hu* buffer)
	{
		delete((void*)(*(long*)buffer));
	}

	/// <summary>
	/// Strict less-than on the two pointed-to ints, so equal values return false in both orders. An
	/// ordered container needs this property to treat the two values as equivalent.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CompareIntPointers(hn* comparer, int* _Left, int* _Right)
	{
		return *_Left < *_Right;
	}

	internal unsafe static hv._Node** GetHvNodePointer(hv._Node* _Pnode)
	{
		return (hv._Node**)_Pnode;
	}

	/// <summary>
	/// Reinterprets the record's address as a pointer to its first int field; no data is copied.
	/// </summary>
	internal unsafe static int* CastToIntPointer(NativeRecord48B* _Val)
	{
		return (int*)_Val;
	}

	internal unsafe static void DeleteHyNode(hy* allocator, hv._Node* _Ptr, ulong size)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static hw._Node** GetHwNodePointer(hw._Node* _Pnode)
	{
		return (hw._Node**)_Pnode;
	}

	internal unsafe static void DeleteHzNode(hz* allocator, hw._Node* _Ptr, ulong size)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Moves the iterator forward in place and returns the same pointer, so the call works like a
	/// prefix increment and can be chained.
	/// </summary>
	internal unsafe static hl.const_iterator* AdvanceConstIterator(hl.const_iterator* iterator)
	{
		IncrementConstIterator(iterator);
		return iterator;
	}

	/// <summary>
	/// Moves the iterator back in place and returns the same pointer.
	/// </summary>
	internal unsafe static hl.const_iterator* AdvanceConstIteratorBack(hl.const_iterator* iterator)
	{
		DecrementConstIterator(iterator);
		return iterator;
	}

	internal static void OpenPathInShell(string sFPN)
	{
		// On Unix the path is wrapped in double quotes so that a name containing spaces, such as
		// "a b.txt", reaches xdg-open as a single argument.
		if (Environment.OSVersion.Platform == PlatformID.Unix)
		{
			// Mono's shell execution hands no document to the desktop: xdg-utils' xdg-open is the shell there.
			Process.Start("xdg-open", "\"" + sFPN + "\"");
			return;
		}
		// On other platforms the path is passed directly as the file for Process.Start to start.
		Process.Start(sFPN);
	}

	internal unsafe static long HandleErrorDialogMessage(BridaTixErrorDialogController* controller, int message, long longParam, double doubleParam)
	{
		return 0L;
	}
}
