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
			bcu = vc_attributes.YesNoMaybe.Yes;
		}
		
		internal static void InitAttributeNo()
		{
			bcs = vc_attributes.YesNoMaybe.No;
		}
		
		internal static void InitAttributeMaybe()
		{
			bcq = vc_attributes.YesNoMaybe.Maybe;
		}
		
		internal static void InitAccessNoAccess()
		{
			bco = vc_attributes.AccessType.NoAccess;
		}
		
		internal static void InitAccessRead()
		{
			bcm = vc_attributes.AccessType.Read;
		}
		
		internal static void InitAccessWrite()
		{
			bck = vc_attributes.AccessType.Write;
		}
		
		internal static void InitAccessReadWrite()
		{
			bci = vc_attributes.AccessType.ReadWrite;
		}
		
		internal static unsafe _Lockit* LockitConstruct(_Lockit* _this, int _Kind)
		{
			ksf(_this, _Kind);
			return _this;
		}
		
		internal static unsafe void LockitDestruct(_Lockit* _object)
		{
			kse(_object);
		}
		
		internal static unsafe _Mutex* MutexConstruct(_Mutex* _this)
		{
			fko(_this);
			return _this;
		}
		
		internal static unsafe void MutexDestruct(_Mutex* _object)
		{
			fkp(_object);
		}
		
		internal static unsafe void MutexLock(_Mutex* _object)
		{
			fkq(_object);
		}
		
		internal static unsafe void MutexUnlock(_Mutex* _object)
		{
			fkr(_object);
		}
		
		internal static void InitInfinity()
		{
			bcg = double.PositiveInfinity;
		}
		
		internal static void InitInfinityCopy()
		{
			bce = bcg;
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
		
		internal static unsafe void ExceptionCopyString(exception* _this, sbyte* _S)
		{
			if (_S != (sbyte*)null)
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
			dro((bad_alloc*)_this);
		}
		
		[SpecialName]
		internal static unsafe _Exception_ptr* ExceptionPtrCopy(_Exception_ptr* _this, _Exception_ptr* _Rhs)
		{
			__ExceptionPtrCopy((void*)_this, (void*)_Rhs);
			return _this;
		}
		
		internal static unsafe void* @new(uint _Bytes, void* _Where)
		{
			void* result = _Where;
			return result;
		}
		
		internal static unsafe void delete(void* plex, void* where)
		{
		}
		
		internal static unsafe char* wmemcpy(char* _S1, char* _S2, uint _N)
		{
			char* result = (char*)memcpy((void*)_S1, (void*)_S2, _N * 2u);
			return result;
		}
		
		internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N)
		{
			char* result = (char*)memmove((void*)_S1, (void*)_S2, _N * 2u);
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
			return unchecked((ushort)65535);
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
			return unchecked((ushort)65535);
		}
		
		internal static unsafe int CharCompare(sbyte* _First1, sbyte* _First2, uint _Count)
		{
			int result = memcmp((void*)_First1, (void*)_First2, _Count);
			return result;
		}
		
		internal static unsafe uint CharLength(sbyte* _First)
		{
			uint result = strlen(_First);
			return result;
		}
		
		internal static unsafe sbyte* CharCopy(sbyte* _First1, sbyte* _First2, uint _Count)
		{
			sbyte* result = (sbyte*)memcpy((void*)_First1, (void*)_First2, _Count);
			return result;
		}
		
		internal static unsafe sbyte* CharMove(sbyte* _First1, sbyte* _First2, uint _Count)
		{
			sbyte* result = (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);
			return result;
		}
		
		internal static unsafe sbyte* CharAssign(sbyte* _First, uint _Count, sbyte _Ch)
		{
			sbyte* result = (sbyte*)memset((void*)_First, (int)_Ch, _Count);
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
		
		[SpecialName]
		internal static unsafe _Container_base12* ContainerBaseConstruct(_Container_base12* _this, _Container_base12* _Right)
		{
			*(int*)_this = 0;
			return _this;
		}
		
		internal static unsafe void ContainerBaseDestruct(_Container_base12* _this)
		{
			dtd(_this);
		}
		
		internal static unsafe _Iterator_base12** ContainerBaseGetFirstIterator(_Container_base12* _this)
		{
			_Iterator_base12** result;
			if (*(int*)_this == 0)
			{
				result = (_Iterator_base12**)null;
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
		
		[SpecialName]
		internal static unsafe _Iterator_base12* IteratorBaseConstruct(_Iterator_base12* _this, _Iterator_base12* _Right)
		{
			*(int*)_this = 0;
			*(int*)((nint)_this + 4) = 0;
			dsw(_this, _Right);
			return _this;
		}
		
		internal static unsafe void IteratorBaseClear(_Iterator_base12* _this)
		{
			*(int*)_this = 0;
		}
		
		internal static unsafe _Iterator_base12** IteratorBaseGetNext(_Iterator_base12* _this)
		{
			_Iterator_base12** result = (_Iterator_base12**)((nint)_this + 4);
			return result;
		}
		
		[SpecialName]
		internal static unsafe du* EmptyAssign(du* _this, du* _Right)
		{
			return _this;
		}
		
		internal static unsafe void LogicErrorDestruct(logic_error* _this)
		{
			drh((exception*)_this);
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
			drh((exception*)_this);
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
		
		[SpecialName]
		internal static unsafe _Timevec* TimevecConstruct(_Timevec* _this, _Timevec* _Right)
		{
			TimevecAssign(_this, _Right);
			return _this;
		}
		
		internal static unsafe _Timevec* TimevecAssign(_Timevec* _this, _Timevec* _Right)
		{
			*(int*)_this = *(int*)_Right;
			*(int*)_Right = 0;
			_Timevec* result = _this;
			return result;
		}
		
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
					RuntimeHelpers.PrepareConstrainedRegions();
					try
					{
					}
					finally
					{
						ksf(_Lockit);
						flag = true;
					}
					if (*(int*)_this == 0)
					{
						btl = btl + 1;
						*(int*)_this = btl;
					}
				}
				finally
				{
					if (flag)
					{
						kse(_Lockit);
					}
				}
			}
			uint result = (uint)(*(int*)_this);
			return result;
		}
		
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
					ksf(_Lockit);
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
					kse(_Lockit);
				}
			}
		}
		
		internal static unsafe void FacetRegister(locale.facet* _this)
		{
			fyu(_this);
		}
		
		internal static unsafe void* DebugNew(uint _Size, _DebugHeapTag_t* _Tag, sbyte* _File, int _Line)
		{
			void* result = @new(_Size, _Tag, _File, _Line);
			return result;
		}
		
		internal static unsafe void DebugDelete(void* plex, _DebugHeapTag_t* _Tag, sbyte* _File, int _Line)
		{
			DebugDelete(plex);
		}
		
		internal static unsafe void DebugDelete(void* plex)
		{
			eiv((locale.facet*)plex);
		}
		
		[SpecialName]
		internal static unsafe locale* LocaleConstruct(locale* _this, locale* _Right)
		{
			*(int*)_this = *(int*)_Right;
			FacetIncref((locale.facet*)*(int*)_this);
			return _this;
		}
		
		internal static unsafe locale* LocaleConstruct(locale* _this)
		{
			*(int*)_this = (int)fzk();
			FacetIncref((locale.facet*)fyx());
			return _this;
		}
		
		internal static unsafe void LocaleDestruct(locale* _this)
		{
			if (*(int*)_this != 0)
			{
				eiv(duu((locale.facet*)*(int*)_this));
			}
		}
		
		internal static unsafe sbyte* LocaleName(locale* _this)
		{
			sbyte* result = GetText((eh*)(*(int*)_this + 24));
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
		internal static unsafe bool WideCodecvtAlwaysNoconv(dv* _this)
		{
			bool result = false;
			return result;
		}
		
		internal static unsafe int WideCodecvtMaxLength(dv* _this)
		{
			int result = 5;
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool UShortCodecvtAlwaysNoconv(dw* _this)
		{
			bool result = false;
			return result;
		}
		
		internal static unsafe int UShortCodecvtMaxLength(dw* _this)
		{
			int result = 5;
			return result;
		}
		
		internal static unsafe void CharCtypeTidy(dx* _this)
		{
			if (0 < *(int*)((nint)_this + 20))
			{
				free((void*)*(int*)((nint)_this + 16));
			}
			else if (*(int*)((nint)_this + 20) < 0)
			{
				glf((sbyte*)*(int*)((nint)_this + 16));
			}
		}
		
		internal static unsafe sbyte CharCtypeToLower(dx* _this, sbyte _Ch)
		{
			sbyte result = unchecked((sbyte)_Tolower(unchecked((byte)_Ch), (_Ctypevec*)((nint)_this + 8)));
			return result;
		}
		
		internal static unsafe sbyte CharCtypeToUpper(dx* _this, sbyte _Ch)
		{
			sbyte result = unchecked((sbyte)_Toupper(unchecked((byte)_Ch), (_Ctypevec*)((nint)_this + 8)));
			return result;
		}
		
		internal static unsafe sbyte CharCtypeWiden(dx* _this, sbyte _Byte)
		{
			sbyte result = _Byte;
			return result;
		}
		
		internal static unsafe sbyte CharCtypeNarrow(dx* _this, sbyte _Ch, sbyte _Dflt)
		{
			sbyte result = _Ch;
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool WideCtypeIs(dy* _this, short _Maskval, [MarshalAs(UnmanagedType.U2)] char _Ch)
		{
			int result;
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
		internal static unsafe char WideCtypeToLower(dy* _this, [MarshalAs(UnmanagedType.U2)] char _Ch)
		{
			char result = _Towlower(_Ch, (_Ctypevec*)((nint)_this + 8));
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U2)]
		internal static unsafe char WideCtypeToUpper(dy* _this, [MarshalAs(UnmanagedType.U2)] char _Ch)
		{
			char result = _Towupper(_Ch, (_Ctypevec*)((nint)_this + 8));
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U2)]
		internal static unsafe char WideCtypeWiden(dy* _this, sbyte _Byte)
		{
			char result = dwz(_this, _Byte);
			return result;
		}
		
		internal static unsafe sbyte WideCtypeNarrow(dy* _this, [MarshalAs(UnmanagedType.U2)] char _Ch, sbyte _Dflt)
		{
			sbyte result = dxb(_this, _Ch, _Dflt);
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool UShortCtypeIs(dz* _this, short _Maskval, ushort _Ch)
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
		
		internal static unsafe ushort UShortCtypeToLower(dz* _this, ushort _Ch)
		{
			ushort result = _Towlower(unchecked((char)_Ch), (_Ctypevec*)((nint)_this + 8));
			return result;
		}
		
		internal static unsafe ushort UShortCtypeToUpper(dz* _this, ushort _Ch)
		{
			ushort result = _Towupper(unchecked((char)_Ch), (_Ctypevec*)((nint)_this + 8));
			return result;
		}
		
		internal static unsafe ushort UShortCtypeWiden(dz* _this, sbyte _Byte)
		{
			ushort result = dxl(_this, _Byte);
			return result;
		}
		
		internal static unsafe sbyte UShortCtypeNarrow(dz* _this, ushort _Ch, sbyte _Dflt)
		{
			sbyte result = dxn(_this, _Ch, _Dflt);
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
		
		internal static unsafe error_code* MakeErrorCode(error_code* _Result, std.io_errc.io_errc _Errno)
		{
			ErrorCodeConstruct(_Result, (int)_Errno, gok());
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
			dyl(_this, _State, false);
		}
		
		internal static unsafe int IosRdstate(ios_base* _this)
		{
			int result = *(int*)((nint)((nint)_this + 8) + 4);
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
			eaq((eb._Sentry_base*)_this);
		}
		
		internal static unsafe void BadWeakPtrDestruct(std.tr1.bad_weak_ptr* _this)
		{
			drh((exception*)_this);
		}
		
		internal static unsafe void* RefCountGetDeleter(std.tr1._Ref_count_base* _this, type_info* _Type)
		{
			void* result = (void*)null;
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
			dzt((bc*)_this);
			return _this;
		}
		
		internal static unsafe void CmdListDestruct(Struct_CMDList* _this)
		{
			dzu((bc*)_this);
		}
		
		internal static unsafe void StreamDestructVirtualBase(eg* _this)
		{
			ecy((eg*)((nint)_this + 96));
			eag((ej*)((nint)_this + 96));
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
		
		internal static unsafe bc* StringConstruct(bc* _this, sbyte* _Ptr)
		{
			bc* result = eel(_this, _Ptr);
			return result;
		}
		
		internal static unsafe bc* StringAssign(bc* _this, bc* _Right)
		{
			bc* result = eem(_this, _Right);
			return result;
		}
		
		internal static unsafe sbyte* StringCStr(bc* _this)
		{
			sbyte* result = eeo(_this);
			return result;
		}
		
		internal static unsafe uint StringSize(bc* _this)
		{
			uint result = unchecked((uint)(*(int*)((nint)_this + 20)));
			return result;
		}
		
		internal static unsafe eh* TextConstruct(eh* _this)
		{
			*(int*)_this = 0;
			*(sbyte*)((nint)_this + 4) = 0;
			return _this;
		}
		
		internal static unsafe eh* TextConstruct(eh* _this, sbyte* _Right)
		{
			*(int*)_this = 0;
			*(sbyte*)((nint)_this + 4) = 0;
			eab(_this, _Right);
			return _this;
		}
		
		internal static unsafe void TextDestruct(eh* _this)
		{
			eeu(_this);
		}
		
		internal static unsafe sbyte* GetText(eh* _this)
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
		
		internal static unsafe void StreamSetState(ej* _this, int _State, [MarshalAs(UnmanagedType.U1)] bool _Reraise)
		{
			if (_State != 0)
			{
				eev(_this, IosRdstate((ios_base*)_this) | _State, _Reraise);
			}
		}
		
		internal static unsafe ek* StreamRdbuf(ej* _this)
		{
			ek* result = (ek*)*(int*)((nint)_this + 56);
			return result;
		}
		
		internal static unsafe void CharBufLock(ek* _this)
		{
			MutexLock((_Mutex*)((nint)_this + 4));
		}
		
		internal static unsafe void CharBufUnlock(ek* _this)
		{
			MutexUnlock((_Mutex*)((nint)_this + 4));
		}
		
		internal static unsafe int CharBufOverflow(ek* _this, int _Meta)
		{
			int result = CharEof();
			return result;
		}
		
		internal static unsafe int CharBufPbackfail(ek* _this, int _Meta)
		{
			int result = CharEof();
			return result;
		}
		
		internal static unsafe long CharBufShowmanyc(ek* _this)
		{
			long result = 0L;
			return result;
		}
		
		internal static unsafe int CharBufUnderflow(ek* _this)
		{
			int result = CharEof();
			return result;
		}
		
		internal static unsafe er* CharBufSeekoff(ek* _this, er* _Result, long _Offset, int _Way, int _Mode)
		{
			egx(_Result, cax);
			er* result = _Result;
			return result;
		}
		
		internal static unsafe er* CharBufSeekpos(ek* _this, er* _Result, er _Position, int _Mode)
		{
			egx(_Result, cax);
			er* result = _Result;
			return result;
		}
		
		internal static unsafe ek* CharBufSetbuf(ek* _this, sbyte* _Buffer, long _Count)
		{
			ek* result = _this;
			return result;
		}
		
		internal static unsafe int CharBufSync(ek* _this)
		{
			int result = 0;
			return result;
		}
		
		internal static unsafe void CharBufImbue(ek* _this, locale* _Locale)
		{
		}
		
		internal static unsafe void WideBufLock(en* _this)
		{
			MutexLock((_Mutex*)((nint)_this + 4));
		}
		
		internal static unsafe void WideBufUnlock(en* _this)
		{
			MutexUnlock((_Mutex*)((nint)_this + 4));
		}
		
		internal static unsafe ushort WideBufOverflow(en* _this, ushort _Meta)
		{
			ushort result = WideEof();
			return result;
		}
		
		internal static unsafe ushort WideBufPbackfail(en* _this, ushort _Meta)
		{
			ushort result = WideEof();
			return result;
		}
		
		internal static unsafe long WideBufShowmanyc(en* _this)
		{
			long result = 0L;
			return result;
		}
		
		internal static unsafe ushort WideBufUnderflow(en* _this)
		{
			ushort result = WideEof();
			return result;
		}
		
		internal static unsafe er* WideBufSeekoff(en* _this, er* _Result, long _Offset, int _Way, int _Mode)
		{
			egx(_Result, cax);
			er* result = _Result;
			return result;
		}
		
		internal static unsafe er* WideBufSeekpos(en* _this, er* _Result, er _Position, int _Mode)
		{
			egx(_Result, cax);
			er* result = _Result;
			return result;
		}
		
		internal static unsafe en* WideBufSetbuf(en* _this, char* _Buffer, long _Count)
		{
			en* result = _this;
			return result;
		}
		
		internal static unsafe int WideBufSync(en* _this)
		{
			int result = 0;
			return result;
		}
		
		internal static unsafe void WideBufImbue(en* _this, locale* _Locale)
		{
		}
		
		internal static unsafe void UShortBufLock(eq* _this)
		{
			MutexLock((_Mutex*)((nint)_this + 4));
		}
		
		internal static unsafe void UShortBufUnlock(eq* _this)
		{
			MutexUnlock((_Mutex*)((nint)_this + 4));
		}
		
		internal static unsafe ushort UShortBufOverflow(eq* _this, ushort _Meta)
		{
			ushort result = UShortEof();
			return result;
		}
		
		internal static unsafe ushort UShortBufPbackfail(eq* _this, ushort _Meta)
		{
			ushort result = UShortEof();
			return result;
		}
		
		internal static unsafe long UShortBufShowmanyc(eq* _this)
		{
			long result = 0L;
			return result;
		}
		
		internal static unsafe ushort UShortBufUnderflow(eq* _this)
		{
			ushort result = UShortEof();
			return result;
		}
		
		internal static unsafe er* UShortBufSeekoff(eq* _this, er* _Result, long _Offset, int _Way, int _Mode)
		{
			egx(_Result, cax);
			er* result = _Result;
			return result;
		}
		
		internal static unsafe er* UShortBufSeekpos(eq* _this, er* _Result, er _Position, int _Mode)
		{
			egx(_Result, cax);
			er* result = _Result;
			return result;
		}
		
		internal static unsafe eq* UShortBufSetbuf(eq* _this, ushort* _Buffer, long _Count)
		{
			eq* result = _this;
			return result;
		}
		
		internal static unsafe int UShortBufSync(eq* _this)
		{
			int result = 0;
			return result;
		}
		
		internal static unsafe void UShortBufImbue(eq* _this, locale* _Locale)
		{
		}
		
		internal static unsafe uint ContainerSize(ee* _this)
		{
			uint result = unchecked((uint)(*(int*)((nint)_this + 20)));
			return result;
		}
		
		internal static unsafe uint CmdVectorSize(et* _this)
		{
			uint result = (uint)((*(int*)((nint)_this + 8) - *(int*)((nint)_this + 4)) / 36);
			return result;
		}
		
		internal static unsafe void CmdVectorPushBack(et* _this, Struct_CMDList* _Val)
		{
			if (egn(_this, ejs(_Val)))
			{
				uint _Idx = (uint)(int)(((nint)ejs(_Val) - *(int*)((nint)_this + 4)) / 36);
				if (*(int*)((nint)_this + 8) == *(int*)((nint)_this + 12))
				{
					ego(_this, 1u);
				}
				egq(_this, *(int*)((nint)_this + 8), *(int*)((nint)_this + 8));
				ejt((fe*)((nint)_this + 16), *(int*)((nint)_this + 8), *(int*)((nint)_this + 4) + (int)(_Idx * 36u));
				*(int*)((nint)_this + 8) = *(int*)((nint)_this + 8) + 36;
				return;
			}
			if (*(int*)((nint)_this + 8) == *(int*)((nint)_this + 12))
			{
				ego(_this, 1u);
			}
			egq(_this, *(int*)((nint)_this + 8), *(int*)((nint)_this + 8));
			eju((fe*)((nint)_this + 16), *(int*)((nint)_this + 8), _Val);
			*(int*)((nint)_this + 8) = *(int*)((nint)_this + 8) + 36;
		}
		
		//==================== own code: start, settings and command list =================
		internal static uint G_Timer_Tick;
		
		internal static uint G_Cmd_Pointer;
		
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
			tmUART_Value[index] = value;
		}
		
		internal static int tmUART_GetValue(int index)
		{
			return tmUART_Value[index];
		}
		
		internal static void tmUART_SaveInitialFile(string name)
		{
			File.WriteAllLines(name, Array.ConvertAll(tmUART_Value, Convert.ToString));
		}
		
		internal static void tmUART_OpenInitialFile(string name)
		{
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
