/*
 * Supplies the partial class with native heap routines, C runtime bindings and float math helpers,
 * plus bodies for struct destructors and for string, stream, tree and renderer routines that the
 * rest of the class calls. Memory comes from the HGlobal heap, and @new, delete and free all
 * release through FreeHGlobal. The C library functions are reached through P/Invoke with the cdecl
 * convention. The float math helpers widen their arguments to double, call System.Math and narrow
 * the result back to float. The string and stream routines return their first argument so that
 * calls can be chained.
 */
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1 {
	internal static uint bji;
	internal static uint bhp;
	internal static uint bgg;
	internal static uint hrv;
	internal static uint hrq;
	internal static uint hrm;
	internal static uint hst;
	internal static uint hsp;
	internal static uint hsl;
	internal static uint irk;
	internal static uint irf;
	internal static uint ira;
	internal static uint ism;
	internal static uint isg;
	internal static uint isa;
	internal static uint itq;
	internal static uint itm;
	internal static uint iti;
	internal static uint iun;
	internal static uint iui;
	internal static uint iuc;
	internal static uint ixp;
	internal static uint ixl;
	internal static uint ixh;
	internal static uint iyv;
	internal static uint iyr;
	internal static uint iyk;
	internal static uint izy;
	internal static uint izu;
	internal static uint izp;
	internal static uint jax;
	internal static uint jar;
	internal static uint jan;
	internal static uint jby;
	internal static uint jbt;
	internal static uint jbo;
	internal static uint jcw;
	internal static uint jcr;
	internal static uint jcn;
	internal static uint jdw;
	internal static uint jdr;
	internal static uint jdn;
	internal static uint jev;
	internal static uint jep;
	internal static uint jel;
	internal static uint jfv;
	internal static uint jfr;
	internal static uint jfl;
	internal static uint jgs;
	internal static uint jgo;
	internal static uint jgk;
	internal static uint jhp;
	internal static uint jhh;
	internal static uint jhd;
	internal static uint jip;
	internal static uint jil;
	internal static uint jih;
	internal static uint jjj;
	internal static uint jjc;
	internal static uint jiy;
	internal static uint jkj;
	internal static uint jkd;
	internal static uint jjz;
	internal static uint jlg;
	internal static uint jlc;
	internal static uint jky;
	internal static uint jnt;
	internal static uint jnp;
	internal static uint jnl;
	internal static uint gwn;
	internal static uint gwj;
	internal static uint gwf;
	internal static uint gxi;
	internal static uint gxd;
	internal static uint gwz;
	internal static uint hcs;
	internal static uint hcn;
	internal static uint hcj;

	// Heap: @new and the one-argument delete pair up, so whatever @new hands out (and what realloc
	// returns, since Mono's HGlobal heap is the C heap) can be freed with delete.
	internal static void* @new(ulong size) {
		// AllocHGlobal reports failure by throwing OutOfMemoryException rather than returning
		// null, so a caller never receives a null block from here. The ulong size is narrowed to
		// long before it becomes an IntPtr.
		return (void*)Marshal.AllocHGlobal((IntPtr)(long)size);
	}

	internal static void delete(void* ptr) {
		// FreeHGlobal does nothing when given IntPtr.Zero, so deleting a null pointer is harmless.
		Marshal.FreeHGlobal((IntPtr)ptr);
	}

	internal static void ThrowBadAlloc() {
		// Throws the same exception type as a failed @new, so callers only need to handle one kind
		// of allocation failure.
		throw new OutOfMemoryException();
	}

	// C runtime. Mono maps msvcrt to libc; the names libc lacks go through EntryPoint.
	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
	internal static extern void* realloc(void* ptr, ulong size);

	/// <summary>
	/// memmove copies count bytes and stays correct when the source and destination ranges overlap.
	/// </summary>
	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
	internal static extern void* memmove(void* dest, void* src, ulong count);

	/// <summary>
	/// fgetc returns the next byte as a value from 0 to 255, or EOF (-1) at end of stream or on
	/// error. Check the int before narrowing it to a byte.
	/// </summary>
	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
	internal static extern int fgetc(_iobuf* stream);

	/// <summary>
	/// fputc returns the byte it wrote, or EOF if the write failed.
	/// </summary>
	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
	internal static extern int fputc(int c, _iobuf* stream);

	/// <summary>
	/// ungetc pushes one byte back so the next fgetc returns it. Pushing back EOF fails and leaves
	/// the stream unchanged.
	/// </summary>
	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
	internal static extern int ungetc(int c, _iobuf* stream);

	/// <summary>
	/// Bound to time. It returns the seconds since the epoch and, when the pointer is not null,
	/// also stores that value through it.
	/// </summary>
	[DllImport("msvcrt", EntryPoint = "time", CallingConvention = CallingConvention.Cdecl)]
	internal static extern long _time64(long* time);

	/// <summary>
	/// Bound to localtime. The returned tm lives in storage that the C library may reuse, so the
	/// next call can overwrite it; copy its fields first. It returns null when the time cannot be
	/// converted.
	/// </summary>
	[DllImport("msvcrt", EntryPoint = "localtime", CallingConvention = CallingConvention.Cdecl)]
	internal static extern tm* _localtime64(long* time);

	/// <summary>
	/// strchr returns a pointer to the first ch in str, or null if there is none. The terminating
	/// zero counts as part of the string, so searching for 0 returns the terminator's address.
	/// </summary>
	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
	internal static extern sbyte* strchr(sbyte* str, int ch);

	/// <summary>
	/// Copies the whole exception_ptr struct bit for bit. The pointers are untyped, so both must
	/// point at an exception_ptr.
	/// </summary>
	internal static void __ExceptionPtrCopy(void* dest, void* src) {
		*(exception_ptr*)dest = *(exception_ptr*)src;
	}

	/// <summary>
	/// Squares and adds directly. With x = 3 and y = 4 the result is 5; with x = 1e200 the square
	/// overflows and the result is infinity.
	/// </summary>
	internal static double _hypot(double x, double y) {
		return Math.Sqrt(x * x + y * y);
	}

	/// <summary>
	/// Math.Acos returns NaN for any argument outside −1 to 1, and the NaN carries through the
	/// narrowing to float.
	/// </summary>
	internal static float acosf(float x) {
		return (float)Math.Acos(x);
	}

	internal static float cosf(float x) {
		return (float)Math.Cos(x);
	}

	internal static float sinf(float x) {
		return (float)Math.Sin(x);
	}

	/// <summary>
	/// A negative argument gives NaN.
	/// </summary>
	internal static float sqrtf(float x) {
		return (float)Math.Sqrt(x);
	}

	/// <summary>
	/// logf(0) gives negative infinity, and a negative argument gives NaN.
	/// </summary>
	internal static float logf(float x) {
		return (float)Math.Log(x);
	}

	/// <summary>
	/// Math.Pow rules apply; for example, powf(0, -1) gives positive infinity.
	/// </summary>
	internal static float powf(float x, float y) {
		return (float)Math.Pow(x, y);
	}

	// Destructors of structs that own nothing here.
	internal static void DestroyException(exception* a) {
	}

	internal static void ReleaseSentryBase(InputStream._Sentry_base* a) {
	}

	internal static void ReleaseComponentGraphics(ComponentGraphics* a) {
	}

	internal static void ReleaseCGraphics(opengl.CGraphics* a) {
	}

	internal static void ReleaseModelGraphics(ModelGraphics* a) {
	}

	internal static void ReleasePrepData(CfbprepData* a) {
	}

	internal static void ReleaseFeaModel(CfeaModel* a) {
	}

	internal static void TidyBoundaryConditionList(BoundaryConditionAllocator* a) {
	}

	/// <summary>
	/// Takes the same built and newSize arguments as StringTidy and does not read them.
	/// </summary>
	internal static void TidyLinkedBase(LinkedBase* a, bool built, ulong newSize) {
	}

	internal static void TidyElementSequence(ElementSequence* a) {
	}

	internal static void TidyOwnerHandle(NativeHandleB* a) {
	}

	internal static void TidyElementList(ElementListHandle* a) {
	}

	internal static void TidyCbcList(CbcGraphicsTraits* a) {
	}

	internal static void TidyComponentList(ComponentListHandle* a) {
	}

	internal static void TidyBcStructList(NativeHandleA* a) {
	}

	internal static void TidyPinList(PinListHandle* a) {
	}

	internal static void TidyPadList(PadListHandle* a) {
	}

	internal static void TidySuspMassList(SuspMassListHandle* a) {
	}

	internal static void TidyBallList(BallListHandle* a) {
	}

	internal static void TidyBeamList(BeamListHandle* a) {
	}

	// Strings. StringStorage holds no characters here, so every string is the empty string:
	// releasing, assigning and appending leave it as it is, and it equals only "".
	internal static void StringTidy(StringStorage* a, bool built, ulong newSize) {
	}

	/// <summary>
	/// Copies the whole StringStorage struct, so afterwards a and right hold the same bits; right
	/// itself is not reset.
	/// </summary>
	internal static void StringAssignMove(StringStorage* a, StringStorage* right) {
		*a = *right;
	}

	/// <summary>
	/// pos and count are not read. The full struct is copied whatever range is asked for, and a is
	/// returned for chaining.
	/// </summary>
	internal static StringStorage* StringAssign(StringStorage* a, StringStorage* right, ulong pos, ulong count) {
		*a = *right;
		return a;
	}

	/// <summary>
	/// count and ch are not read, and a comes back unchanged.
	/// </summary>
	internal static StringStorage* StringAssign(StringStorage* a, ulong count, sbyte ch) {
		return a;
	}

	internal static StringStorage* StringAppend(StringStorage* a, StringStorage* right, ulong pos, ulong count) {
		return a;
	}

	internal static StringStorage* StringAppend(StringStorage* a, ulong count, sbyte ch) {
		return a;
	}

	/// <summary>
	/// left is not read. The result is 0 when right starts with its terminating zero, and −1 for
	/// any other C string, such as "ab".
	/// </summary>
	internal static int StringCompare(StringStorage* left, sbyte* right) {
		return *right == 0 ? 0 : -1;
	}

	internal static bool StringsEqual(StringStorage* left, StringStorage* right) {
		return true;
	}

	/// <summary>
	/// Returns dest without advancing it. A caller that counts constructed elements as the result
	/// minus dest therefore gets zero, whatever range first and last span.
	/// </summary>
	internal static StringStorage* MoveConstructStrings(StringMoveIterator first, StringMoveIterator last, StringStorage* dest, StringAllocator* al, _Nonscalar_ptr_iterator_tag tag) {
		return dest;
	}

	// Streams: the stand-in streams carry no data.
	internal static OutputStream* StreamWriteUnsigned(OutputStream* ostr, uint val) {
		// val is not written anywhere; the stream comes back so calls can be chained.
		return ostr;
	}

	/// <summary>
	/// str is left exactly as it was, and the stream comes back for chaining.
	/// </summary>
	internal static InputStream* StreamReadString(InputStream* istr, StringStorage* str) {
		return istr;
	}

	// Element construction and ranges.
	internal static void CopyConstructGraphicsStruct(bcGraphicsStruct* dest, bcGraphicsStruct* src) {
		*dest = *src;
	}

	internal static void CopyConstructNativeHandleD(NativeHandleD* dest, NativeHandleD* src) {
		*dest = *src;
	}

	/// <summary>
	/// The cast writes sizeof(StringTreeValueSource) bytes at dest, so dest must have at least that
	/// much room.
	/// </summary>
	internal static void CopyConstructNodeValue(StringTreeValue* dest, StringTreeValueSource* src) {
		*(StringTreeValueSource*)dest = *src;
	}

	/// <summary>
	/// Copies [first, last) one element at a time and returns the slot after the last one written.
	/// Three elements return dest + 3, and an empty range returns dest itself. al, offset and tag
	/// are not read.
	/// </summary>
	internal static bcGraphicsStruct* CopyConstructGraphicsStructs(bcGraphicsStruct* first, bcGraphicsStruct* last, bcGraphicsStruct* dest, GraphicsStructAllocatorPt* al, long offset, _Nonscalar_ptr_iterator_tag tag) {
		for (; first != last; first++, dest++) {
			CopyConstructGraphicsStruct(dest, first);
		}

		return dest;
	}

	internal static void FillSequenceFromRange(ElementSequence* sequence, SequenceSourceIterator first, SequenceSourceIterator last, forward_iterator_tag tag) {
	}

	// Tree iterator steps and lookup. The node links are not declared here, so a step stays where it
	// is and a lookup finds nothing: it returns the head node (the tree's first field), its end.
	internal static void IncrementConstTreeIterator(TreeConstIteratorB* a) {
	}

	internal static void DecrementConstTreeIterator(StringTreeConstIterator* a) {
	}

	internal static void IncrementConstTreeIterator(StringTreeConstIterator* a) {
	}

	internal static StringTreeNode* FindLowerBoundNode(StringTree* tree, StringStorage* key) {
		// key is not read, so every lookup gives the same node.
		return *(StringTreeNode**)tree;
	}

	// Renderer-side helpers that are not gl* calls.
	internal static void SwapBuffers(long hdc) {
	}

	internal static void QuaternionFromMatrix(quaternion* q, float* mat) {
	}

	/// <summary>
	/// Returns null for every path, so no texture image comes from here.
	/// </summary>
	internal static TextureImg* loadBMP(sbyte* path) {
		return null;
	}

	internal static void CreateTexture(opengl.CGraphics* a, TextureImg* texture) {
	}

	internal static void free(void* ptr) {
		// Releases through FreeHGlobal just as delete does, so a block from @new may be freed by
		// either one.
		Marshal.FreeHGlobal((IntPtr)ptr);
	}
}
