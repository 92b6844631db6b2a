/*
 * Supplies pointer-level helpers for ATL, MFC, COM and standard-library objects: placement
 * allocation, overflow-checked arithmetic, HRESULT conversion, error raising, and reads and writes
 * of fields at fixed byte offsets. Objects arrive as raw pointers and each helper relies on the
 * field layout its callers pass in, so a wrong pointer type is not caught here. Allocation goes
 * through byr, bwg and bwm, which send requests of 4096 bytes or more to bzm for a 32-byte-aligned
 * block, send smaller nonzero requests to @new, and return null for zero. Failures leave through
 * bnz, _com_issue_error, bqu or bny, depending on the helper. The move and detach helpers for
 * handles and registry keys zero the source after copying, so only one object holds the resource.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Placement form: returns the caller's storage unchanged and allocates nothing. The tag
	/// parameter only selects this overload over the ordinary one.
	/// </summary>
	internal static unsafe void* @new(uint __unnamed000, void* _Where, ad.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Matching placement delete. It does nothing, because placement new took no memory.
	/// </summary>
	internal static unsafe void delete(void* A_0, void* A_1, ad.__clr_placement_new_t A_2)
	{
	}

	internal static unsafe void* @new(uint _Size, void* _Where)
	{
		return _Where;
	}

	/// <summary>
	/// Values that are zero or negative as an int pass through unchanged. Positive codes keep their
	/// low 16 bits and are tagged with 0x80070000, so 5 becomes 0x80070005.
	/// </summary>
	internal static int HRESULT_FROM_WIN32(uint x)
	{
		uint result;
		if ((int)x <= 0)
		{
			result = x;
		}
		else
		{
			result = (x & 0xFFFF) | 0x80070000u;
		}
		return (int)result;
	}

	/// <summary>
	/// Multiplies in 64 bits so that an overflowing product can be detected, not wrapped. For
	/// example, 0x10000 * 0x10000 = 0x100000000 exceeds 32 bits and returns the failure code with
	/// *piResult untouched. A product that fits is stored and 0 is returned.
	/// </summary>
	internal unsafe static int bnw(uint* piResult, uint iLeft, uint iRight)
	{
		ulong num = (ulong)((long)iLeft * (long)iRight);
		if (num > 4294967295uL)
		{
			return -2147024362;
		}
		*(int*)piResult = (int)num;
		return 0;
	}

	/// <summary>
	/// Same overflow-checked 32-bit multiply as bnw, with the limit written in hexadecimal.
	/// </summary>
	internal unsafe static int bnx(uint* piResult, uint iLeft, uint iRight)
	{
		ulong num = (ulong)((long)iLeft * (long)iRight);
		if (num > 0xFFFFFFFFu)
		{
			return -2147024362;
		}
		*(int*)piResult = (int)num;
		return 0;
	}

	/// <summary>
	/// Raises a structured exception with no arguments. Callers pass the exception code and flags.
	/// </summary>
	internal unsafe static void bny(uint dwExceptionCode, uint dwExceptionFlags)
	{
		RaiseException(dwExceptionCode, dwExceptionFlags, 0u, (uint*)null);
	}

	/// <summary>
	/// Maps the one failure code tested here to MFC's memory exception. Any other code is passed to
	/// AfxThrowOleException.
	/// </summary>
	internal static void bnz(int hr)
	{
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
	}

	internal unsafe static void bob(ATL.CComCriticalSection* b)
	{
	}

	/// <summary>
	/// Returns 0 on success. When cwy reports failure, the thread's last error is converted with
	/// the same rule as HRESULT_FROM_WIN32, so the caller gets an HRESULT rather than a raw Win32
	/// code.
	/// </summary>
	internal unsafe static int boc(ATL.CComCriticalSection* b)
	{
		int result = 0;
		if (cwy((_RTL_CRITICAL_SECTION*)b, 0u, 0u) == 0)
		{
			uint lastError = GetLastError();
			uint num;
			if ((int)lastError <= 0)
			{
				num = lastError;
			}
			else
			{
				num = (lastError & 0xFFFF) | 0x80070000u;
			}
			result = (int)num;
		}
		return result;
	}

	internal unsafe static int bod(ATL.CComCriticalSection* b)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)b);
		return 0;
	}

	/// <summary>
	/// The instance handle is the field at byte offset 4 of the base module object.
	/// </summary>
	internal unsafe static HINSTANCE__* boe(ATL.CAtlBaseModule* b)
	{
		return *(HINSTANCE__**)((byte*)b + 4);
	}

	/// <summary>
	/// The heap handle is at byte offset 4. bok uses the same field for HeapSize, and boi uses it
	/// for HeapFree.
	/// </summary>
	internal unsafe static void* boh(ATL.CWin32Heap* b, uint nBytes)
	{
		return HeapAlloc(*(void**)((byte*)b + 4), 0u, nBytes);
	}

	internal unsafe static void boi(ATL.CWin32Heap* b, void* p)
	{
		// A null pointer is skipped, so freeing null is a no-op.
		if (p != null)
		{
			HeapFree(*(void**)((byte*)b + 4), 0u, p);
		}
	}

	internal unsafe static uint bok(ATL.CWin32Heap* b, void* p)
	{
		return HeapSize(*(void**)((byte*)b + 4), 0u, p);
	}

	/// <summary>
	/// Copy-assign for a BSTR wrapper. boq duplicates the source string, and the result overwrites
	/// the destination pointer.
	/// </summary>
	[SpecialName]
	internal unsafe static ATL.CComBSTR* bop(ATL.CComBSTR* b, ATL.CComBSTR* src)
	{
		char* ptr = boq(src);
		*(char**)b = ptr;
		// A null result is an error only when the source was non-null. Copying a null BSTR yields
		// null without raising.
		if (((*(int*)src == 0) ? 1u : 0u) == 0 && (((nint)ptr == 0) ? 1u : 0u) != 0)
		{
			bnz(-2147024882);
		}
		return b;
	}

	/// <summary>
	/// A null string returns null. Otherwise the copy is allocated with the source's byte length,
	/// so embedded nulls and odd byte counts are kept.
	/// </summary>
	internal unsafe static char* boq(ATL.CComBSTR* b)
	{
		int num = *(int*)b;
		if ((num == 0) ? true : false)
		{
			return null;
		}
		if (num != 0)
		{
			uint num2 = SysStringByteLen(*(uint*)b);
			return SysAllocStringByteLen(*(sbyte**)b, num2);
		}
		return SysAllocStringByteLen((sbyte*)null, 0u);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bor(ATL.CComBSTR* b)
	{
		return (*(int*)b == 0) ? true : false;
	}

	/// <summary>
	/// Sets the destination's type to 0 before VariantCopy, so the copy does not treat leftover
	/// bytes as a value to release.
	/// </summary>
	[SpecialName]
	internal unsafe static ATL.CComVariant* bpy(ATL.CComVariant* b, ATL.CComVariant* varSrc)
	{
		*(short*)b = 0;
		int num = VariantCopy((tagVARIANT*)b, (tagVARIANT*)varSrc);
		// On failure, writes type code 10 at the start and the failing result at offset 8, so the
		// destination holds that code instead of partial data, then raises through bnz.
		if (num < 0)
		{
			*(short*)b = 10;
			*(int*)((byte*)b + 8) = num;
			bnz(num);
		}
		return b;
	}

	/// <summary>
	/// Returns VariantCopy's result without raising. bqa is the raising variant.
	/// </summary>
	internal unsafe static int bpz(ATL.CComVariant* b, tagVARIANT* pSrc)
	{
		return VariantCopy((tagVARIANT*)b, pSrc);
	}

	internal unsafe static void bqa(ATL.CComVariant* b, tagVARIANT* pSrc)
	{
		int num = VariantCopy((tagVARIANT*)b, pSrc);
		if (num < 0)
		{
			*(short*)b = 10;
			*(int*)((byte*)b + 8) = num;
			bnz(num);
		}
	}

	/// <summary>
	/// Zeroes the header, stores 2 in the field at offset 12, and zeroes the two 16-bit slots at
	/// offsets 16 and 18.
	/// </summary>
	internal unsafe static ATL.CNilStringData* bqc(ATL.CNilStringData* b)
	{
		*(int*)b = 0;
		*(int*)((byte*)b + 12) = 2;
		*(int*)((byte*)b + 4) = 0;
		*(int*)((byte*)b + 8) = 0;
		*(short*)((byte*)b + 16) = 0;
		*(short*)((byte*)b + 18) = 0;
		return b;
	}

	internal unsafe static void bqd(ATL.CNilStringData* b, ATL.IAtlStringMgr* pMgr)
	{
		*(ATL.IAtlStringMgr**)b = pMgr;
	}

	[SpecialName]
	internal unsafe static ATL.CFileTimeSpan* bqe(ATL.CFileTimeSpan* b, ATL.CFileTimeSpan* span)
	{
		*(long*)b = *(long*)span;
		return b;
	}

	internal static int _AfxInitManaged()
	{
		return 0;
	}

	/// <summary>
	/// Only the member at offset 20 is initialised through cxm. arSrc is not read.
	/// </summary>
	[SpecialName]
	internal unsafe static CArchive* bqf(CArchive* b, CArchive* arSrc)
	{
		cxm((ATL.fy*)((byte*)b + 20));
		return b;
	}

	[SpecialName]
	internal unsafe static CDumpContext* bqg(CDumpContext* b, CDumpContext* dcSrc)
	{
		return b;
	}

	internal static int bqh()
	{
		return int.MaxValue;
	}

	internal unsafe static void bqs(std.exception_ptr* b)
	{
		__ExceptionPtrDestroy((void*)b);
	}

	/// <summary>
	/// Copies through __ExceptionPtrCopy instead of copying the field, so the shared exception's
	/// reference handling stays with the runtime.
	/// </summary>
	[SpecialName]
	internal unsafe static std.exception_ptr* bqt(std.exception_ptr* b, std.exception_ptr* _Rhs)
	{
		__ExceptionPtrCopy((void*)b, (void*)_Rhs);
		return b;
	}

	internal unsafe static void* bqv(uint _Bytes)
	{
		return @new(_Bytes);
	}

	internal unsafe static void bqx(std._Container_base0* b)
	{
	}

	internal unsafe static void bqy(std._Container_base0* b, std._Container_base0* A_0)
	{
	}

	internal unsafe static void bqz(std._Container_base0* b, std._Fake_allocator* A_0)
	{
	}

	/// <summary>
	/// Copies the first field from _Right and clears the field at offset 4 in the new object. brb
	/// assigns only the first field and leaves offset 4 as it is.
	/// </summary>
	[SpecialName]
	internal unsafe static std._Iterator_base12* bra(std._Iterator_base12* b, std._Iterator_base12* _Right)
	{
		*(int*)((byte*)b + 4) = 0;
		*(int*)b = *(int*)_Right;
		return b;
	}

	internal unsafe static std._Iterator_base12* brb(std._Iterator_base12* b, std._Iterator_base12* _Right)
	{
		*(int*)b = *(int*)_Right;
		return b;
	}

	internal unsafe static std._Fake_proxy_ptr_impl* brc(std._Fake_proxy_ptr_impl* b, std._Fake_allocator* A_0, std._Container_base0* A_1)
	{
		return b;
	}

	internal unsafe static void brd(std._Fake_proxy_ptr_impl* b)
	{
	}

	[SpecialName]
	internal unsafe static std.gs* bre(std.gs* b, std.gs* A_0)
	{
		return b;
	}

	/// <summary>
	/// Move: takes the handle out of h, zeroes h, and stores the handle in b, so only b will close
	/// it.
	/// </summary>
	[SpecialName]
	internal unsafe static ATL.CHandle* bsi(ATL.CHandle* b, ATL.CHandle* h)
	{
		void* ptr = *(void**)h;
		*(int*)h = 0;
		*(int*)b = (int)ptr;
		return b;
	}

	internal unsafe static void bsj(ATL.CHandle* b, void* h)
	{
		*(int*)b = (int)h;
	}

	/// <summary>
	/// Detach: returns the stored handle and zeroes the field, so the object no longer owns it.
	/// </summary>
	internal unsafe static void* bsk(ATL.CHandle* b)
	{
		int num = *(int*)b;
		*(int*)b = 0;
		return (void*)num;
	}

	internal unsafe static ATL.CAtlReleaseManagedClassFactories* bsu(ATL.CAtlReleaseManagedClassFactories* b)
	{
		return b;
	}

	/// <summary>
	/// Registers bsx to run at exit through _atexit_m. caz, ccw and cem do the same for their own
	/// cleanup routines.
	/// </summary>
	internal unsafe static void bsw()
	{
		_atexit_m((delegate*<void>)(&bsx));
	}

	/// <summary>
	/// Moves all three fields (key handle, the value at offset 4, and the transaction-manager
	/// pointer) and clears the source, so only b will release the key.
	/// </summary>
	[SpecialName]
	internal unsafe static ATL.CRegKey* bsy(ATL.CRegKey* b, ATL.CRegKey* key)
	{
		void* ptr = *(void**)key;
		uint num = (uint)(*(int*)((byte*)key + 4));
		ATL.CAtlTransactionManager* ptr2 = *(ATL.CAtlTransactionManager**)((byte*)key + 8);
		*(int*)key = 0;
		*(int*)((byte*)key + 4) = 0;
		*(int*)((byte*)key + 8) = 0;
		*(int*)b = (int)ptr;
		*(int*)((byte*)b + 4) = (int)num;
		*(ATL.CAtlTransactionManager**)((byte*)b + 8) = ptr2;
		return b;
	}

	/// <summary>
	/// Detach: returns the key handle and resets all three fields.
	/// </summary>
	internal unsafe static HKEY__* bsz(ATL.CRegKey* b)
	{
		int num = *(int*)b;
		*(int*)b = 0;
		*(int*)((byte*)b + 4) = 0;
		*(int*)((byte*)b + 8) = 0;
		return (HKEY__*)num;
	}

	/// <summary>
	/// Attach: stores the new handle and clears the other two fields. No previously held key is
	/// closed here.
	/// </summary>
	internal unsafe static void bta(ATL.CRegKey* b, HKEY__* hKey)
	{
		*(int*)b = (int)hKey;
		*(int*)((byte*)b + 4) = 0;
		*(int*)((byte*)b + 8) = 0;
	}

	/// <summary>
	/// Rejects a null module and any module whose first field is not 44 with the same failure code.
	/// Otherwise it clears the field at offset 28 and initialises the critical section at offset 4
	/// through boc, passing boc's result back.
	/// </summary>
	internal unsafe static int btc(ATL._ATL_WIN_MODULE70* pWinModule)
	{
		if (pWinModule == null)
		{
			return -2147024809;
		}
		if (*(int*)pWinModule != 44)
		{
			return -2147024809;
		}
		*(int*)((byte*)pWinModule + 28) = 0;
		return boc((ATL.CComCriticalSection*)((byte*)pWinModule + 4));
	}

	internal unsafe static ATL.IAtlStringMgr* btk(ATL.CAtlStringMgr* b)
	{
		return (ATL.IAtlStringMgr*)b;
	}

	internal unsafe static ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* bto(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* b)
	{
		btf();
		return b;
	}

	internal unsafe static void* btp(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* b)
	{
		return b;
	}

	internal unsafe static void btq()
	{
		btf();
	}

	internal static void btu(int hr)
	{
		if (hr < 0)
		{
			_com_issue_error(hr);
		}
	}

	[SpecialName]
	internal unsafe static _variant_t* bty(_variant_t* b, _variant_t* varSrc)
	{
		VariantInit((tagVARIANT*)b);
		int num = VariantCopy((tagVARIANT*)b, (tagVARIANT*)varSrc);
		if (num < 0)
		{
			_com_issue_error(num);
		}
		return b;
	}

	/// <summary>
	/// Bounds-checked element access for 16-bit items. The buffer is at offset 0 and the count at
	/// offset 4, so nIndex 3 with base 0x1000 gives 0x1006. An index out of range raises through
	/// bny, and the null return is reached only if that raise comes back.
	/// </summary>
	internal unsafe static ushort* bud(ATL.km* b, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)b + 4))
		{
			return (ushort*)(nIndex * 2 + *(int*)b);
		}
		bny(3221225612u, 1u);
		return null;
	}

	/// <summary>
	/// Frees the buffer only if one is held and nulls the pointer. The fields at offsets 4 and 8
	/// are then zeroed in every case.
	/// </summary>
	internal unsafe static void bue(ATL.km* b)
	{
		uint num = (uint)(*(int*)b);
		if (num != 0)
		{
			free(num);
			*(int*)b = 0;
		}
		*(int*)((byte*)b + 4) = 0;
		*(int*)((byte*)b + 8) = 0;
	}

	internal unsafe static int buf(ATL.km* b)
	{
		return *(int*)((byte*)b + 4);
	}

	internal unsafe static ATL.km* bug(ATL.km* b)
	{
		*(int*)b = 0;
		*(int*)((byte*)b + 4) = 0;
		*(int*)((byte*)b + 8) = 0;
		return b;
	}

	internal unsafe static void buh(std.lf* b)
	{
		buw(b);
	}

	internal unsafe static std.lf* bui(std.lf* b)
	{
		*(int*)b = 0;
		*(int*)((byte*)b + 4) = 0;
		*(int*)((byte*)b + 8) = 0;
		return b;
	}

	internal unsafe static void bur(std.mu* b)
	{
	}

	internal unsafe static void bus(std.mv* b)
	{
	}

	internal unsafe static void but(std.my* b)
	{
	}

	internal unsafe static void buu(std.mz* b)
	{
	}

	internal unsafe static std.ng* bux(std.hb* b)
	{
		return (std.ng*)b;
	}

	/// <summary>
	/// Resets a 16-bit-character string to empty inline storage: length 0 at offset 16, capacity 7
	/// at offset 20, and a terminator in the first character.
	/// </summary>
	internal unsafe static void buz(std.hb* b)
	{
		*(int*)((byte*)b + 16) = 0;
		*(int*)((byte*)b + 20) = 7;
		*(short*)b = 0;
	}

	internal unsafe static void bvb(std.my._Bxty* b)
	{
	}

	/// <summary>
	/// A capacity below 8 means the characters sit inline at the object's start. From 8 upward,
	/// offset 0 holds a heap pointer. Eight 2-byte characters fill the same 16 bytes as the narrow
	/// form's 16.
	/// </summary>
	internal unsafe static char* bvc(std.my* b)
	{
		char* result = (char*)b;
		if (((uint)(*(int*)((byte*)b + 20)) >= 8u) ? true : false)
		{
			result = *(char**)b;
		}
		return result;
	}

	internal unsafe static std.nh* bvd(std.gt* b)
	{
		return (std.nh*)b;
	}

	internal unsafe static std.nh* dgq(std.gt* b)
	{
		return (std.nh*)b;
	}

	/// <summary>
	/// Narrow counterpart of buz: length 0, capacity 15, and a terminating byte at the start.
	/// </summary>
	internal unsafe static void bvf(std.gt* b)
	{
		*(int*)((byte*)b + 16) = 0;
		*(int*)((byte*)b + 20) = 15;
		*(sbyte*)b = 0;
	}

	internal unsafe static void bvi(std.mz._Bxty* b)
	{
	}

	/// <summary>
	/// A capacity of 16 or more selects the heap pointer at offset 0. Otherwise the inline bytes
	/// are used. dgr repeats this test.
	/// </summary>
	internal unsafe static sbyte* bvj(std.mz* b)
	{
		sbyte* result = (sbyte*)b;
		if (((uint)(*(int*)((byte*)b + 20)) >= 16u) ? true : false)
		{
			result = *(sbyte**)b;
		}
		return result;
	}

	internal unsafe static std.nh* bvk(std.nh* b, std.nh* _Al)
	{
		return b;
	}

	internal unsafe static ATL.IAtlStringMgr* bvn()
	{
		return AfxGetStringManager();
	}

	internal unsafe static std.ns* bvq(std.lf* b)
	{
		return (std.ns*)b;
	}

	/// <summary>
	/// Returns the pointer to the larger value. On a tie it returns _Left.
	/// </summary>
	internal unsafe static uint* bvt(uint* _Left, uint* _Right)
	{
		uint* ptr;
		if ((uint)(*(int*)_Left) >= (uint)(*(int*)_Right))
		{
			ptr = _Left;
		}
		else
		{
			ptr = _Right;
		}
		return ptr;
	}

	internal unsafe static std.ng* bvu(std.mu* b)
	{
		return (std.ng*)b;
	}

	internal unsafe static std.ng* dgp(std.hb* b)
	{
		return (std.ng*)b;
	}

	internal unsafe static void bvv(std.hb* b, std.hb* _Right)
	{
	}

	/// <summary>
	/// Reports whether the string uses heap storage, with the same 8-character threshold as bvc.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bvy(std.my* b)
	{
		int num;
		if (((uint)(*(int*)((byte*)b + 20)) >= 8u) ? true : false)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	internal unsafe static std.ng* bvz(std.ng* b, std.ng* _Al)
	{
		return b;
	}

	internal unsafe static std.nh* bwb(std.mv* b)
	{
		return (std.nh*)b;
	}

	internal unsafe static std.nh* dgt(std.mv* b)
	{
		return (std.nh*)b;
	}

	internal unsafe static void bwc(std.gt* b, std.gt* _Right)
	{
	}

	internal unsafe static uint bwd(std.gt* b)
	{
		return 2147483647u;
	}

	/// <summary>
	/// Heap-storage test for the narrow string, with the same 16-byte threshold as bvj.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bwf(std.mz* b)
	{
		int num;
		if (((uint)(*(int*)((byte*)b + 20)) >= 16u) ? true : false)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	internal unsafe static sbyte* bwg(std.nh* b, uint _Count)
	{
		void* result;
		if (_Count >= 4096u)
		{
			result = bzm(_Count);
		}
		else if (_Count != 0)
		{
			result = @new(_Count);
		}
		else
		{
			result = null;
		}
		return (sbyte*)result;
	}

	internal unsafe static void bwi(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	internal unsafe static void bwj(char* _Left, char* _Right)
	{
		*(short*)_Left = *(short*)_Right;
	}

	internal unsafe static std.ns* bwk(std.oa* b)
	{
		return (std.ns*)b;
	}

	internal unsafe static std.ng* dgs(std.mu* b)
	{
		return (std.ng*)b;
	}

	internal unsafe static uint bwl(std.hb* b)
	{
		return 2147483646u;
	}

	/// <summary>
	/// Counts above 2147483647 go to bqu first, because doubling them would wrap a 32-bit byte
	/// count. For example, 3000 characters become 6000 bytes, which bzm serves.
	/// </summary>
	internal unsafe static char* bwm(std.ng* b, uint _Count)
	{
		if (_Count > 2147483647u)
		{
			bqu();
		}
		uint num = _Count * 2;
		void* result;
		if (num >= 4096u)
		{
			result = bzm(num);
		}
		else if (num != 0)
		{
			result = @new(num);
		}
		else
		{
			result = null;
		}
		return (char*)result;
	}

	internal unsafe static uint bwn(std.nh* A_0)
	{
		return uint.MaxValue;
	}

	internal unsafe static uint bwo(std.ng* A_0)
	{
		return 2147483647u;
	}

	/// <summary>
	/// Unsigned addition with overflow detection. With tLeft 0xFFFFFFF0 and tRight 0x20, the
	/// headroom 0xF is less than 0x20, so the failure code is returned and *ptResult is left
	/// unchanged.
	/// </summary>
	internal unsafe static int bwp(uint* ptResult, uint tLeft, uint tRight)
	{
		if (4294967295u - tLeft < tRight)
		{
			return -2147024362;
		}
		*(int*)ptResult = (int)(tLeft + tRight);
		return 0;
	}

	/// <summary>
	/// Each of these category constructors through bxm ignores pszCategoryName and returns the
	/// object unchanged.
	/// </summary>
	internal unsafe static ATL.ob* bwq(ATL.ob* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.od* bwr(ATL.od* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.of* bws(ATL.of* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.oh* bwt(ATL.oh* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.oj* bwu(ATL.oj* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.ol* bwv(ATL.ol* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.oo* bww(ATL.oo* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.oq* bwx(ATL.oq* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.ot* bwy(ATL.ot* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.ov* bwz(ATL.ov* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.ox* bxa(ATL.ox* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.oz* bxb(ATL.oz* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.pb* bxc(ATL.pb* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.pd* bxd(ATL.pd* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.pf* bxe(ATL.pf* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.ph* bxf(ATL.ph* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.pj* bxg(ATL.pj* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.pl* bxh(ATL.pl* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.pn* bxi(ATL.pn* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.pp* bxj(ATL.pp* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.pr* bxk(ATL.pr* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.pt* bxl(ATL.pt* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static ATL.pv* bxm(ATL.pv* b, char* pszCategoryName)
	{
		return b;
	}

	internal unsafe static int bxn(uint* ptResult, uint tLeft, uint tRight)
	{
		if (4294967295u - tLeft < tRight)
		{
			return -2147024362;
		}
		*(int*)ptResult = (int)(tLeft + tRight);
		return 0;
	}

	/// <summary>
	/// Signed addition that refuses any sum above int.MaxValue, returning the same failure code as
	/// the unsigned forms.
	/// </summary>
	internal unsafe static int bxo(int* ptResult, int tLeft, int tRight)
	{
		if (2147483647 - tLeft < tRight)
		{
			return -2147024362;
		}
		*ptResult = tLeft + tRight;
		return 0;
	}

	internal unsafe static void bxr(ATL.km* b)
	{
		bue(b);
	}

	/// <summary>
	/// Rounds n up to a multiple of nAlign. The mask needs nAlign to be a power of two. For
	/// example, n 10 with nAlign 8 gives (10 + 7) &amp; ~7 = 16.
	/// </summary>
	internal static int bxs(int n, uint nAlign)
	{
		return (int)(((uint)(n + (int)nAlign) - 1) & ~(nAlign - 1));
	}

	internal unsafe static std.oa* bxw(std.oa* b, std._Zero_then_variadic_args_t A_0)
	{
		*(int*)b = 0;
		*(int*)((byte*)b + 4) = 0;
		*(int*)((byte*)b + 8) = 0;
		return b;
	}

	/// <summary>
	/// Returns the pointer to the smaller value. On a tie it returns _Left.
	/// </summary>
	internal unsafe static uint* bxx(uint* _Left, uint* _Right)
	{
		uint* result;
		if ((uint)(*(int*)_Right) >= (uint)(*(int*)_Left))
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal unsafe static std.ng* bxy(std.ng* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.nh* bya(std.nh* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void byc(char** _Obj)
	{
	}

	internal unsafe static void byd(char** _Obj, char** b)
	{
		*(int*)_Obj = *(int*)b;
	}

	internal unsafe static char* bye(char* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void byf(sbyte** _Obj)
	{
	}

	internal unsafe static void byg(sbyte** _Obj, sbyte** b)
	{
		*(int*)_Obj = *(int*)b;
	}

	internal unsafe static sbyte* byh(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void byi(sbyte** _Obj, sbyte** b)
	{
		*(int*)_Obj = *(int*)b;
	}

	internal unsafe static std.my* byl(std.my* _Val)
	{
		return _Val;
	}

	internal unsafe static void bym(char** _Obj, char** b)
	{
		*(int*)_Obj = *(int*)b;
	}

	internal unsafe static std.my* byn(std.my* _Val)
	{
		return _Val;
	}

	internal unsafe static std.mz* byo(std.mz* _Val)
	{
		return _Val;
	}

	internal unsafe static std.mz* byp(std.mz* _Val)
	{
		return _Val;
	}

	internal static uint byq(uint _Count)
	{
		return _Count;
	}

	/// <summary>
	/// Same size-based dispatch as bwg, without the container argument.
	/// </summary>
	internal unsafe static void* byr(uint _Bytes)
	{
		if (_Bytes >= 4096u)
		{
			return bzm(_Bytes);
		}
		if (_Bytes != 0)
		{
			return @new(_Bytes);
		}
		return null;
	}

	/// <summary>
	/// Converts a 16-bit-character count to bytes. Counts that would overflow when doubled are sent
	/// to bqu before the shift.
	/// </summary>
	internal static uint bys(uint _Count)
	{
		if (_Count > 2147483647u)
		{
			bqu();
		}
		return _Count << 1;
	}

	internal unsafe static std.qx* byt(std.qx* b)
	{
		*(int*)b = 0;
		*(int*)((byte*)b + 4) = 0;
		*(int*)((byte*)b + 8) = 0;
		return b;
	}

	internal unsafe static std.ns* byu(std.ns* b)
	{
		return b;
	}

	internal unsafe static std.my._Bxty* byx(std.my._Bxty* b)
	{
		*(int*)b = 0;
		return b;
	}

	internal unsafe static std.mz._Bxty* byy(std.mz._Bxty* b)
	{
		*(int*)b = 0;
		return b;
	}

	internal unsafe static std.ng* bza(std.ng* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.nh* bzb(std.nh* _Arg)
	{
		return _Arg;
	}

	internal unsafe static char** bzc(char** _Val)
	{
		return _Val;
	}

	internal unsafe static void* bzd(char** _It)
	{
		return _It;
	}

	internal unsafe static char** bze(char** _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte** bzf(sbyte** _Val)
	{
		return _Val;
	}

	internal unsafe static void* bzg(sbyte** _It)
	{
		return _It;
	}

	internal unsafe static sbyte** bzh(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte** bzi(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static nt* bzj(nt* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static char** bzl(char** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Over-allocates by 35 bytes, room for the 4-byte back-pointer plus up to 31 bytes of padding.
	/// If adding 35 wraps the request, bqu is called first.
	/// </summary>
	internal unsafe static void* bzm(uint _Bytes)
	{
		uint num = _Bytes + 35;
		if (num <= _Bytes)
		{
			bqu();
		}
		uint num2 = (uint)@new(num);
		if (num2 == 0)
		{
			_invalid_parameter_noinfo_noreturn();
			return null;
		}
		// Rounds to a 32-byte boundary at least 4 bytes past the raw block. For example, raw
		// 0x1000 gives (0x1023 & ~0x1F) = 0x1020. The raw address is saved at 0x101C so the block
		// can later be traced back to its true start.
		void* result = (void*)((num2 + 35) & 0xFFFFFFE0);
		*(int*)((int)result + -4) = (int)num2;
		return result;
	}

	internal unsafe static void* @new(uint __unnamed000, void* _Where, aa.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal unsafe static void delete(void* A_0, void* A_1, aa.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void caz()
	{
		_atexit_m((delegate*<void>)(&cba));
	}

	internal unsafe static void cbb()
	{
		btf();
	}

	/// <summary>
	/// Counts the bytes before the terminating zero, then delegates to the length-taking overload.
	/// An empty string gives length 0.
	/// </summary>
	internal unsafe static std.gt* cbd(std.gt* b, sbyte* _Ptr)
	{
		sbyte* ptr = _Ptr;
		if (*_Ptr != 0)
		{
			do
			{
				ptr = (sbyte*)((int)ptr + 1);
			}
			while (*ptr != 0);
		}
		int num = (int)((nint)ptr - (nint)_Ptr);
		return cbd(b, _Ptr, (uint)num);
	}

	internal unsafe static sbyte* dgr(std.mz* b)
	{
		sbyte* result = (sbyte*)b;
		if (((uint)(*(int*)((byte*)b + 20)) >= 16u) ? true : false)
		{
			result = *(sbyte**)b;
		}
		return result;
	}

	/// <summary>
	/// Returns the byte length of a zero-terminated string, excluding the terminator. The loop is
	/// skipped for an empty string.
	/// </summary>
	internal unsafe static uint cbf(sbyte* _First)
	{
		sbyte* ptr = _First;
		if (*_First != 0)
		{
			do
			{
				ptr = (sbyte*)((int)ptr + 1);
			}
			while (*ptr != 0);
		}
		return (uint)(int)((nint)ptr - (nint)_First);
	}

	/// <summary>
	/// Uses memmove so the source and destination ranges may overlap.
	/// </summary>
	internal unsafe static sbyte* cbg(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		memmove((void*)_First1, (void*)_First2, _Count);
		return _First1;
	}

	internal static uint cbh(uint _Len)
	{
		return _Len;
	}

	internal unsafe static std.nh* cbl(std.nh* b)
	{
		return b;
	}

	internal unsafe static void* @new(uint __unnamed000, void* _Where, q.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal unsafe static void delete(void* A_0, void* A_1, q.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void ccw()
	{
		_atexit_m((delegate*<void>)(&ccx));
	}

	internal unsafe static void ccy()
	{
		btf();
	}

	internal unsafe static void* @new(uint __unnamed000, void* _Where, f.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal unsafe static void delete(void* A_0, void* A_1, f.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static char* wcsrchr(char* _String, [MarshalAs(UnmanagedType.U2)] char _C)
	{
		return dgu(_String, _C);
	}

	internal unsafe static void ceg(std._Iterator_base0* b, void* A_0)
	{
	}

	/// <summary>
	/// Returns true when czl reports a nonzero result for s1 against the value cxd takes from s2.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ceh(UnicodeString* s1, UnicodeString* s2)
	{
		int num;
		if (czl(s1, cxd(s2)) == 0)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	internal unsafe static void cem()
	{
		_atexit_m((delegate*<void>)(&cen));
	}

	internal unsafe static void ceo()
	{
		btf();
	}

	/// <summary>
	/// The resource handle is the field at offset 12 of the current MFC module state.
	/// </summary>
	internal unsafe static HINSTANCE__* AfxGetResourceHandle()
	{
		return *(HINSTANCE__**)((byte*)AfxGetModuleState() + 12);
	}

	internal unsafe static IxdalinST_ACE.PrivateData* cet(IxdalinST_ACE.PrivateData* b)
	{
		ddx((DslRecSet*)((byte*)b + 8));
		return b;
	}

	/// <summary>
	/// Runs cleanup on the record set at offset 8. Bit 0 of A_0 then decides whether the 152-byte
	/// object itself is freed, so callers that own only the storage pass 0.
	/// </summary>
	internal unsafe static void* cev(IxdalinST_ACE.PrivateData* b, uint A_0)
	{
		ddy((DslRecSet*)((byte*)b + 8));
		if ((A_0 & 1) != 0)
		{
			delete((void*)b, 152u);
		}
		return b;
	}

	internal unsafe static void cew(IxdalinST_ACE.PrivateData* b)
	{
		ddy((DslRecSet*)((byte*)b + 8));
	}

	internal unsafe static UnicodeString* cfa(std.aef* b)
	{
		return *(UnicodeString**)b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool cfb(std.aeg* b, std.aeg* _Right)
	{
		return (byte)((*(int*)b != *(int*)_Right) ? 1u : 0u) != 0;
	}

	internal unsafe static int* cfd(std.aeh* b)
	{
		return *(int**)b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool cfe(std.aei* b, std.aei* _Right)
	{
		return (byte)((*(int*)b != *(int*)_Right) ? 1u : 0u) != 0;
	}

	internal unsafe static LoginInterfaceBase* cff(std.aej* b)
	{
		return *(LoginInterfaceBase**)b;
	}

	/// <summary>
	/// When the held pointer is non-null, runs daz on the object and frees its 12 bytes. A null
	/// pointer leaves nothing to do.
	/// </summary>
	internal unsafe static void cfg(std.aej* b)
	{
		uint num = (uint)(*(int*)b);
		if (num != 0)
		{
			LoginInterfaceBase* ptr = (LoginInterfaceBase*)num;
			daz(ptr);
			delete((void*)ptr, 12u);
		}
	}

	/// <summary>
	/// Element count of a vector of 4-byte items: (end − begin) &gt;&gt; 2. For example, begin
	/// 0x100 and end 0x110 give 4.
	/// </summary>
	internal unsafe static uint cfh(std.aek* b)
	{
		return (uint)(*(int*)((byte*)b + 4) - *(int*)b >> 2);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool cfi(std.aek* b)
	{
		// Empty exactly when the begin and end pointers at offsets 0 and 4 are equal.
		return (byte)((*(int*)b == *(int*)((byte*)b + 4)) ? 1u : 0u) != 0;
	}

	/// <summary>
	/// Writes the end pointer into the iterator h. cfk writes the begin pointer, and cfq and cfr do
	/// the same for the other vector.
	/// </summary>
	internal unsafe static std.aeh* cfj(std.aek* b, std.aeh* h)
	{
		*(int*)h = *(int*)((byte*)b + 4);
		return h;
	}

	internal unsafe static std.aeh* cfk(std.aek* b, std.aeh* h)
	{
		*(int*)h = *(int*)b;
		return h;
	}

	internal unsafe static void cfl(std.aek* b, int* _Val)
	{
		cfm(b, _Val);
	}

	internal unsafe static void cfo(std.aek* b)
	{
		cgl(b);
	}

	internal unsafe static std.aek* cfp(std.aek* b)
	{
		*(int*)b = 0;
		*(int*)((byte*)b + 4) = 0;
		*(int*)((byte*)b + 8) = 0;
		return b;
	}

	internal unsafe static std.aef* cfq(std.aee* b, std.aef* h)
	{
		*(int*)h = *(int*)((byte*)b + 4);
		return h;
	}

	internal unsafe static std.aef* cfr(std.aee* b, std.aef* h)
	{
		*(int*)h = *(int*)b;
		return h;
	}

	internal unsafe static void cfs(std.aee* b, UnicodeString* _Val)
	{
		cft(b, _Val);
	}

	/// <summary>
	/// While end at offset 4 differs from the capacity limit at offset 8, cfu adds the element at
	/// end. When they are equal, there is no spare slot, so the end position goes to chl instead.
	/// </summary>
	internal unsafe static UnicodeString* cft(std.aee* b, UnicodeString* h)
	{
		uint num = (uint)(*(int*)((byte*)b + 4));
		if ((int)num != *(int*)((byte*)b + 8))
		{
			return cfu(b, h);
		}
		int num2 = (int)num;
		return chl(b, num2, h);
	}
}
