// Stand-in for the MSVC C++ runtime (msvcr/msvcp) that the decompiled C++/CLI part of Module1 calls.
// Outside code that can't be had here: the C runtime functions do their real work; the C++ library
// internals, named from their use in Module1, get the plainest body that fits. No job runs through them.
using System;
using System.Runtime.InteropServices;
using System.Threading;
using std;

namespace vc_attributes
{
    internal enum YesNoMaybe { No, Maybe, Yes }
    internal enum AccessType { NoAccess, Read, Write, ReadWrite }
}

namespace std
{
    internal struct _Bool_struct { }
    internal struct _Container_base12 { }
    internal struct _Container_proxy { }
    internal struct _DebugHeapTag_t { }
    internal struct _Exception_ptr { }
    internal struct _Iterator_base12 { }
    internal struct _Lockit { }
    internal struct _Mutex { }
    internal struct _Timevec { }
    internal struct _Ctypevec { }
    internal struct _Yarn<T> { }
    internal struct allocator<T> { }
    internal struct bad_alloc { }
    internal struct bad_array_new_length { }
    internal struct basic_ios<T> { }
    internal struct basic_streambuf<T> { }
    internal struct basic_string<T> { }
    internal struct codecvt<T> { }
    internal struct codecvt_base { }
    internal struct ctype<T> { }
    internal struct domain_error { }
    internal struct du { }
    internal struct ee { }
    internal struct eg { }
    internal struct error_category { }
    internal struct error_code { }
    internal struct error_condition { }
    internal struct exception { }
    internal struct fpos { }
    internal struct invalid_argument { }
    internal struct length_error { }
    internal struct logic_error { }
    internal struct out_of_range { }
    internal struct overflow_error { }
    internal struct range_error { }
    internal struct runtime_error { }
    internal struct system_error { }
    internal struct type_info { }
    internal struct underflow_error { }
    internal struct vector<T> { }
    internal struct locale { internal struct id { } internal struct facet { } }
    internal struct ios_base { internal struct failure { } }
    internal struct eb { internal struct sentry { } internal struct _Sentry_base { } }
}

namespace std.tr1
{
    internal struct bad_weak_ptr { }
    internal struct _Ref_count_base { }
}

namespace std.io_errc
{
    internal enum io_errc { stream = 1 }
}

namespace test01_2011_03_25_serial_port2
{
    internal unsafe partial class Module1
    {
        internal static vc_attributes.YesNoMaybe AttributeYes, AttributeNo, AttributeMaybe;
        internal static vc_attributes.AccessType AccessNoAccess, AccessRead, AccessWrite, AccessReadWrite;
        internal static double Infinity, InfinityCopy;
        internal static int LocaleIdCount, aue;
        internal static long BadOffset = -1L;

        private static readonly object G_Runtime_Lock = new object();
        private static void* G_Global_Locale;
        private static void* G_Iostream_Category;

