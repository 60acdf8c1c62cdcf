// Stand-in for the MSVC C++ runtime (msvcr/msvcp) that the decompiled C++/CLI part of Module1 calls.
// Outside code that can't be had here: the C runtime functions do their real work; the C++ library
// internals, named as the decompiler left them, get the plainest body that fits. No job runs through them.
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
    internal struct bad_alloc { }
    internal struct bad_array_new_length { }
    internal struct bc { }
    internal struct codecvt_base { }
    internal struct domain_error { }
    internal struct du { }
    internal struct dv { }
    internal struct dw { }
    internal struct dx { }
    internal struct dy { }
    internal struct dz { }
    internal struct ee { }
    internal struct eg { }
    internal struct eh { }
    internal struct ej { }
    internal struct ek { }
    internal struct en { }
    internal struct eq { }
    internal struct er { }
    internal struct error_category { }
    internal struct error_code { }
    internal struct error_condition { }
    internal struct et { }
    internal struct exception { }
    internal struct fe { }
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
        internal static vc_attributes.YesNoMaybe bcu, bcs, bcq;
        internal static vc_attributes.AccessType bco, bcm, bck, bci;
        internal static double bcg, bce;
        internal static int btl, aue;
        internal static long cax = -1L;

        private static readonly object G_Runtime_Lock = new object();
        private static void* G_Global_Locale;
        private static void* G_Iostream_Category;

        // ---- C runtime ----
        internal static uint strlen(sbyte* _S) { uint n = 0; while (_S[n] != 0) n++; return n; }
        internal static void* malloc(uint _Size) { return (void*)Marshal.AllocHGlobal((int)_Size); }
        internal static void free(void* _Ptr) { Marshal.FreeHGlobal((IntPtr)_Ptr); }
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
        internal static void ksf(_Lockit* _this, int _Kind) { Monitor.Enter(G_Runtime_Lock); }
        internal static void ksf(int _Kind) { Monitor.Enter(G_Runtime_Lock); }
        internal static void kse(_Lockit* _this) { Monitor.Exit(G_Runtime_Lock); }
        internal static void kse(int _Kind) { Monitor.Exit(G_Runtime_Lock); }
        internal static void fko(_Mutex* _this) { }
        internal static void fkp(_Mutex* _this) { }
        internal static void fkq(_Mutex* _this) { Monitor.Enter(G_Runtime_Lock); }
        internal static void fkr(_Mutex* _this) { Monitor.Exit(G_Runtime_Lock); }

        // ---- exceptions and containers ----
        internal static void dro(bad_alloc* _this) { drh((exception*)_this); }
        internal static void drh(exception* _this) { ExceptionTidy(_this); }
        internal static void dtd(_Container_base12* _this) { }
        internal static void dsw(_Iterator_base12* _this, _Iterator_base12* _Right) { }

        // ---- locale and ctype ----
        internal static void fyu(locale.facet* _this) { }
        internal static void eiv(locale.facet* _this) { free(_this); }
        internal static locale.facet* duu(locale.facet* _this) { return null; }
        internal static void* fzk() { if (G_Global_Locale == null) G_Global_Locale = memset(malloc(64u), 0, 64u); return G_Global_Locale; }
        internal static void* fyx() { return fzk(); }
        internal static void glf(sbyte* _Table) { free(_Table); }
        internal static char dwz(dy* _this, sbyte _Byte) { return (char)(byte)_Byte; }
        internal static sbyte dxb(dy* _this, char _Ch, sbyte _Dflt) { return _Ch < 256 ? (sbyte)_Ch : _Dflt; }
        internal static ushort dxl(dz* _this, sbyte _Byte) { return (byte)_Byte; }
        internal static sbyte dxn(dz* _this, ushort _Ch, sbyte _Dflt) { return _Ch < 256 ? (sbyte)_Ch : _Dflt; }
        internal static error_category* gok() { if (G_Iostream_Category == null) G_Iostream_Category = malloc(4u); return (error_category*)G_Iostream_Category; }

        // ---- streams and strings ----
        internal static void dyl(ios_base* _this, int _State, bool _Reraise) { *(int*)((nint)((nint)_this + 8) + 4) = _State; }
        internal static void eev(ej* _this, int _State, bool _Reraise) { dyl((ios_base*)_this, _State, _Reraise); }
        internal static void eaq(eb._Sentry_base* _this) { }
        internal static void ecy(eg* _this) { }
        internal static void eag(ej* _this) { }
        internal static void dzt(bc* _this) { }
        internal static void dzu(bc* _this) { }
        internal static bc* eel(bc* _this, sbyte* _Ptr) { return _this; }
        internal static bc* eem(bc* _this, bc* _Right) { return _this; }
        internal static sbyte* eeo(bc* _this) { return (sbyte*)_this; }
        internal static void eab(eh* _this, sbyte* _Right) { }
        internal static void eeu(eh* _this) { }
        internal static void egx(er* _this, long _Off) { *(long*)_this = _Off; }

        // ---- the command list vector ----
        internal static bool egn(et* _this, Struct_CMDList* _Val) { return false; }
        internal static Struct_CMDList* ejs(Struct_CMDList* _Val) { return _Val; }
        internal static void ego(et* _this, uint _Count) { }
        internal static void egq(et* _this, int _First, int _Last) { }
        internal static void ejt(fe* _this, int _Ptr, int _Val) { }
        internal static void eju(fe* _this, int _Ptr, Struct_CMDList* _Val) { }
    }
}
