/*
 * Starts the Windows Forms application and holds static helpers that work on native C++ runtime
 * objects through raw pointers, reading and writing their fields at fixed byte offsets. The
 * helpers form small layers. Destructors of derived error types hand down to their base
 * destructors. Default stream-buffer hooks report end-of-file or a bad position. Locale and facet
 * helpers change a shared count only while a _Lockit is held. Shared state sits in static fields:
 * a timer tick, a command pointer, a command list and the nine-slot serial settings array, which
 * can be saved to or loaded from a text file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using std;

namespace test01_2011_03_25_serial_port2
{
	internal unsafe partial class Module1
	{
		internal static void InitAttributeYes()
		{
			AttributeYes = vc_attributes.YesNoMaybe.Yes;
		}
		
		internal static void InitAttributeNo()
		{
			AttributeNo = vc_attributes.YesNoMaybe.No;
		}
		
		internal static void InitAttributeMaybe()
		{
			AttributeMaybe = vc_attributes.YesNoMaybe.Maybe;
		}
		
		internal static void InitAccessNoAccess()
		{
			AccessNoAccess = vc_attributes.AccessType.NoAccess;
		}
		
		internal static void InitAccessRead()
		{
			AccessRead = vc_attributes.AccessType.Read;
		}
		
		internal static void InitAccessWrite()
		{
			AccessWrite = vc_attributes.AccessType.Write;
		}
		
		internal static void InitAccessReadWrite()
		{
			AccessReadWrite = vc_attributes.AccessType.ReadWrite;
		}
		
		/// <summary>
		/// Runs the lock constructor on caller-supplied storage and returns the same pointer, so a
		/// call can be chained into an expression; LockitDestruct must later be called on that same
		/// pointer to release it.
		/// </summary>
		internal static unsafe _Lockit* LockitConstruct(_Lockit* _this, int _Kind)
		{
			_Lockit_ctor(_this, _Kind);
			return _this;
		}
		
		internal static unsafe void LockitDestruct(_Lockit* _object)
		{
			_Lockit_dtor(_object);
		}
		
		/// <summary>
		/// Constructs a mutex in place in storage the caller owns. MutexLock and MutexUnlock must
		/// be paired on the same object, and MutexDestruct must come last.
		/// </summary>
		internal static unsafe _Mutex* MutexConstruct(_Mutex* _this)
		{
			_Mutex_ctor(_this);
			return _this;
		}
		
		internal static unsafe void MutexDestruct(_Mutex* _object)
		{
			_Mutex_dtor(_object);
		}
		
		internal static unsafe void MutexLock(_Mutex* _object)
		{
			_Mutex_Lock(_object);
		}
		
		internal static unsafe void MutexUnlock(_Mutex* _object)
		{
			_Mutex_Unlock(_object);
		}
		
		internal static void InitInfinity()
		{
			Infinity = double.PositiveInfinity;
		}
		
		internal static void InitInfinityCopy()
		{
			InfinityCopy = Infinity;
		}
		
		[SecurityCritical]
		internal static unsafe int _atexit_m(delegate*<void> _Function)
		{
			int result = _atexit_m_appdomain(_Function);
			return result;
		}
		
		[SecurityCritical]
		internal static unsafe int atexit(delegate*<void> _Function)
		{
			int result = _atexit_m_appdomain(_Function);
			return result;
		}
		
		internal static unsafe void BoolStructConstruct(_Bool_struct* _object)
		{
		}
		
		/// <summary>
		/// Copies one exception object into another. The self-assignment guard matters: without it,
		/// ExceptionTidy would free the very string about to be copied. The byte at offset 8 marks
		/// whether the source owns its message buffer. An owned message is duplicated into fresh
		/// memory, so each object frees only its own buffer; an unowned pointer is shared as is.
		/// </summary>
		internal static unsafe exception* ExceptionAssign(exception* _this, exception* _e)
		{
			if (_this != _e)
			{
				ExceptionTidy(_this);
				if (*(byte*)((nint)_e + 8) != 0)
				{
					ExceptionCopyString(_this, (sbyte*)*(int*)((nint)_e + 4));
				}
				else
				{
					*(int*)((nint)_this + 4) = *(int*)((nint)_e + 4);
				}
			}
			exception* result = _this;
			return result;
		}
		
		/// <summary>
		/// Duplicates a C string into heap memory and stores the pointer at offset 4. The size adds
		/// one byte for the terminator, so "abc" takes 4 bytes. The owned flag at offset 8 is set
		/// only when malloc returned memory; a null source or a failed allocation leaves the flag
		/// untouched.
		/// </summary>
		internal static unsafe void ExceptionCopyString(exception* _this, sbyte* _S)
		{
			if (_S != null)
			{
				uint size = strlen(_S) + 1u;
				*(int*)((nint)_this + 4) = (int)malloc(size);
				if (*(int*)((nint)_this + 4) != 0)
				{
					strcpy_s((sbyte*)*(int*)((nint)_this + 4), size, _S);
					*(sbyte*)((nint)_this + 8) = 1;
				}
			}
		}
		
		/// <summary>
		/// Releases the message buffer only when the owned flag is set, so a shared pointer is
		/// never freed. It then clears both the pointer and the flag, which lets a second call do
		/// nothing.
		/// </summary>
		internal static unsafe void ExceptionTidy(exception* _this)
		{
			if (*(byte*)((nint)_this + 8) != 0)
			{
				free((void*)*(int*)((nint)_this + 4));
			}
			*(int*)((nint)_this + 4) = 0;
			*(sbyte*)((nint)_this + 8) = 0;
		}
		
		internal static unsafe void BadArrayNewLengthDestruct(bad_array_new_length* _this)
		{
			BadAllocDestruct((bad_alloc*)_this);
		}
		
		internal static unsafe _Exception_ptr* ExceptionPtrCopy(_Exception_ptr* _this, _Exception_ptr* _Rhs)
		{
			__ExceptionPtrCopy(_this, _Rhs);
			return _this;
		}
		
		/// <summary>
		/// Placement form: the size is ignored and the given address is returned, so no memory is
		/// allocated. The matching delete below does nothing for the same reason.
		/// </summary>
		internal static unsafe void* @new(uint _Bytes, void* _Where)
		{
			void* result = _Where;
			return result;
		}
		
		internal static unsafe void delete(void* plex, void* where)
		{
		}
		
		/// <summary>
		/// The count is in 2-byte characters and is doubled to give bytes, so _N = 5 copies 10
		/// bytes. The ranges must not overlap; wmemmove is the overlap-safe version.
		/// </summary>
		internal static unsafe char* wmemcpy(char* _S1, char* _S2, uint _N)
		{
			char* result = (char*)memcpy(_S1, _S2, _N * 2u);
			return result;
		}
		
		internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N)
		{
			char* result = (char*)memmove(_S1, _S2, _N * 2u);
			return result;
		}
		
		internal static unsafe char* WideCopy(char* _First1, char* _First2, uint _Count)
		{
			char* result = wmemcpy(_First1, _First2, _Count);
			return result;
		}
		
		internal static unsafe char* WideMove(char* _First1, char* _First2, uint _Count)
		{
			char* result = wmemmove(_First1, _First2, _Count);
			return result;
		}
		
		internal static unsafe void WideAssign(char* _Left, char* _Right)
		{
			*(ushort*)_Left = *(ushort*)_Right;
		}
		
		[return: MarshalAs(UnmanagedType.U2)]
		internal static unsafe char WideToCharType(ushort* _Meta)
		{
			// Narrows the stored code unit back to a character without a range check. The value
			// 0xFFFF comes through unchanged, and it equals what WideEof returns.
			char result = unchecked((char)(*_Meta));
			return result;
		}
		
		internal static unsafe ushort WideToIntType(char* _Ch)
		{
			ushort result = *(ushort*)_Ch;
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool WideEqIntType(ushort* _Left, ushort* _Right)
		{
			int result;
			if (*_Left == *_Right)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return unchecked(result != 0);
		}
		
		internal static ushort WideEof()
		{
			return ushort.MaxValue;
		}
		
		internal static unsafe ushort* UShortCopy(ushort* _First1, ushort* _First2, uint _Count)
		{
			ushort* result = (ushort*)wmemcpy((char*)_First1, (char*)_First2, _Count);
			return result;
		}
		
		internal static unsafe ushort UShortToCharType(ushort* _Meta)
		{
			ushort result = *_Meta;
			return result;
		}
		
		internal static unsafe ushort UShortToIntType(ushort* _Ch)
		{
			ushort result = *_Ch;
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool UShortEqIntType(ushort* _Left, ushort* _Right)
		{
			int result;
			if (*_Left == *_Right)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return unchecked(result != 0);
		}
		
		internal static ushort UShortEof()
		{
			return ushort.MaxValue;
		}
		
		/// <summary>
		/// Returns memcmp's sign for the first _Count bytes: negative, zero or positive. It does
		/// not stop at a terminator, so both buffers must hold at least _Count bytes.
		/// </summary>
		internal static unsafe int CharCompare(sbyte* _First1, sbyte* _First2, uint _Count)
		{
			int result = memcmp(_First1, _First2, _Count);
			return result;
		}
		
		internal static unsafe uint CharLength(sbyte* _First)
		{
			uint result = strlen(_First);
			return result;
		}
		
		internal static unsafe sbyte* CharCopy(sbyte* _First1, sbyte* _First2, uint _Count)
		{
			sbyte* result = (sbyte*)memcpy(_First1, _First2, _Count);
			return result;
		}
		
		internal static unsafe sbyte* CharMove(sbyte* _First1, sbyte* _First2, uint _Count)
		{
			sbyte* result = (sbyte*)memmove(_First1, _First2, _Count);
			return result;
		}
		
		/// <summary>
		/// Fills _Count bytes with _Ch and returns the start of the buffer. The two-pointer
		/// overload below copies a single byte.
		/// </summary>
		internal static unsafe sbyte* CharAssign(sbyte* _First, uint _Count, sbyte _Ch)
		{
			sbyte* result = (sbyte*)memset(_First, _Ch, _Count);
			return result;
		}
		
		internal static unsafe void CharAssign(sbyte* _Left, sbyte* _Right)
		{
			*_Left = *_Right;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool CharEqual(sbyte* _Left, sbyte* _Right)
		{
			int result;
			if (*_Left == *_Right)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return unchecked(result != 0);
		}
		
		internal static unsafe sbyte CharToCharType(int* _Meta)
		{
			sbyte result = unchecked((sbyte)(*_Meta));
			return result;
		}
		
		/// <summary>
		/// Goes through byte so that negative chars map into 0..255, for example -1 becomes 255.
		/// This keeps every real character apart from the CharEof value of -1.
		/// </summary>
		internal static unsafe int CharToIntType(sbyte* _Ch)
		{
			int result = unchecked((byte)(*_Ch));
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool CharEqIntType(int* _Left, int* _Right)
		{
			int result;
			if (*_Left == *_Right)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return unchecked(result != 0);
		}
		
		/// <summary>
		/// Returns the input unchanged unless it equals CharEof. In that case it returns 1 if
		/// CharEof were 0 and otherwise 0; since CharEof is -1, an input of -1 gives 0, which is
		/// never mistaken for end-of-file.
		/// </summary>
		internal static unsafe int CharNotEof(int* _Meta)
		{
			int result;
			if (*_Meta != CharEof())
			{
				result = *_Meta;
			}
			else
			{
				int result2;
				if (CharEof() == 0)
				{
					result2 = 1;
				}
				else
				{
					result2 = 0;
				}
				result = result2;
			}
			return result;
		}
		
		internal static int CharEof()
		{
			return -1;
		}
		
		/// <summary>
		/// Zeroes both words of the proxy: the first is read as a pointer to an owning container
		/// and the second as the head of an iterator chain.
		/// </summary>
		internal static unsafe _Container_proxy* ContainerProxyConstruct(_Container_proxy* _this)
		{
			*(int*)_this = 0;
			*(int*)((nint)_this + 4) = 0;
			return _this;
		}
		
		internal static unsafe _Container_base12* ContainerBaseConstruct(_Container_base12* _this)
		{
			*(int*)_this = 0;
			return _this;
		}
		
		internal static unsafe _Container_base12* ContainerBaseConstruct(_Container_base12* _this, _Container_base12* _Right)
		{
			*(int*)_this = 0;
			return _this;
		}
		
		internal static unsafe void ContainerBaseDestruct(_Container_base12* _this)
		{
			ContainerBaseOrphanAll(_this);
		}
		
		/// <summary>
		/// Returns null when the container has no proxy, that is when the first word is 0.
		/// Otherwise it returns the address of the word 4 bytes into the proxy, where the first
		/// iterator link is kept. With a proxy at 0x1000 the result is 0x1004.
		/// </summary>
		internal static unsafe _Iterator_base12** ContainerBaseGetFirstIterator(_Container_base12* _this)
		{
			_Iterator_base12** result;
			if (*(int*)_this == 0)
			{
				result = null;
			}
			else
			{
				result = (_Iterator_base12**)(*(int*)_this + 4);
			}
			return result;
		}
		
		internal static unsafe _Iterator_base12* IteratorBaseConstruct(_Iterator_base12* _this)
		{
			*(int*)_this = 0;
			*(int*)((nint)_this + 4) = 0;
			return _this;
		}
		
		/// <summary>
		/// Both words are cleared before IteratorBaseAssign runs, so the assignment starts from a
		/// detached iterator and never reads uninitialised links.
		/// </summary>
		internal static unsafe _Iterator_base12* IteratorBaseConstruct(_Iterator_base12* _this, _Iterator_base12* _Right)
		{
			*(int*)_this = 0;
			*(int*)((nint)_this + 4) = 0;
			IteratorBaseAssign(_this, _Right);
			return _this;
		}
		
		internal static unsafe void IteratorBaseClear(_Iterator_base12* _this)
		{
			*(int*)_this = 0;
		}
		
		/// <summary>
		/// Returns the address of the next-link field at offset 4, so the caller can both walk and
		/// relink the iterator chain.
		/// </summary>
		internal static unsafe _Iterator_base12** IteratorBaseGetNext(_Iterator_base12* _this)
		{
			_Iterator_base12** result = (_Iterator_base12**)((nint)_this + 4);
			return result;
		}
		
		internal static unsafe du* EmptyAssign(du* _this, du* _Right)
		{
			return _this;
		}
		
		/// <summary>
		/// The error destructors below form a chain: each derived type casts itself to its base and
		/// calls the base's destructor, ending at ExceptionDestruct. Any message buffer is
		/// therefore released exactly once, by the bottom layer.
		/// </summary>
		internal static unsafe void LogicErrorDestruct(logic_error* _this)
		{
			ExceptionDestruct((exception*)_this);
		}
		
		internal static unsafe void DomainErrorDestruct(domain_error* _this)
		{
			LogicErrorDestruct((logic_error*)_this);
		}
		
		internal static unsafe void InvalidArgumentDestruct(invalid_argument* _this)
		{
			LogicErrorDestruct((logic_error*)_this);
		}
		
		internal static unsafe void LengthErrorDestruct(length_error* _this)
		{
			LogicErrorDestruct((logic_error*)_this);
		}
		
		internal static unsafe void OutOfRangeDestruct(out_of_range* _this)
		{
			LogicErrorDestruct((logic_error*)_this);
		}
		
		internal static unsafe void RuntimeErrorDestruct(runtime_error* _this)
		{
			ExceptionDestruct((exception*)_this);
		}
		
		internal static unsafe void OverflowErrorDestruct(overflow_error* _this)
		{
			RuntimeErrorDestruct((runtime_error*)_this);
		}
		
		internal static unsafe void UnderflowErrorDestruct(underflow_error* _this)
		{
			RuntimeErrorDestruct((runtime_error*)_this);
		}
		
		internal static unsafe void RangeErrorDestruct(range_error* _this)
		{
			RuntimeErrorDestruct((runtime_error*)_this);
		}
		
		internal static unsafe _Timevec* TimevecConstruct(_Timevec* _this, _Timevec* _Right)
		{
			TimevecAssign(_this, _Right);
			return _this;
		}
		
		/// <summary>
		/// Moves rather than copies: the word is taken from _Right and then zeroed there, so only
		/// one object holds it. TimevecConstruct uses the same move, which leaves the source empty.
		/// </summary>
		internal static unsafe _Timevec* TimevecAssign(_Timevec* _this, _Timevec* _Right)
		{
			*(int*)_this = *(int*)_Right;
			*(int*)_Right = 0;
			_Timevec* result = _this;
			return result;
		}
		
		/// <summary>
		/// Hands out ids lazily. A zero id is first tested without the lock, then tested again
		/// after the lock is taken, so two threads racing on the same id cannot both increment
		/// LocaleIdCount. With LocaleIdCount at 3, the first call sets the id to 4, and later calls
		/// return 4 without locking.
		/// </summary>
		internal static unsafe uint LocaleIdGet(locale.id* _this)
		{
			int _Lockit;
			bool flag;
			if (*(int*)_this == 0)
			{
				flag = false;
				_Lockit = 0;
				RuntimeHelpers.PrepareConstrainedRegions();
				try
				{
					// The lock is taken inside an empty try's finally block so that acquiring it
					// cannot be cut short halfway. The flag records whether it was acquired, and
					// the outer finally releases it only in that case.
					RuntimeHelpers.PrepareConstrainedRegions();
					try
					{
					}
					finally
					{
						_Lockit_ctor(_Lockit);
						flag = true;
					}
					if (*(int*)_this == 0)
					{
						LocaleIdCount = LocaleIdCount + 1;
						*(int*)_this = LocaleIdCount;
					}
				}
				finally
				{
					if (flag)
					{
						_Lockit_dtor(_Lockit);
					}
				}
			}
			uint result = (uint)(*(int*)_this);
			return result;
		}
		
		/// <summary>
		/// Raises the count at offset 4 by one while holding the lock. Once the count reaches
		/// uint.MaxValue it stays there, so the counter cannot wrap back to zero.
		/// </summary>
		internal static unsafe void FacetIncref(locale.facet* _this)
		{
			int _Lockit;
			bool flag = false;
			_Lockit = 0;
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				RuntimeHelpers.PrepareConstrainedRegions();
				try
				{
				}
				finally
				{
					_Lockit_ctor(_Lockit);
					flag = true;
				}
				if ((uint)(*(int*)((nint)_this + 4)) < uint.MaxValue)
				{
					*(int*)((nint)_this + 4) = *(int*)((nint)_this + 4) + 1;
				}
			}
			finally
			{
				if (flag)
				{
					_Lockit_dtor(_Lockit);
				}
			}
		}
		
		internal static unsafe void FacetRegister(locale.facet* _this)
		{
			FacetRegisterAtExit(_this);
		}
		
		internal static unsafe void* DebugNew(uint _Size, _DebugHeapTag_t* _Tag, sbyte* _File, int _Line)
		{
			void* result = @new(_Size, _Tag, _File, _Line);
			return result;
		}
		
		internal static unsafe void DebugDelete(void* plex, _DebugHeapTag_t* _Tag, sbyte* _File, int _Line)
		{
			// The tag, file and line are ignored; the object is treated as a facet and handed to
			// FacetDelete.
			DebugDelete(plex);
		}
		
		internal static unsafe void DebugDelete(void* plex)
		{
			FacetDelete((locale.facet*)plex);
		}
		
		/// <summary>
		/// Shares the source's implementation pointer and raises its count. Each copy must later go
		/// through LocaleDestruct, so the counts stay balanced.
		/// </summary>
		internal static unsafe locale* LocaleConstruct(locale* _this, locale* _Right)
		{
			*(int*)_this = *(int*)_Right;
			FacetIncref((locale.facet*)*(int*)_this);
			return _this;
		}
		
		/// <summary>
		/// Stores the result of LocaleInit and raises the count of the object returned by
		/// LocaleGetGlobal. Both increments and later decrements refer to that shared global
		/// object.
		/// </summary>
		internal static unsafe locale* LocaleConstruct(locale* _this)
		{
			*(int*)_this = (int)LocaleInit();
			FacetIncref((locale.facet*)LocaleGetGlobal());
			return _this;
		}
		
		/// <summary>
		/// A zero pointer is skipped. Otherwise the count is lowered and the result of FacetDecref
		/// is passed to FacetDelete.
		/// </summary>
		internal static unsafe void LocaleDestruct(locale* _this)
		{
			if (*(int*)_this != 0)
			{
				FacetDelete(FacetDecref((locale.facet*)*(int*)_this));
			}
		}
		
		internal static unsafe sbyte* LocaleName(locale* _this)
		{
			// The name text lives 24 bytes into the locale implementation, and GetText decides
			// whether to return its heap or inline storage.
			sbyte* result = GetText((_Yarn<sbyte>*)(*(int*)_this + 24));
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool CodecvtAlwaysNoconv(codecvt_base* _this)
		{
			bool result = true;
			return result;
		}
		
		internal static unsafe int CodecvtMaxLength(codecvt_base* _this)
		{
			int result = 1;
			return result;
		}
		
		internal static unsafe int CodecvtEncoding(codecvt_base* _this)
		{
			int result = 1;
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool WideCodecvtAlwaysNoconv(codecvt<char>* _this)
		{
			bool result = false;
			return result;
		}
		
		/// <summary>
		/// A fixed value is returned whatever the object; the UShort version below returns the
		/// same.
		/// </summary>
		internal static unsafe int WideCodecvtMaxLength(codecvt<char>* _this)
		{
			int result = 5;
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool UShortCodecvtAlwaysNoconv(codecvt<ushort>* _this)
		{
			bool result = false;
			return result;
		}
		
		internal static unsafe int UShortCodecvtMaxLength(codecvt<ushort>* _this)
		{
			int result = 5;
			return result;
		}
		
		/// <summary>
		/// The sign of the int at offset 20 chooses how the table at offset 16 is released. A
		/// positive value means free, a negative value means array delete, and zero releases
		/// nothing.
		/// </summary>
		internal static unsafe void CharCtypeTidy(ctype<sbyte>* _this)
		{
			if (0 < *(int*)((nint)_this + 20))
			{
				free((void*)*(int*)((nint)_this + 16));
			}
			else if (*(int*)((nint)_this + 20) < 0)
			{
				DeleteArray((sbyte*)*(int*)((nint)_this + 16));
			}
		}
		
		internal static unsafe sbyte CharCtypeToLower(ctype<sbyte>* _this, sbyte _Ch)
		{
			// The char goes through byte first so that chars above 127 reach the lookup as
			// 128..255 rather than as negative indexes; the result is narrowed back to sbyte.
			sbyte result = unchecked((sbyte)_Tolower(unchecked((byte)_Ch), (_Ctypevec*)((nint)_this + 8)));
			return result;
		}
		
		internal static unsafe sbyte CharCtypeToUpper(ctype<sbyte>* _this, sbyte _Ch)
		{
			sbyte result = unchecked((sbyte)_Toupper(unchecked((byte)_Ch), (_Ctypevec*)((nint)_this + 8)));
			return result;
		}
		
		/// <summary>
		/// Narrow characters need no conversion, so widen and narrow return their input unchanged
		/// and _Dflt is never used.
		/// </summary>
		internal static unsafe sbyte CharCtypeWiden(ctype<sbyte>* _this, sbyte _Byte)
		{
			sbyte result = _Byte;
			return result;
		}
		
		internal static unsafe sbyte CharCtypeNarrow(ctype<sbyte>* _this, sbyte _Ch, sbyte _Dflt)
		{
			sbyte result = _Ch;
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool WideCtypeIs(ctype<char>* _this, short _Maskval, [MarshalAs(UnmanagedType.U2)] char _Ch)
		{
			int result;
			// The class bits for the character are ANDed with the requested mask. Any shared bit
			// gives true; for example, class bits 0x05 tested against mask 0x04 match.
			if ((_Getwctype(_Ch, (_Ctypevec*)((nint)_this + 8)) & _Maskval) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return unchecked(result != 0);
		}
		
		[return: MarshalAs(UnmanagedType.U2)]
		internal static unsafe char WideCtypeToLower(ctype<char>* _this, [MarshalAs(UnmanagedType.U2)] char _Ch)
		{
			char result = _Towlower(_Ch, (_Ctypevec*)((nint)_this + 8));
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U2)]
		internal static unsafe char WideCtypeToUpper(ctype<char>* _this, [MarshalAs(UnmanagedType.U2)] char _Ch)
		{
			char result = _Towupper(_Ch, (_Ctypevec*)((nint)_this + 8));
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U2)]
		internal static unsafe char WideCtypeWiden(ctype<char>* _this, sbyte _Byte)
		{
			char result = WideCtypeDoWiden(_this, _Byte);
			return result;
		}
		
		internal static unsafe sbyte WideCtypeNarrow(ctype<char>* _this, [MarshalAs(UnmanagedType.U2)] char _Ch, sbyte _Dflt)
		{
			sbyte result = WideCtypeDoNarrow(_this, _Ch, _Dflt);
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool UShortCtypeIs(ctype<ushort>* _this, short _Maskval, ushort _Ch)
		{
			int result;
			if ((_Getwctype(unchecked((char)_Ch), (_Ctypevec*)((nint)_this + 8)) & _Maskval) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return unchecked(result != 0);
		}
		
		internal static unsafe ushort UShortCtypeToLower(ctype<ushort>* _this, ushort _Ch)
		{
			ushort result = _Towlower(unchecked((char)_Ch), (_Ctypevec*)((nint)_this + 8));
			return result;
		}
		
		internal static unsafe ushort UShortCtypeToUpper(ctype<ushort>* _this, ushort _Ch)
		{
			ushort result = _Towupper(unchecked((char)_Ch), (_Ctypevec*)((nint)_this + 8));
			return result;
		}
		
		internal static unsafe ushort UShortCtypeWiden(ctype<ushort>* _this, sbyte _Byte)
		{
			ushort result = UShortCtypeDoWiden(_this, _Byte);
			return result;
		}
		
		internal static unsafe sbyte UShortCtypeNarrow(ctype<ushort>* _this, ushort _Ch, sbyte _Dflt)
		{
			sbyte result = UShortCtypeDoNarrow(_this, _Ch, _Dflt);
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool ErrorCategoryEquals(error_category* _this, error_category* _Right)
		{
			int result;
			if (_this == _Right)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return unchecked(result != 0);
		}
		
		/// <summary>
		/// Value at offset 0, category pointer at offset 4; the getters below read these same two
		/// words.
		/// </summary>
		internal static unsafe error_code* ErrorCodeConstruct(error_code* _this, int _Val, error_category* _Cat)
		{
			*(int*)_this = _Val;
			*(int*)((nint)_this + 4) = (int)_Cat;
			return _this;
		}
		
		internal static unsafe int ErrorCodeValue(error_code* _this)
		{
			int result = *(int*)_this;
			return result;
		}
		
		internal static unsafe error_category* ErrorCodeCategory(error_code* _this)
		{
			error_category* result = (error_category*)*(int*)((nint)_this + 4);
			return result;
		}
		
		internal static unsafe error_condition* ErrorConditionConstruct(error_condition* _this, int _Val, error_category* _Cat)
		{
			*(int*)_this = _Val;
			*(int*)((nint)_this + 4) = (int)_Cat;
			return _this;
		}
		
		internal static unsafe int ErrorConditionValue(error_condition* _this)
		{
			int result = *(int*)_this;
			return result;
		}
		
		internal static unsafe error_category* ErrorConditionCategory(error_condition* _this)
		{
			error_category* result = (error_category*)*(int*)((nint)_this + 4);
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool ErrorConditionEquals(error_condition* _this, error_condition* _Right)
		{
			int result;
			// Both parts must match: the same category object and the same integer value.
			if (ErrorCategoryEquals(ErrorConditionCategory(_this), ErrorConditionCategory(_Right)) && ErrorConditionValue(_this) == ErrorConditionValue(_Right))
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return unchecked(result != 0);
		}
		
		internal static unsafe error_condition* ErrorCategoryDefaultCondition(error_category* _this, error_condition* _Result, int _Errval)
		{
			ErrorConditionConstruct(_Result, _Errval, _this);
			error_condition* result = _Result;
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool ErrorCategoryEquivalent(error_category* _this, error_code* _Code, int _Errval)
		{
			int result;
			if (ErrorCategoryEquals(_this, ErrorCodeCategory(_Code)) && ErrorCodeValue(_Code) == _Errval)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return unchecked(result != 0);
		}
		
		/// <summary>
		/// Pairs the stream error value with the object returned by IostreamCategory, so
		/// comparisons made with ErrorCategoryEquals identify it by that address.
		/// </summary>
		internal static unsafe error_code* MakeErrorCode(error_code* _Result, std.io_errc.io_errc _Errno)
		{
			ErrorCodeConstruct(_Result, (int)_Errno, IostreamCategory());
			error_code* result = _Result;
			return result;
		}
		
		internal static unsafe void SystemErrorNoOp(system_error* _this)
		{
		}
		
		internal static unsafe void SystemErrorDestruct(system_error* _this)
		{
			RuntimeErrorDestruct((runtime_error*)_this);
		}
		
		internal static unsafe void IosClear(ios_base* _this, int _State)
		{
			IosClear(_this, _State, false);
		}
		
		internal static unsafe int IosRdstate(ios_base* _this)
		{
			// The state word sits at offset 12, that is 8 plus 4; IosGood and IosFail both read it
			// through here.
			int result = *(int*)((nint)_this + 8 + 4);
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool IosGood(ios_base* _this)
		{
			int result;
			if (IosRdstate(_this) == 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return unchecked(result != 0);
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool IosFail(ios_base* _this)
		{
			int result;
			// True when either bit of mask 6 is set in the state: state 2 gives true, state 1
			// gives false, and state 0 gives false.
			if ((IosRdstate(_this) & 6) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return unchecked(result != 0);
		}
		
		internal static unsafe int IosFlags(ios_base* _this)
		{
			int result = *(int*)((nint)_this + 20);
			return result;
		}
		
		internal static unsafe long IosWidth(ios_base* _this)
		{
			long result = *(long*)((nint)_this + 32);
			return result;
		}
		
		/// <summary>
		/// Stores the new width and returns the previous one, so a caller can restore it later. For
		/// example, with width 0, setting 8 returns 0.
		/// </summary>
		internal static unsafe long IosWidth(ios_base* _this, long _Newwidth)
		{
			long result = *(long*)((nint)_this + 32);
			*(long*)((nint)_this + 32) = _Newwidth;
			return result;
		}
		
		internal static unsafe void FailureDestruct(ios_base.failure* _this)
		{
			SystemErrorDestruct((system_error*)_this);
		}
		
		internal static unsafe void SentryDestruct(eb.sentry* _this)
		{
			SentryBaseDestruct((eb._Sentry_base*)_this);
		}
		
		internal static unsafe void BadWeakPtrDestruct(std.tr1.bad_weak_ptr* _this)
		{
			ExceptionDestruct((exception*)_this);
		}
		
		/// <summary>
		/// No deleter is looked up; null is returned for any requested type.
		/// </summary>
		internal static unsafe void* RefCountGetDeleter(std.tr1._Ref_count_base* _this, type_info* _Type)
		{
			void* result = null;
			return result;
		}
		
		internal static void InitGlobalValue()
		{
			aue = 32;
		}
		
		internal static void InitTimerTick()
		{
			G_Timer_Tick = 0u;
		}
		
		internal static void InitCmdPointer()
		{
			G_Cmd_Pointer = 0u;
		}
		
		internal static unsafe Struct_CMDList* CmdListConstruct(Struct_CMDList* _this)
		{
			StringConstruct((basic_string<sbyte>*)_this);
			return _this;
		}
		
		internal static unsafe void CmdListDestruct(Struct_CMDList* _this)
		{
			StringDestruct((basic_string<sbyte>*)_this);
		}
		
		/// <summary>
		/// The virtual base object starts 96 bytes into this object. The stream layer at that
		/// address is destroyed first and the basic_ios layer after it, so the derived part never
		/// runs against an already destroyed base.
		/// </summary>
		internal static unsafe void StreamDestructVirtualBase(eg* _this)
		{
			StreamDestruct((eg*)((nint)_this + 96));
			BasicIosDestruct((basic_ios<sbyte>*)((nint)_this + 96));
		}
		
		[STAThread]
		internal static int main(string[] args)
		{
			int result = 0;
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Form1());
			result = 0;
			return result;
		}
		
		internal static unsafe basic_string<sbyte>* StringConstruct(basic_string<sbyte>* _this, sbyte* _Ptr)
		{
			basic_string<sbyte>* result = StringAssignFrom(_this, _Ptr);
			return result;
		}
		
		internal static unsafe basic_string<sbyte>* StringAssign(basic_string<sbyte>* _this, basic_string<sbyte>* _Right)
		{
			basic_string<sbyte>* result = StringAssignFrom(_this, _Right);
			return result;
		}
		
		internal static unsafe sbyte* StringCStr(basic_string<sbyte>* _this)
		{
			sbyte* result = StringPointer(_this);
			return result;
		}
		
		internal static unsafe uint StringSize(basic_string<sbyte>* _this)
		{
			// Reads the length word at offset 20 as unsigned.
			uint result = unchecked((uint)(*(int*)((nint)_this + 20)));
			return result;
		}
		
		internal static unsafe _Yarn<sbyte>* TextConstruct(_Yarn<sbyte>* _this)
		{
			*(int*)_this = 0;
			*(sbyte*)((nint)_this + 4) = 0;
			return _this;
		}
		
		internal static unsafe _Yarn<sbyte>* TextConstruct(_Yarn<sbyte>* _this, sbyte* _Right)
		{
			*(int*)_this = 0;
			*(sbyte*)((nint)_this + 4) = 0;
			TextAssign(_this, _Right);
			return _this;
		}
		
		internal static unsafe void TextDestruct(_Yarn<sbyte>* _this)
		{
			TextTidy(_this);
		}
		
		/// <summary>
		/// A non-zero first word is a heap copy and is returned. Otherwise the inline buffer at
		/// offset 4 is returned; TextConstruct zeroes its first byte, so a fresh object reads as an
		/// empty string.
		/// </summary>
		internal static unsafe sbyte* GetText(_Yarn<sbyte>* _this)
		{
			sbyte* result;
			if (*(int*)_this != 0)
			{
				result = (sbyte*)*(int*)_this;
			}
			else
			{
				result = (sbyte*)((nint)_this + 4);
			}
			return result;
		}
		
		internal static unsafe void StreamSetState(basic_ios<sbyte>* _this, int _State, [MarshalAs(UnmanagedType.U1)] bool _Reraise)
		{
			// A zero state changes nothing. Otherwise the new bits are ORed into the current
			// state, so bits already set are never cleared: current 1 with new 2 gives 3.
			if (_State != 0)
			{
				StreamClear(_this, IosRdstate((ios_base*)_this) | _State, _Reraise);
			}
		}
		
		internal static unsafe basic_streambuf<sbyte>* StreamRdbuf(basic_ios<sbyte>* _this)
		{
			// The buffer pointer is the word at offset 56 of the stream.
			basic_streambuf<sbyte>* result = (basic_streambuf<sbyte>*)*(int*)((nint)_this + 56);
			return result;
		}
		
		internal static unsafe void CharBufLock(basic_streambuf<sbyte>* _this)
		{
			// The mutex lives 4 bytes into every stream buffer, in the narrow, wide and ushort
			// versions alike.
			MutexLock((_Mutex*)((nint)_this + 4));
		}
		
		internal static unsafe void CharBufUnlock(basic_streambuf<sbyte>* _this)
		{
			MutexUnlock((_Mutex*)((nint)_this + 4));
		}
		
		/// <summary>
		/// The default hooks below do no I/O: overflow, pbackfail and underflow return end-of-file,
		/// showmanyc reports 0, sync reports success and imbue ignores the locale.
		/// </summary>
		internal static unsafe int CharBufOverflow(basic_streambuf<sbyte>* _this, int _Meta)
		{
			int result = CharEof();
			return result;
		}
		
		internal static unsafe int CharBufPbackfail(basic_streambuf<sbyte>* _this, int _Meta)
		{
			int result = CharEof();
			return result;
		}
		
		internal static unsafe long CharBufShowmanyc(basic_streambuf<sbyte>* _this)
		{
			long result = 0L;
			return result;
		}
		
		internal static unsafe int CharBufUnderflow(basic_streambuf<sbyte>* _this)
		{
			int result = CharEof();
			return result;
		}
		
		internal static unsafe fpos* CharBufSeekoff(basic_streambuf<sbyte>* _this, fpos* _Result, long _Offset, int _Way, int _Mode)
		{
			// The seek hooks fill the caller's result with BadOffset, whatever offset or direction
			// was asked for.
			FposConstruct(_Result, BadOffset);
			fpos* result = _Result;
			return result;
		}
		
		internal static unsafe fpos* CharBufSeekpos(basic_streambuf<sbyte>* _this, fpos* _Result, fpos _Position, int _Mode)
		{
			FposConstruct(_Result, BadOffset);
			fpos* result = _Result;
			return result;
		}
		
		internal static unsafe basic_streambuf<sbyte>* CharBufSetbuf(basic_streambuf<sbyte>* _this, sbyte* _Buffer, long _Count)
		{
			// Setbuf keeps no buffer and returns the stream buffer itself.
			basic_streambuf<sbyte>* result = _this;
			return result;
		}
		
		internal static unsafe int CharBufSync(basic_streambuf<sbyte>* _this)
		{
			int result = 0;
			return result;
		}
		
		internal static unsafe void CharBufImbue(basic_streambuf<sbyte>* _this, locale* _Locale)
		{
		}
		
		internal static unsafe void WideBufLock(basic_streambuf<char>* _this)
		{
			MutexLock((_Mutex*)((nint)_this + 4));
		}
		
		internal static unsafe void WideBufUnlock(basic_streambuf<char>* _this)
		{
			MutexUnlock((_Mutex*)((nint)_this + 4));
		}
		
		/// <summary>
		/// The wide buffer hooks follow the same defaults as the narrow ones, reporting WideEof
		/// instead of CharEof.
		/// </summary>
		internal static unsafe ushort WideBufOverflow(basic_streambuf<char>* _this, ushort _Meta)
		{
			ushort result = WideEof();
			return result;
		}
		
		internal static unsafe ushort WideBufPbackfail(basic_streambuf<char>* _this, ushort _Meta)
		{
			ushort result = WideEof();
			return result;
		}
		
		internal static unsafe long WideBufShowmanyc(basic_streambuf<char>* _this)
		{
			long result = 0L;
			return result;
		}
		
		internal static unsafe ushort WideBufUnderflow(basic_streambuf<char>* _this)
		{
			ushort result = WideEof();
			return result;
		}
		
		internal static unsafe fpos* WideBufSeekoff(basic_streambuf<char>* _this, fpos* _Result, long _Offset, int _Way, int _Mode)
		{
			FposConstruct(_Result, BadOffset);
			fpos* result = _Result;
			return result;
		}
		
		internal static unsafe fpos* WideBufSeekpos(basic_streambuf<char>* _this, fpos* _Result, fpos _Position, int _Mode)
		{
			FposConstruct(_Result, BadOffset);
			fpos* result = _Result;
			return result;
		}
		
		internal static unsafe basic_streambuf<char>* WideBufSetbuf(basic_streambuf<char>* _this, char* _Buffer, long _Count)
		{
			basic_streambuf<char>* result = _this;
			return result;
		}
		
		internal static unsafe int WideBufSync(basic_streambuf<char>* _this)
		{
			int result = 0;
			return result;
		}
		
		internal static unsafe void WideBufImbue(basic_streambuf<char>* _this, locale* _Locale)
		{
		}
		
		internal static unsafe void UShortBufLock(basic_streambuf<ushort>* _this)
		{
			MutexLock((_Mutex*)((nint)_this + 4));
		}
		
		internal static unsafe void UShortBufUnlock(basic_streambuf<ushort>* _this)
		{
			MutexUnlock((_Mutex*)((nint)_this + 4));
		}
		
		/// <summary>
		/// The ushort buffer hooks return UShortEof, which has the same value as WideEof.
		/// </summary>
		internal static unsafe ushort UShortBufOverflow(basic_streambuf<ushort>* _this, ushort _Meta)
		{
			ushort result = UShortEof();
			return result;
		}
		
		internal static unsafe ushort UShortBufPbackfail(basic_streambuf<ushort>* _this, ushort _Meta)
		{
			ushort result = UShortEof();
			return result;
		}
		
		internal static unsafe long UShortBufShowmanyc(basic_streambuf<ushort>* _this)
		{
			long result = 0L;
			return result;
		}
		
		internal static unsafe ushort UShortBufUnderflow(basic_streambuf<ushort>* _this)
		{
			ushort result = UShortEof();
			return result;
		}
		
		internal static unsafe fpos* UShortBufSeekoff(basic_streambuf<ushort>* _this, fpos* _Result, long _Offset, int _Way, int _Mode)
		{
			FposConstruct(_Result, BadOffset);
			fpos* result = _Result;
			return result;
		}
		
		internal static unsafe fpos* UShortBufSeekpos(basic_streambuf<ushort>* _this, fpos* _Result, fpos _Position, int _Mode)
		{
			FposConstruct(_Result, BadOffset);
			fpos* result = _Result;
			return result;
		}
		
		internal static unsafe basic_streambuf<ushort>* UShortBufSetbuf(basic_streambuf<ushort>* _this, ushort* _Buffer, long _Count)
		{
			basic_streambuf<ushort>* result = _this;
			return result;
		}
		
		internal static unsafe int UShortBufSync(basic_streambuf<ushort>* _this)
		{
			int result = 0;
			return result;
		}
		
		internal static unsafe void UShortBufImbue(basic_streambuf<ushort>* _this, locale* _Locale)
		{
		}
		
		internal static unsafe uint ContainerSize(ee* _this)
		{
			uint result = unchecked((uint)(*(int*)((nint)_this + 20)));
			return result;
		}
		
		internal static unsafe uint CmdVectorSize(vector<Struct_CMDList>* _this)
		{
			// Element count is (end at offset 8 minus begin at offset 4) divided by the 36-byte
			// stride. With begin 1000 and end 1072, the size is 2.
			uint result = (uint)((*(int*)((nint)_this + 8) - *(int*)((nint)_this + 4)) / 36);
			return result;
		}
		
		internal static unsafe void CmdVectorPushBack(vector<Struct_CMDList>* _this, Struct_CMDList* _Val)
		{
			// An element taken from inside the vector is located by index, not by address, because
			// CmdVectorReserve may move storage. The index is saved first and the source is
			// rebuilt from the new begin; for example, begin 1000 with the value at 1036 gives
			// index 1.
			if (CmdVectorInside(_this, AddressOf(_Val)))
			{
				uint _Idx = (uint)(int)(((nint)AddressOf(_Val) - *(int*)((nint)_this + 4)) / 36);
				if (*(int*)((nint)_this + 8) == *(int*)((nint)_this + 12))
				{
					// Storage grows only when end has reached the capacity word at offset 12.
					CmdVectorReserve(_this, 1u);
				}
				// Iterators at the old end are orphaned before the new element is constructed
				// there. The end then moves forward by one 36-byte stride.
				CmdVectorOrphanRange(_this, *(int*)((nint)_this + 8), *(int*)((nint)_this + 8));
				CmdAllocatorConstruct((allocator<Struct_CMDList>*)((nint)_this + 16), *(int*)((nint)_this + 8), *(int*)((nint)_this + 4) + (int)(_Idx * 36u));
				*(int*)((nint)_this + 8) = *(int*)((nint)_this + 8) + 36;
				return;
			}
			if (*(int*)((nint)_this + 8) == *(int*)((nint)_this + 12))
			{
				CmdVectorReserve(_this, 1u);
			}
			CmdVectorOrphanRange(_this, *(int*)((nint)_this + 8), *(int*)((nint)_this + 8));
			CmdAllocatorConstruct((allocator<Struct_CMDList>*)((nint)_this + 16), *(int*)((nint)_this + 8), _Val);
			*(int*)((nint)_this + 8) = *(int*)((nint)_this + 8) + 36;
		}
		
		internal static uint G_Timer_Tick;
		
		internal static uint G_Cmd_Pointer;
		
		/// <summary>
		/// Shared by any code in the program; it starts empty and the code in this document never
		/// adds to it.
		/// </summary>
		internal static List<Struct_CMDList> G_Cmd_List = new List<Struct_CMDList>();
		
		// 0..8 : ComPort, BaudRate, RTU, ASCII, AddStartByte, AddLRC, AddEndBytes, RecivedDataFormat, Cycle
		internal static int[] tmUART_Value = new int[9];
		
		[STAThread]
		internal static int Main(string[] args)
		{
			return main(args);
		}
		
		internal static void tmUART_SetValue(int index, int value)
		{
			// No range check is made: an index outside 0..8 throws IndexOutOfRangeException.
			tmUART_Value[index] = value;
		}
		
		internal static int tmUART_GetValue(int index)
		{
			return tmUART_Value[index];
		}
		
		internal static void tmUART_SaveInitialFile(string name)
		{
			// Writes the nine values as decimal text, one per line in index order, which is the
			// format tmUART_OpenInitialFile reads back.
			File.WriteAllLines(name, Array.ConvertAll(tmUART_Value, Convert.ToString));
		}
		
		internal static void tmUART_OpenInitialFile(string name)
		{
			// The file must hold at least nine lines, each a valid integer. Fewer lines throw
			// IndexOutOfRangeException and non-numeric text throws FormatException, in either case
			// after the earlier slots have already been overwritten. Lines after the ninth are
			// ignored.
			string[] lines = File.ReadAllLines(name);
			for (int i = 0; i < tmUART_Value.Length; i++)
			{
				tmUART_Value[i] = Convert.ToInt32(lines[i]);
			}
		}
	}
	
	// one line of a .CL file : the command as typed in Transmit Data, and the wait (ms) before the next one
	internal struct Struct_CMDList
	{
		public string CMD;
		public int Delay;
	}
}