        // ---- C runtime ----
        internal static uint strlen(sbyte* _S) { uint n = 0; while (_S[n] != 0) n++; return n; }
        internal static void* malloc(uint _Size) { return (void*)Marshal.AllocHGlobal((int)_Size); }
        internal static void free(void* _Ptr) { Marshal.FreeHGlobal((IntPtr)_Ptr); }
        /// <summary>
        /// A source longer than _Size makes Buffer.MemoryCopy throw here, where the C runtime's
        /// strcpy_s reports an error code instead.
        /// </summary>
        internal static int strcpy_s(sbyte* _Dst, uint _Size, sbyte* _Src) { Buffer.MemoryCopy(_Src, _Dst, _Size, strlen(_Src) + 1u); return 0; }
        internal static void* memcpy(void* _Dst, void* _Src, uint _Size) { Buffer.MemoryCopy(_Src, _Dst, _Size, _Size); return _Dst; }
        internal static void* memmove(void* _Dst, void* _Src, uint _Size) { Buffer.MemoryCopy(_Src, _Dst, _Size, _Size); return _Dst; }
        internal static int memcmp(void* _Buf1, void* _Buf2, uint _Size)
        {
            for (uint i = 0; i < _Size; i++)
                if (((byte*)_Buf1)[i] != ((byte*)_Buf2)[i]) return ((byte*)_Buf1)[i] - ((byte*)_Buf2)[i];
            return 0;
        }
        internal static void* memset(void* _Dst, int _Val, uint _Size) { for (uint i = 0; i < _Size; i++) ((byte*)_Dst)[i] = (byte)_Val; return _Dst; }
        internal static int _atexit_m_appdomain(delegate*<void> _Function)
        {
            IntPtr function = (IntPtr)_Function;
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => ((delegate*<void>)function)();
            return 0;
        }
        /// <summary>
        /// The _Ctype table is ignored and only ASCII A to Z is mapped, unlike the runtime, which
        /// uses the locale's table.
        /// </summary>
        internal static int _Tolower(int _Ch, _Ctypevec* _Ctype) { return _Ch >= 'A' && _Ch <= 'Z' ? _Ch + 32 : _Ch; }
        internal static int _Toupper(int _Ch, _Ctypevec* _Ctype) { return _Ch >= 'a' && _Ch <= 'z' ? _Ch - 32 : _Ch; }
        internal static short _Getwctype(char _Ch, _Ctypevec* _Ctype)
        {
            return (short)((char.IsUpper(_Ch) ? 0x1 : 0) | (char.IsLower(_Ch) ? 0x2 : 0) | (char.IsDigit(_Ch) ? 0x4 : 0) | (char.IsWhiteSpace(_Ch) ? 0x8 : 0)
                | (char.IsPunctuation(_Ch) || char.IsSymbol(_Ch) ? 0x10 : 0) | (char.IsControl(_Ch) ? 0x20 : 0) | (_Ch == ' ' || _Ch == '\t' ? 0x40 : 0)
                | (Uri.IsHexDigit(_Ch) ? 0x80 : 0) | (char.IsLetter(_Ch) ? 0x100 : 0));
        }
        internal static char _Towlower(char _Ch, _Ctypevec* _Ctype) { return char.ToLowerInvariant(_Ch); }
        internal static char _Towupper(char _Ch, _Ctypevec* _Ctype) { return char.ToUpperInvariant(_Ch); }
        internal static void __ExceptionPtrCopy(void* _Dst, void* _Src) { *(_Exception_ptr*)_Dst = *(_Exception_ptr*)_Src; }
        internal static void* @new(uint _Size, _DebugHeapTag_t* _Tag, sbyte* _File, int _Line) { return malloc(_Size); }

        // ---- C++ library internals: locks and mutexes ----
        internal static void _Lockit_ctor(_Lockit* _this, int _Kind) { Monitor.Enter(G_Runtime_Lock); }
        internal static void _Lockit_ctor(int _Kind) { Monitor.Enter(G_Runtime_Lock); }
        internal static void _Lockit_dtor(_Lockit* _this) { Monitor.Exit(G_Runtime_Lock); }
        internal static void _Lockit_dtor(int _Kind) { Monitor.Exit(G_Runtime_Lock); }
        internal static void _Mutex_ctor(_Mutex* _this) { }
        internal static void _Mutex_dtor(_Mutex* _this) { }
        /// <summary>
        /// All _Mutex objects lock the same shared object here, not a lock of their own.
        /// </summary>
        internal static void _Mutex_Lock(_Mutex* _this) { Monitor.Enter(G_Runtime_Lock); }
        internal static void _Mutex_Unlock(_Mutex* _this) { Monitor.Exit(G_Runtime_Lock); }

        // ---- exceptions and containers ----
        internal static void BadAllocDestruct(bad_alloc* _this) { ExceptionDestruct((exception*)_this); }
        internal static void ExceptionDestruct(exception* _this) { ExceptionTidy(_this); }
        internal static void ContainerBaseOrphanAll(_Container_base12* _this) { }
        internal static void IteratorBaseAssign(_Iterator_base12* _this, _Iterator_base12* _Right) { }

