using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Advances a two-state grapheme-break tracker for the emoji ZWJ-sequence rule, with the state
	/// held in the first byte of the pointed-to record. Returns true only when the character to the
	/// left is a ZWJ that follows an Extended_Pictographic run, so that no break falls between it
	/// and the next character.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StepGraphemeClusterState(std._GB11_LeftHand_regex* c, std._Grapheme_Break_property_values _Left_gbp, std._Extended_Pictographic_property_values _Left_ExtPic)
	{
		// The state is read as an unsigned byte. State 0 means no pictograph has been seen and
		// state 1 means a pictograph was seen, possibly followed by Extend characters; any other
		// value returns false and leaves the state as it is.
		int sToReturn = *(byte*)c;
		switch (sToReturn)
		{
		case 1:
			// A ZWJ after a pictograph completes the left side of the sequence. The state goes
			// back to 0 so the next sequence has to start again from a pictograph.
			if (_Left_gbp == std._Grapheme_Break_property_values._ZWJ_value)
			{
				*(sbyte*)c = 0;
				return true;
			}
			else
			{
				// Any character other than Extend or ZWJ ends the run and resets the state. Extend
				// characters leave it in state 1, because they may sit between the pictograph and
				// the ZWJ.
				if (_Left_gbp != std._Grapheme_Break_property_values._Extend_value)
				{
					*(sbyte*)c = 0;
					return false;
				}
				else
				{
					return false;
				}
			}
		case 0:
			// The Extended_Pictographic enum value 0 is treated as the property being present, so
			// the sense is inverted. Keep this comparison in step with the enum's numbering.
			if ((byte)_Left_ExtPic == 0)
			{
				*(sbyte*)c = 1;
			}
			return false;
		}
		return false;
	}

	/// <summary>
	/// Iterator wrappers across this file hold a single 64-bit raw pointer as their first field.
	/// They are read and written through a long, which assumes a 64-bit process.
	/// </summary>
	internal static unsafe uint* ReadIteratorPointer(uint** _It)
	{
		return (uint*)(*(long*)_It);
	}

	internal static unsafe void ValidateUintRange(uint** _First, uint** _Last)
	{
	}

	/// <summary>
	/// The offset counts elements, not bytes, so it is scaled by sizeof(uint). For example, an
	/// offset of 3 moves the address forward by 12 bytes.
	/// </summary>
	internal static unsafe void AdvanceUintIterator(uint** _Where, long _Off)
	{
		*(long*)_Where = *(long*)_Where + _Off * 4;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsLessThanUintPointer(std.UintRangeOwner* c, uint* _Left, uint* _Right)
	{
		// Compares the values as unsigned 32-bit integers. Values with the high bit set therefore
		// order above small positive ones.
		return (byte)((uint)(*(int*)_Left) < (uint)(*(int*)_Right) ? 1 : 0) != 0;
	}

	internal static std.regex_constants.syntax_option_type IntersectSyntaxOptions(std.regex_constants.syntax_option_type _Left, std.regex_constants.syntax_option_type _Right)
	{
		return _Left & _Right;
	}

	internal static std.regex_constants.syntax_option_type UnionSyntaxOptions(std.regex_constants.syntax_option_type _Left, std.regex_constants.syntax_option_type _Right)
	{
		return _Left | _Right;
	}

	internal static std.regex_constants.match_flag_type IntersectMatchFlags(std.regex_constants.match_flag_type _Left, std.regex_constants.match_flag_type _Right)
	{
		return _Left & _Right;
	}

	internal static std.regex_constants.match_flag_type UnionMatchFlags(std.regex_constants.match_flag_type _Left, std.regex_constants.match_flag_type _Right)
	{
		return _Left | _Right;
	}

	internal static unsafe std.regex_constants.match_flag_type* IntersectMatchFlagsInPlace(std.regex_constants.match_flag_type* _Left, std.regex_constants.match_flag_type _Right)
	{
		*(int*)_Left = (int)((uint)(*(int*)_Left) & (uint)_Right);
		return _Left;
	}

	internal static unsafe std.regex_constants.match_flag_type* UnionMatchFlagsInPlace(std.regex_constants.match_flag_type* _Left, std.regex_constants.match_flag_type _Right)
	{
		*(int*)_Left = (int)((uint)(*(int*)_Left) | (uint)_Right);
		return _Left;
	}

	internal static std.regex_constants.match_flag_type ComplementMatchFlags(std.regex_constants.match_flag_type _Left)
	{
		return ~_Left;
	}

	/// <summary>
	/// Returns the numeric value of one digit character in base 8, 10 or 16, or -1 when it is not a
	/// digit in that base. Any base other than 8 or 16 gets decimal handling. Example: 'F' in base
	/// 16 gives 15, and '9' in base 8 gives -1.
	/// </summary>
	internal static unsafe int ParseDigitValue(std.DigitParseContext* c, [MarshalAs(UnmanagedType.U2)] char _Ch, int _Base)
	{
		if (_Base == 8)
		{
			// The 16-bit wraparound add maps '0'..'7' onto 0..7, and every other character falls
			// above 7. This single unsigned compare does the range check.
			if ((ushort)(_Ch + 65488) <= 7u)
			{
				return (int)_Ch - 48;
			}
			return -1;
		}
		// Decimal digits are checked before the hex letters, so '0'..'9' work in both base 10 and
		// base 16.
		if (48 <= unchecked((uint)_Ch) && unchecked((uint)_Ch) <= 57)
		{
			return (int)_Ch - 48;
		}
		if (_Base != 16)
		{
			return -1;
		}
		// The add of 65439 wraps 'a'..'f' onto 0..5. When that fails, the add of 65471 maps
		// 'A'..'F' onto 0..5. The letter is then rebased by 87 for lowercase or 55 for uppercase,
		// so 'a' and 'A' both give 10.
		if ((ushort)(_Ch + 65439) > 5u)
		{
			if ((ushort)(_Ch + 65471) > 5u)
			{
				return -1;
			}
			return (int)_Ch - 55;
		}
		return (int)_Ch - 87;
	}

	internal static std._Node_flags IntersectNodeFlags(std._Node_flags _Left, std._Node_flags _Right)
	{
		return _Left & _Right;
	}

	internal static std._Node_flags UnionNodeFlags(std._Node_flags _Left, std._Node_flags _Right)
	{
		return _Left | _Right;
	}

	internal static std._Node_flags ToggleNodeFlags(std._Node_flags _Left, std._Node_flags _Right)
	{
		return _Left ^ _Right;
	}

	internal static unsafe std._Node_flags* AddNodeFlagsInPlace(std._Node_flags* _Left, std._Node_flags _Right)
	{
		*(int*)_Left = (int)((uint)(*(int*)_Left) | (uint)_Right);
		return _Left;
	}

	internal static unsafe std._Node_flags* ToggleNodeFlagsInPlace(std._Node_flags* _Left, std._Node_flags _Right)
	{
		*(int*)_Left = (int)((uint)(*(int*)_Left) ^ (uint)_Right);
		return _Left;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsTraceEnabled(DvUmTraceSystemIF.Level traceLevel, char* traceCategory)
	{
		bool flag;
		// hvf is tested first so the level and category check is skipped entirely when it is
		// false.
		if (hvf && txj(traceLevel, traceCategory))
		{
			flag = true;
		}
		else
		{
			flag = false;
		}
		return (byte)(flag ? 1 : 0) != 0;
	}

	internal static unsafe void TraceMessage(DvUmTraceSystemIF.Level traceLevel, char* traceCategory, std.ListNode* message)
	{
		// The message pointer is taken before the hvf test, so it is read even when tracing is
		// off.
		char* message2 = okk((std.StringStorage*)message);
		if (hvf)
		{
			txk(traceLevel, traceCategory, message2);
		}
	}

	internal static unsafe void TraceMessage(DvUmTraceSystemIF.Level traceLevel, char* traceCategory, char* message)
	{
		if (hvf)
		{
			txk(traceLevel, traceCategory, message);
		}
	}

	internal static unsafe SiPa.ErrorHandling.Result.AdditionalInfos* ResetAdditionalInfos(SiPa.ErrorHandling.Result.AdditionalInfos* c)
	{
		ofm((std.AdditionalInfoBase*)c);
		return c;
	}

	internal static unsafe std.WideCharIterator* AssignWideIteratorFromConst(std.ConstWideIterator* c, std.WideCharIterator* s)
	{
		*(long*)s = *(long*)c;
		return s;
	}

	internal static unsafe std.WideCharIterator* AssignWideIteratorFromBase(std.BufferBase* c, std.WideCharIterator* s)
	{
		*(long*)s = *(long*)c;
		return s;
	}

	internal static unsafe std.WideCharIterator* SetWideIteratorPointer(std.WideCharIterator* c, char* _Ptr)
	{
		*(long*)c = (long)_Ptr;
		return c;
	}

	internal static unsafe char* GetWideIteratorPointer(std.WideCharIterator* c)
	{
		return (char*)(*(long*)c);
	}

	/// <summary>
	/// The offset counts UTF-16 code units, at 2 bytes each. For example, an offset of -4 moves the
	/// address back by 8 bytes.
	/// </summary>
	internal static unsafe std.WideCharIterator* AdvanceWideIterator(std.WideCharIterator* c, long _Off)
	{
		*(long*)c = *(long*)c + _Off * 2;
		return c;
	}

	internal static unsafe void ValidateWideRange(std.WideCharIterator* _First, std.WideCharIterator* _Last)
	{
	}

	internal static unsafe char* GetConstWideIteratorPointer(std.BufferBase* c)
	{
		return (char*)(*(long*)c);
	}

	internal static unsafe std.RegexSpecsHolder* SetRegexSpecsPointer(std.RegexSpecsHolder* c, std.RegexSpecs* _Specs_)
	{
		*(long*)c = (long)_Specs_;
		return c;
	}

	internal static sbyte GetMaxSByte()
	{
		return 127;
	}

	/// <summary>
	/// Sizes are compared first, so unequal lengths return false without reading either buffer.
	/// Zero-length ranges are equal without calling wmemcmp, so either pointer may then be null.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreWideRangesEqual(char* _Left, ulong _Left_size, char* _Right, ulong _Right_size)
	{
		if (_Left_size != _Right_size)
		{
			return false;
		}
		if (_Left_size == 0L)
		{
			return true;
		}
		return (byte)((CompareWideChars(_Left, _Right, _Left_size) == 0) ? 1 : 0) != 0;
	}

	internal static unsafe int CompareWideChars(char* _First1, char* _First2, ulong _Count)
	{
		return wmemcmp(_First1, _First2, _Count);
	}

	/// <summary>
	/// -2147024751 and 145 are the HRESULT and plain Win32 forms of the same error, so both map to
	/// DataError. Every code not listed, including success codes, falls through to OutOfResources.
	/// </summary>
	internal static SiPa.ErrorHandling.ErrorType MapHResultToErrorKind(int code)
	{
		switch (code)
		{
		case -2147024751:
		case 145:
			return SiPa.ErrorHandling.ErrorType.DataError;
		case -2147024809:
			return SiPa.ErrorHandling.ErrorType.InvalidParameter;
		default:
			return SiPa.ErrorHandling.ErrorType.OutOfResources;
		}
	}

	internal static unsafe void DestroyUnspecificAccessRights(SiPa.System.Win32.UnspecificAccessRights* c)
	{
	}

	internal static unsafe void DestroyAmjValue(Native.Types.OpaqueRecord29* c)
	{
	}

	internal static unsafe void DestroyAmkValue(Native.Types.OpaqueRecord28* c)
	{
	}

	internal static unsafe void DestroyAmlValue(Native.Types.OpaqueRecord36* c)
	{
	}

	internal static unsafe void DestroyAmmValue(Native.Types.OpaqueRecord35* c)
	{
	}

	internal static unsafe void DestroyAmnValue(Native.Types.OpaqueRecord38* c)
	{
	}

	internal static unsafe void DestroyAmoValue(Native.Types.OpaqueRecord37* c)
	{
	}

	internal static unsafe void DestroyAmpValue(Native.Types.OpaqueRecord40* c)
	{
	}

	internal static unsafe void DestroyAmqValue(Native.Types.OpaqueRecord39* c)
	{
	}

	internal static unsafe Native.Types.OpaqueRecord23* AssignAmrFlags(Native.Types.OpaqueRecord23* c, Native.Types.OpaqueRecord23* other)
	{
		*(int*)c = *(int*)other;
		return c;
	}

	internal static unsafe void DestroyFileAccessRights(SiPa.System.Win32.FileAccessRights* c)
	{
	}

	internal static unsafe void DestroyAmsValue(Native.Types.OpaqueRecord27* c)
	{
	}

	internal static unsafe void DestroyAmtValue(Native.Types.OpaqueRecord26* c)
	{
	}

	internal static unsafe void DestroyProcessAccessRights(SiPa.System.Win32.ProcessAccessRights* c)
	{
	}

	internal static unsafe void DestroyAmvValue(Native.Types.OpaqueRecord32* c)
	{
	}

	internal static unsafe void DestroyAmwValue(Native.Types.OpaqueRecord31* c)
	{
	}

	internal static unsafe std.NodeAllocatorBase* CastParseMessagesToAmy(Native.Types.ParseMessages* c)
	{
		return (std.NodeAllocatorBase*)c;
	}

	internal static unsafe void DestroyThreadAccessRights(SiPa.System.Win32.ThreadAccessRights* c)
	{
	}

	internal static unsafe void DestroyAnbValue(Native.Types.OpaqueRecord42* c)
	{
	}

	internal static unsafe void DestroyAncValue(Native.Types.OpaqueRecord41* c)
	{
	}

	/// <summary>
	/// Copying a stop token shares its state. When the state is non-null, its count is incremented
	/// by 1 with relaxed ordering. Relaxed ordering is enough for taking an extra reference,
	/// because the copy is already holding a live one.
	/// </summary>
	internal static unsafe std.stop_token* CopyStopToken(std.stop_token* c, std.stop_token* _Other)
	{
		std._Stop_state* value = (std._Stop_state*)(*(long*)_Other);
		*(long*)c = (long)value;
		if (value != null)
		{
			txb((std.OpaqueRecord90*)value, 1u, std.memory_order.memory_order_relaxed);
		}
		return c;
	}

	internal static unsafe std.ank* AssignAnkFrom(std.ank* c, std.ank* A_0)
	{
		phf((std.anl*)c, (std.anl*)A_0);
		return c;
	}

	internal static unsafe std.oc* AssignOcFrom(std.oc* c, std.oc* A_0)
	{
		phi((std.od*)c, (std.od*)A_0);
		return c;
	}

	internal static unsafe SiPa.ErrorHandling.Result.AdditionalInfos* AssignAdditionalInfos(SiPa.ErrorHandling.Result.AdditionalInfos* c, SiPa.ErrorHandling.Result.AdditionalInfos* A_0)
	{
		ofm((std.AdditionalInfoBase*)c, (std.AdditionalInfoBase*)A_0);
		return c;
	}

	internal static unsafe void DestroyAccessTokenAccessRights(SiPa.System.Win32.AccessTokenAccessRights* c)
	{
	}

	internal static unsafe void DestroyAoqValue(Native.Types.OpaqueRecord25* c)
	{
	}

	internal static unsafe void DestroyAorValue(Native.Types.OpaqueRecord24* c)
	{
	}

	internal static unsafe void DestroyRegKeyAccessRights(SiPa.System.Win32.RegKeyAccessRights* c)
	{
	}

	internal static unsafe void DestroyAqgValue(Native.Types.OpaqueRecord34* c)
	{
	}

	internal static unsafe void DestroyAqhValue(Native.Types.OpaqueRecord33* c)
	{
	}

	/// <summary>
	/// Releases the key through pkh.
	/// </summary>
	internal static unsafe void DestroyRegistryKey(SiPa.System.Registry.Key* c)
	{
		pkh((SiPa.System.Win32.OpaqueRecord10*)c);
	}

	internal static unsafe void DestroyArrResult(SiPa.ErrorHandling.ErrorFrame* c)
	{
		ocr((SiPa.ErrorHandling.Result*)c);
	}

	internal static unsafe void ValidateCharPointerRange(char** _First, char** _Last)
	{
	}

	internal static unsafe void ValidateSByteRange(sbyte** _First, sbyte** _Last)
	{
	}

	internal static unsafe void AssignUintIterator(uint** _It, uint** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal static unsafe char* ReadCharIteratorPointer(char** _It)
	{
		return (char*)(*(long*)_It);
	}

	internal static unsafe std.CharBuffer* InitIteratorFromString(std.CharBuffer* c, std.ListNode* _Cont)
	{
		*(long*)c = (long)_Cont;
		return c;
	}

	internal static unsafe std.CharBuffer* ForwardIterator(std.CharBuffer* _It)
	{
		return _It;
	}

	internal static unsafe char* GetFoPointer(std.StringBuffer* _It)
	{
		return (char*)(*(long*)_It);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreStringsEqual(std.ListNode* _Left, std.ListNode* _Right)
	{
		return qie(_Left, _Right);
	}

	internal static unsafe SiPa.ErrorHandling.Stacktrace.Entry* ForwardStacktraceEntry(SiPa.ErrorHandling.Stacktrace.Entry* _Arg)
	{
		return _Arg;
	}

	internal static unsafe SiPa.ErrorHandling.Result.AdditionalInfos* ForwardAdditionalInfos(SiPa.ErrorHandling.Result.AdditionalInfos* _Arg)
	{
		return _Arg;
	}

	internal static unsafe SiPa.ErrorHandling.Stacktrace* ForwardStacktrace(SiPa.ErrorHandling.Stacktrace* _Arg)
	{
		return _Arg;
	}

	internal static unsafe SiPa.ErrorHandling.ErrorCode* ForwardErrorCode(SiPa.ErrorHandling.ErrorCode* _Arg)
	{
		return _Arg;
	}

	internal static unsafe uint GetErrorCodeUnsigned(SiPa.ErrorHandling.ErrorCode* c)
	{
		return (uint)(*(int*)c);
	}

	internal static unsafe int GetErrorCodeValue(SiPa.ErrorHandling.ErrorCode* c)
	{
		return *(int*)c;
	}

	internal static unsafe std.ListNode* ErrorTypeToString(SiPa.ErrorHandling.ErrorType enumValue)
	{
		return oiw(enumValue);
	}

	internal static unsafe std.ListNode* ReadPrPointer(std.pr* _Pr)
	{
		return (std.ListNode*)(*(long*)_Pr);
	}

	/// <summary>
	/// Appends the line ending selected by the NewLine value. 10 gives LF, 13 gives CR, and 3338
	/// (0x0D0A) gives CR then LF. Any other value leaves the string unchanged.
	/// </summary>
	internal static unsafe std.ListNode* AppendNewLine(std.ListNode* str, Native.Types.NewLine newLine)
	{
		switch ((ushort)newLine)
		{
		case 10:
			qii(str, '\n');
			break;
		case 13:
			qii(str, '\r');
			break;
		case 3338:
			qii(str, '\r');
			qii(str, '\n');
			break;
		}
		return str;
	}

	/// <summary>
	/// The character is read from the pointer, then its 16-bit value is searched for in [_First,
	/// _Last).
	/// </summary>
	internal static unsafe char* FindWideChar(char* _First, char* _Last, char* _Val)
	{
		ushort num = (ushort)(*(ushort*)_Val);
		return (char*)__std_find_trivial_2(_First, _Last, (ushort)num);
	}

	internal static unsafe char* ReadCharPointerValue(char** _Val)
	{
		return (char*)(*(long*)_Val);
	}

	/// <summary>
	/// This mapping must stay identical to MapHResultToErrorKind. Any new code has to be added to
	/// both.
	/// </summary>
	internal static SiPa.ErrorHandling.ErrorType MapCodeToErrorKind(int code)
	{
		switch (code)
		{
		case -2147024751:
		case 145:
			return SiPa.ErrorHandling.ErrorType.DataError;
		case -2147024809:
			return SiPa.ErrorHandling.ErrorType.InvalidParameter;
		default:
			return SiPa.ErrorHandling.ErrorType.OutOfResources;
		}
	}

	internal static unsafe Native.Types.OpaqueRecord23* ForwardAmrFlags(Native.Types.OpaqueRecord23* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.MapIterator* AssignAjvFromIterator(std.MapIterator* c, std.MapTreeHandle* _It)
	{
		*(long*)c = *(long*)_It;
		return c;
	}

	internal static unsafe SiPa.System.Win32.ProcessAccessRights* ForwardProcessAccessRights(SiPa.System.Win32.ProcessAccessRights* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ListNode* MessageLevelToString(SiPa.Tracing.MessageLevel enumValue)
	{
		return qqa(enumValue);
	}

	internal static unsafe char* ReadHwPointer(std.StringHandle* _It)
	{
		return (char*)(*(long*)_It);
	}

	internal static unsafe SiPa.System.Win32.AccessTokenAccessRights* ForwardAccessTokenAccessRights(SiPa.System.Win32.AccessTokenAccessRights* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Native.Reflection.ReflectionSlot41* ForwardReflectionIterator(Native.Reflection.ReflectionSlot41* _It)
	{
		return _It;
	}

	internal static unsafe Native.Reflection.ReflectionSlot41* ForwardReflectionIteratorAlt(Native.Reflection.ReflectionSlot41* _It)
	{
		return _It;
	}

	internal static unsafe SiPa.ErrorHandling.Result* CastArrToResult(SiPa.ErrorHandling.ErrorFrame* c)
	{
		return (SiPa.ErrorHandling.Result*)c;
	}

	internal static unsafe void DestroyAsn(std.BlockSourceBase* c)
	{
	}

	/// <summary>
	/// Returns the handle that was passed in, not any previous value held by c.
	/// </summary>
	internal static unsafe HKEY__* SetRegistryHandle(std.aqn* c, HKEY__* _Value)
	{
		txd((std.asp*)c, _Value);
		return _Value;
	}

	internal static unsafe void DestroyAsw(std.BlockSource* c)
	{
	}

	internal static unsafe char* GetZkPointer(std.IteratorSource* c)
	{
		return (char*)(*(long*)c);
	}

	internal static unsafe void ClearZk(std.IteratorSource* c)
	{
		qes(c);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreAjwEqual(std.PlistIterator* c, std.PlistIterator* _Right)
	{
		return (byte)((*(long*)c == *(long*)_Right) ? 1 : 0) != 0;
	}

	internal static unsafe Native.Types.ParseMessage* GetParseMessageFromAjw(std.PlistIterator* c)
	{
		// The payload sits 16 bytes past the node address, after the node's two link pointers.
		// Changing the node layout breaks this offset.
		return (Native.Types.ParseMessage*)((*(long*)c) + 16);
	}

	internal static unsafe Native.Types.ParseMessage* GetParseMessageFromAmz(std.amz* c)
	{
		return (Native.Types.ParseMessage*)((*(long*)c) + 16);
	}

	internal static unsafe std.amz* AssignAmzIterator(std.NodeAllocatorBase* c, std.amz* s)
	{
		*(long*)s = *(long*)c;
		return s;
	}

	internal static unsafe void ClearAmy(std.NodeAllocatorBase* c)
	{
		qfe(c);
	}

	internal static unsafe void PushStacktraceEntry(std.pp* c, SiPa.ErrorHandling.Stacktrace.Entry* _Val)
	{
		qah(c, _Val);
	}

	internal static unsafe void ClearQv(std.BlockHandle* c)
	{
		qgv(c);
	}

	internal static unsafe void AssignNaValue(std.MapTreeBase* c, std.ListNode* _Val)
	{
		// The value is inserted through qan at the position read from the first field of c.
		qan(c, *(long*)c, _Val);
	}

	internal static unsafe std.MapTreeHandle* CopyNaIterator(std.MapTreeBase* c, std.MapTreeHandle* s)
	{
		*(long*)s = *(long*)c;
		return s;
	}

	internal static unsafe void ClearNa(std.MapTreeBase* c)
	{
		qha(c);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreQwNotEqual(Native.Util.OpaqueRecord71* c, Native.Util.OpaqueRecord71* cmp)
	{
		// Returns the negation of qat, with the operands passed in reverse order.
		return (byte)((!qat((std.us*)cmp, (std.us*)c)) ? 1 : 0) != 0;
	}

	internal static unsafe void ClearQx(std.ListAllocator* c)
	{
		qhm(c);
	}

	internal static unsafe std.ma* CastMeToMa(std.me* c)
	{
		return (std.ma*)c;
	}

	internal static unsafe std.ma* CastMdToMa(std.md* c)
	{
		return (std.ma*)c;
	}

	internal static unsafe std.ListNode* CastMcToJv(std.mc* c)
	{
		return (std.ListNode*)c;
	}

	internal static unsafe std.ma* CastMbToMa(std.mb* c)
	{
		return (std.ma*)c;
	}

	/// <summary>
	/// The same self-assignment guard is applied before qif copies.
	/// </summary>
	internal static unsafe void AssignIfDifferent(std.ListNode* c, std.ListNode* _Right)
	{
		if (c != _Right)
		{
			qif(c, _Right);
		}
	}

	internal static unsafe std.StringBuffer* SetFoPointer(std.StringBuffer* c, char* A_0, std._Container_base0* A_1)
	{
		*(long*)c = (long)A_0;
		return c;
	}

	internal static unsafe std.StringHandle* AssignStringPointer(std.ListNode* c, std.StringHandle* s)
	{
		*(long*)s = (long)okk((std.StringStorage*)c);
		return s;
	}

	internal static unsafe std.StringBuffer* AssignStringPointer(std.ListNode* c, std.StringBuffer* s)
	{
		*(long*)s = (long)vzg((std.StringStorage*)c);
		return s;
	}

	internal static unsafe std.ListNode* AssignFromCString(std.ListNode* c, char* _Ptr)
	{
		// The length is taken by obh before assigning that many characters, so _Ptr must be
		// terminated.
		ulong num = obh(_Ptr);
		return okt(c, _Ptr, num);
	}

	internal static unsafe std.ListNode* AssignFromCStringView(std.ListNode* c, char* _Ptr)
	{
		ulong num = obh(_Ptr);
		return okv(c, _Ptr, num);
	}

	internal static unsafe std.ListNode* AssignFromCStringCopy(std.ListNode* c, char* _Ptr)
	{
		ulong num = obh(_Ptr);
		return okt(c, _Ptr, num);
	}

	/// <summary>
	/// Assigning a string to itself returns early. Without this check, okp would clear the source
	/// before okx copies from it.
	/// </summary>
	internal static unsafe std.ListNode* AssignStringFrom(std.ListNode* c, std.ListNode* _Right)
	{
		if (c == _Right)
		{
			return c;
		}
		okp(c);
		okx(c, _Right);
		return c;
	}

	internal static unsafe sbyte* GetStringDataPointer(std.SmallStringHandle* c)
	{
		return okm((std.nq*)c);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreKzEqual(std.PointerCursor* c, std.PointerCursor* _Right)
	{
		return (byte)((*(long*)c == *(long*)_Right) ? 1 : 0) != 0;
	}

	internal static unsafe std.PointerCursor* AdvanceKz(std.PointerCursor* c)
	{
		*(long*)c = *(long*)c + 1L;
		return c;
	}

	internal static unsafe sbyte* GetKzPointer(std.PointerCursor* c)
	{
		return (sbyte*)(*(long*)c);
	}

	internal static unsafe sbyte* GetEtPointer(std.et* c)
	{
		return (sbyte*)(*(long*)c);
	}

	internal static unsafe std.PointerCursor* AssignEtIterator(std.et* c, std.PointerCursor* s)
	{
		*(long*)s = *(long*)c;
		return s;
	}

	internal static unsafe std.NullableHandle* ForwardOt(std.NullableHandle* c)
	{
		return c;
	}

	/// <summary>
	/// Destroys the object through pnj, then frees its 240 bytes only when bit 0 of A_0 is set. The
	/// pointer is returned either way, so the caller must not use it after a delete.
	/// </summary>
	internal static unsafe void* DeleteCreationParameter(SiPa.System.Win32.OpaqueRecord10.CreationParameter* c, uint A_0)
	{
		pnj(c);
		if ((A_0 & 1) != 0)
		{
			delete(c, 240uL);
		}
		return c;
	}

	/// <summary>
	/// Same pattern as above, for a 24-byte block: clear, then free only when bit 0 is set.
	/// </summary>
	internal static unsafe void* DeleteQv(std.BlockHandle* c, uint A_0)
	{
		qgv(c);
		if ((A_0 & 1) != 0)
		{
			delete(c, 24uL);
		}
		return c;
	}

	internal static unsafe std.amz* InitAmzIterator(std.amz* c, std.PlistNode* A_0, std.PlistNodeHandle* A_1)
	{
		*(long*)c = (long)A_0;
		return c;
	}

	internal static unsafe std.MapTreeHandle* InitAizIterator(std.MapTreeHandle* c, std.MapNode* A_0, std.MapNodeAllocator* A_1)
	{
		*(long*)c = (long)A_0;
		return c;
	}

	internal static unsafe std.ListIterator* InitHbIterator(std.ListIterator* c, std.MapNode* A_0, std.MapNodeAllocator* A_1)
	{
		*(long*)c = (long)A_0;
		return c;
	}

	internal static unsafe sbyte* ReadSByteIteratorPointer(sbyte** _It)
	{
		return (sbyte*)(*(long*)_It);
	}

	internal static unsafe std.ReleaseHandleA* SetFacetPointer(std.ReleaseHandleA* c, std._Facet_base* _Ptr)
	{
		*(long*)c = (long)_Ptr;
		return c;
	}

	/// <summary>
	/// _Off is ignored, so this returns the same pointer as ReadSByteIteratorPointer.
	/// </summary>
	internal static unsafe sbyte* ReadSByteIteratorOffset(sbyte** _It, int _Off)
	{
		return (sbyte*)(*(long*)_It);
	}

	internal static unsafe sbyte* CopySByteRange(sbyte* _First, long _Count, sbyte* _Dest)
	{
		return qkl(_First, (ulong)_Count, _Dest);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsUintLessOrEqual(std.ar.__l2.hq* c, uint _Elem)
	{
		bool result;
		if ((uint)(*(int*)c) > _Elem)
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return (byte)(result ? 1 : 0) != 0;
	}

	internal static unsafe std.ar.__l2.hq* AssignHqFromUint(std.ar.__l2.hq* c, uint* ___Uint_value)
	{
		*(int*)c = *(int*)___Uint_value;
		return c;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsUlongLessOrEqual(std.at.__l2.hr* c, ulong _Elem)
	{
		bool result;
		if ((ulong)(*(long*)c) > _Elem)
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return (byte)(result ? 1 : 0) != 0;
	}

	internal static unsafe std.at.__l2.hr* AssignHrFromUlong(std.at.__l2.hr* c, ulong* ___Uint_value)
	{
		*(long*)c = *(long*)___Uint_value;
		return c;
	}

	internal static unsafe uint** ForwardUintIterator(uint** _Arg)
	{
		return _Arg;
	}

	internal static unsafe a.fr* ForwardFr(a.fr* _Arg)
	{
		return _Arg;
	}

	internal static unsafe a.ci* ForwardCi(a.ci* _Arg)
	{
		return _Arg;
	}

	internal static unsafe a.fs* ForwardFs(a.fs* _Arg)
	{
		return _Arg;
	}

	internal static unsafe a.dp* ForwardDp(a.dp* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ValidateFoRange(std.StringBuffer* _First, std.StringBuffer* _Last)
	{
	}

	internal static unsafe a.du* ForwardDu(a.du* _Arg)
	{
		return _Arg;
	}

	internal static unsafe a.bs* ForwardBs(a.bs* _Arg)
	{
		return _Arg;
	}

	internal static unsafe a.cf* ForwardCf(a.cf* _Arg)
	{
		return _Arg;
	}

	internal static unsafe SiPa.ErrorHandling.ErrorCode* ForwardErrorCodeAlt(SiPa.ErrorHandling.ErrorCode* _Arg)
	{
		return _Arg;
	}

	internal static unsafe SiPa.ErrorHandling.ErrorCode* ForwardErrorCodeValue(SiPa.ErrorHandling.ErrorCode* _Val)
	{
		return _Val;
	}

	internal static unsafe std.ListNode* ErrorCategoryToString(SiPa.ErrorHandling.ErrorCategory enumValue)
	{
		return oog(enumValue);
	}

	internal static unsafe std.ud* ConstructFromStringAndUint(std.ud* c, std.ListNode* s, uint* t)
	{
		qqe(c, s, t);
		return c;
	}

	internal static unsafe std.ud* ConstructFromStringAndUint2(std.ud* c, std.ListNode* s, uint* t)
	{
		qqe(c, s, t);
		return c;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsBmpCodeUnit(char* _Val)
	{
		// Every 16-bit value is at most 65535, so this always returns true.
		int num = ((uint)(*(ushort*)_Val) <= 65535u) ? 1 : 0;
		return (byte)(num != 0 ? 1 : 0) != 0;
	}

	[return: MarshalAs(UnmanagedType.U2)]
	internal static char GetInvalidChar()
	{
		return '\uffff';
	}

	internal static unsafe char* ForwardCharPointer(char* _Val)
	{
		return _Val;
	}

	internal static unsafe char* FindWideCharInRange(char* _First, char* _Last, [MarshalAs(UnmanagedType.U2)] char _Val)
	{
		return (char*)__std_find_trivial_2(_First, _Last, (ushort)_Val);
	}

	internal static uint ForwardUint(uint value)
	{
		return value;
	}

	internal static unsafe void ValidateAizRange(std.MapTreeHandle* _First, std.MapTreeHandle* _Last)
	{
	}

	/// <summary>
	/// Stores the new pointer and returns the previous one, like std::exchange. The caller then
	/// owns whatever the old pointer referred to.
	/// </summary>
	internal static unsafe std.MapNode* ExchangeUpPointer(std.MapNode** _Val, std.MapNode** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (std.MapNode*)result;
	}

	internal static unsafe std.ListNode* MessageLevelToStringAlt(SiPa.Tracing.MessageLevel enumValue)
	{
		return qqa(enumValue);
	}

	internal static unsafe void ValidateHwRange(std.StringHandle* _First, std.StringHandle* _Last)
	{
	}

	/// <summary>
	/// Same scaling as the other wide-character iterators. The int offset is widened to long before
	/// the multiply, so a large offset does not overflow 32-bit arithmetic.
	/// </summary>
	internal static unsafe void AdvanceFoIterator(std.StringBuffer* _Where, int _Off)
	{
		*(long*)_Where = *(long*)_Where + _Off * 2L;
	}

	internal static unsafe uint* ForwardUintPointer(uint* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ValidateReflectionRange(Native.Reflection.ReflectionSlot41* _First, Native.Reflection.ReflectionSlot41* _Last)
	{
	}

	internal static unsafe std.avm* AssignAvmFromString(std.avm* c, std.ListNode* s)
	{
		qpz(c, s);
		return c;
	}

	internal static unsafe std.avm* AssignAvmFromString2(std.avm* c, std.ListNode* s)
	{
		qpz(c, s);
		return c;
	}

	internal static unsafe long* CastAvnToLong(std.OpaqueRecord94* _Source)
	{
		return (long*)_Source;
	}

	internal static unsafe std.ListNode* RegKeyAccessRightToString(SiPa.System.Win32.RegKeyAccessRight enumValue)
	{
		return rcy(enumValue);
	}

	/// <summary>
	/// Clears only the bits set in mask and keeps all the others. For example, flags 0b1110 with
	/// mask 0b0110 become 0b1000.
	/// </summary>
	internal static unsafe void ClearAmrFlags(Native.Types.OpaqueRecord23* c, uint mask)
	{
		*(int*)c = *(int*)c & ~(int)mask;
	}

	/// <summary>
	/// Sets the bits in mask and leaves the other bits as they were.
	/// </summary>
	internal static unsafe void AddAmrFlags(Native.Types.OpaqueRecord23* c, uint mask)
	{
		*(int*)c = *(int*)c | (int)mask;
	}

	/// <summary>
	/// Overwrites the whole flag word, unlike the add and clear helpers.
	/// </summary>
	internal static unsafe void SetAmrFlags(Native.Types.OpaqueRecord23* c, uint from)
	{
		*(int*)c = (int)from;
	}

	internal static unsafe std.ListNode* AccessTokenAccessRightToString(SiPa.System.Win32.AccessTokenAccessRight enumValue)
	{
		return rcx(enumValue);
	}

	internal static unsafe char* ForwardWidePointer(char* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe char* ForwardWidePointerAlt(char* _Arg)
	{
		return _Arg;
	}

	internal static unsafe int* CastAvsToIntPointer(std.avs* _Source)
	{
		return (int*)_Source;
	}

	internal static unsafe std.ListNode* ThreadAccessRightToString(SiPa.System.Win32.ThreadAccessRight enumValue)
	{
		return rcw(enumValue);
	}

	internal static unsafe std.ListNode* ProcessAccessRightToString(SiPa.System.Win32.ProcessAccessRight enumValue)
	{
		return rcv(enumValue);
	}

	internal static unsafe std.ListNode* FileAccessRightToString(SiPa.System.Win32.FileAccessRight enumValue)
	{
		return rcu(enumValue);
	}

	internal static unsafe std.ListNode* StandardAccessRightToString(SiPa.System.Win32.StandardAccessRight enumValue)
	{
		return rct(enumValue);
	}

	internal static unsafe std.ListNode* SaclAccessRightToString(SiPa.System.Win32.SACLAccessRight enumValue)
	{
		return rcs(enumValue);
	}

	internal static unsafe std.ListNode* ReservedAccessRightToString(SiPa.System.Win32.ReservedAccessRight enumValue)
	{
		return rcr(enumValue);
	}

	internal static unsafe std.ListNode* GenericAccessRightToString(SiPa.System.Win32.GenericAccessRight enumValue)
	{
		return rcq(enumValue);
	}

	internal static unsafe char* CopyWideRange(char* _First, char* _Last, char* _Dest)
	{
		return qmo(_First, _Last, _Dest);
	}

	internal static unsafe char* ReadWideIteratorPointer(char** _It)
	{
		return (char*)(*(long*)_It);
	}

	internal static unsafe char** ForwardCharIterator(char** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.CharAllocator* ForwardAvv(std.CharAllocator* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same exchange as above, for a byte pointer: the old value is returned and replaced by the
	/// new one.
	/// </summary>
	internal static unsafe byte* ExchangeBytePointer(byte** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = (long)(*(long*)_New_val);
		return (byte*)result;
	}

	internal static unsafe std.MapNodeAllocator* ForwardWc(std.MapNodeAllocator* _Val)
	{
		return _Val;
	}

	internal static unsafe std.ForwardIterator* ForwardUq(std.ForwardIterator* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ListNode* InitQxFront(std.ListAllocator* c, std.ListNode* s)
	{
		return qnc(c, s);
	}

	internal static unsafe std.ListNode* InitQxBack(std.ListAllocator* c, std.ListNode* s)
	{
		return qnd(c, s);
	}

	internal static unsafe std.ListIteratorFwd* ForwardHj(std.ListIteratorFwd* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The byte distance is halved to give a count of UTF-16 code units. The arithmetic shift keeps
	/// the sign, so a reversed range gives a negative count.
	/// </summary>
	internal static unsafe long CountWideCharsBetween(char** _First, char** _Last)
	{
		return (*(long*)_Last - *(long*)_First) >> 1;
	}

	internal static unsafe std.ListNode* ForwardStringValue(std.ListNode* _Val)
	{
		return _Val;
	}

	internal static unsafe void ValidatePiRange(std.VectorElementAllocator* _Left, std.VectorElementAllocator* _Right)
	{
	}

	internal static unsafe char* ForwardWideCharPointer(char* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe std.StringStorage* ForwardNs(std.StringStorage* _Val)
	{
		return _Val;
	}

	internal static unsafe char* ForwardWideCharPointerAlt(char* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe std.ListNode* ForwardJv(std.ListNode* _Val)
	{
		return _Val;
	}

	internal static unsafe void ValidatePiRangeAlt(std.VectorElementAllocator* _Left, std.VectorElementAllocator* _Right)
	{
	}

	internal static unsafe void ValidatePiRangeAlt2(std.VectorElementAllocator* _Left, std.VectorElementAllocator* _Right)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreAvxEqual(std.GenericRightsIterator* c, std.GenericRightsIterator* _Right)
	{
		return (byte)((*(long*)c == *(long*)_Right) ? 1 : 0) != 0;
	}

	internal static unsafe SiPa.System.Win32.GenericAccessRight* GetGenericAccessRightPointer(std.TokenRightsAllocator* c)
	{
		// Same 16-byte header skip as the parse-message nodes, here yielding the stored
		// GenericAccessRight.
		return (SiPa.System.Win32.GenericAccessRight*)((*(long*)c) + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreAvyEqual(std.ReservedRightsIterator* c, std.ReservedRightsIterator* _Right)
	{
		return (byte)((*(long*)c == *(long*)_Right) ? 1 : 0) != 0;
	}

	internal static unsafe SiPa.System.Win32.ReservedAccessRight* GetReservedAccessRightPointer(std.ava* c)
	{
		// 16-byte node header skip yielding the stored ReservedAccessRight.
		return (SiPa.System.Win32.ReservedAccessRight*)((*(long*)c) + 16);
	}
}