        // ---- locale and ctype ----
        internal static void FacetRegisterAtExit(locale.facet* _this) { }
        internal static void FacetDelete(locale.facet* _this) { free(_this); }
        /// <summary>
        /// Always returns null, so no facet is ever given back for deletion; the real one returns
        /// the facet when its count drops to zero.
        /// </summary>
        internal static locale.facet* FacetDecref(locale.facet* _this) { return null; }
        internal static void* LocaleInit() { if (G_Global_Locale == null) G_Global_Locale = memset(malloc(64u), 0, 64u); return G_Global_Locale; }
        internal static void* LocaleGetGlobal() { return LocaleInit(); }
        internal static void DeleteArray(sbyte* _Table) { free(_Table); }
        internal static char WideCtypeDoWiden(ctype<char>* _this, sbyte _Byte) { return (char)(byte)_Byte; }
        internal static sbyte WideCtypeDoNarrow(ctype<char>* _this, char _Ch, sbyte _Dflt) { return _Ch < 256 ? (sbyte)_Ch : _Dflt; }
        internal static ushort UShortCtypeDoWiden(ctype<ushort>* _this, sbyte _Byte) { return (byte)_Byte; }
        internal static sbyte UShortCtypeDoNarrow(ctype<ushort>* _this, ushort _Ch, sbyte _Dflt) { return _Ch < 256 ? (sbyte)_Ch : _Dflt; }
        internal static error_category* IostreamCategory() { if (G_Iostream_Category == null) G_Iostream_Category = malloc(4u); return (error_category*)G_Iostream_Category; }

        // ---- streams and strings ----
        internal static void IosClear(ios_base* _this, int _State, bool _Reraise) { *(int*)((nint)_this + 8 + 4) = _State; }
        internal static void StreamClear(basic_ios<sbyte>* _this, int _State, bool _Reraise) { IosClear((ios_base*)_this, _State, _Reraise); }
        internal static void SentryBaseDestruct(eb._Sentry_base* _this) { }
        internal static void StreamDestruct(eg* _this) { }
        internal static void BasicIosDestruct(basic_ios<sbyte>* _this) { }
        internal static void StringConstruct(basic_string<sbyte>* _this) { }
        internal static void StringDestruct(basic_string<sbyte>* _this) { }
        /// <summary>
        /// The string is left unchanged, unlike a real assignment.
        /// </summary>
        internal static basic_string<sbyte>* StringAssignFrom(basic_string<sbyte>* _this, sbyte* _Ptr) { return _this; }
        internal static basic_string<sbyte>* StringAssignFrom(basic_string<sbyte>* _this, basic_string<sbyte>* _Right) { return _this; }
        internal static sbyte* StringPointer(basic_string<sbyte>* _this) { return (sbyte*)_this; }
        internal static void TextAssign(_Yarn<sbyte>* _this, sbyte* _Right) { }
        internal static void TextTidy(_Yarn<sbyte>* _this) { }
        internal static void FposConstruct(fpos* _this, long _Off) { *(long*)_this = _Off; }

        // ---- the command list vector ----
        internal static bool CmdVectorInside(vector<Struct_CMDList>* _this, Struct_CMDList* _Val) { return false; }
        internal static Struct_CMDList* AddressOf(Struct_CMDList* _Val) { return _Val; }
        internal static void CmdVectorReserve(vector<Struct_CMDList>* _this, uint _Count) { }
        internal static void CmdVectorOrphanRange(vector<Struct_CMDList>* _this, int _First, int _Last) { }
        internal static void CmdAllocatorConstruct(allocator<Struct_CMDList>* _this, int _Ptr, int _Val) { }
        internal static void CmdAllocatorConstruct(allocator<Struct_CMDList>* _this, int _Ptr, Struct_CMDList* _Val) { }
    }
}
