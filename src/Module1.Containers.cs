/*
 * Low-level helpers for native containers of object pointers, a 56-byte graphics-struct array and
 * a string-keyed tree. Most helpers store one pointer through another, return their argument
 * unchanged, or return null or a default tag. The Construct helpers write only when the
 * destination is non-null, and free the slot in a finally block only if the write threw; the plain
 * Assign helpers write with no cleanup path. Allocation helpers return null for a zero count, call
 * ThrowBadAlloc for a count over a fixed bound or a failed @new, and otherwise request count times
 * the element size. A set of parameterless methods each store a base field minus 100 or minus 500
 * into a paired field.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal partial class Module1
{
    /// <summary>
    /// Copies the pointer held at _Val into the slot at _Ptr; _Al is never read. A null _Ptr skips
    /// the copy but still counts as constructed, so nothing is freed in that case.
    /// </summary>
    internal static unsafe void ConstructComponentPtr(std.ComponentAllocator* _Al, CComponent** _Ptr, CComponent** _Val)
    {
        // Stays false until the copy has finished, so the finally block can tell a normal exit
        // from an exception thrown while reading *_Val.
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                *_Ptr = *_Val;
            // Set only after the store, so reaching this line means the slot holds a valid value
            // and must not be released.
            constructed = true;
        }
        finally
        {
            // Runs only on the exception path; on a normal return the flag is true and the slot is
            // left alone.
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    /// <summary>
    /// Hands back the same pointer with no copy and no check, so a null argument comes back as
    /// null.
    /// </summary>
    internal static unsafe CComponent** ForwardComponentPtr(CComponent** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Unlike ConstructComponentPtr there is no cleanup: if reading *_Val throws, the exception
    /// propagates and *_Ptr keeps its old contents.
    /// </summary>
    internal static unsafe void AssignComponentPtr(std.ComponentAllocator* _Al, CComponent** _Ptr, CComponent** _Val)
    {
        if (_Ptr != null)
            *_Ptr = *_Val;
    }

    /// <summary>
    /// Returns the argument unchanged; null stays null.
    /// </summary>
    internal static unsafe CbcCollection** ForwardCollectionPtr(CbcCollection** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded copy as ConstructComponentPtr, applied to a collection-pointer slot; _Al is
    /// ignored.
    /// </summary>
    internal static unsafe void ConstructCollectionPtr(std.CollectionAllocator* _Al, CbcCollection** _Ptr, CbcCollection** _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                *_Ptr = *_Val;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    internal static unsafe CbcCollection** ForwardCollectionRef(CbcCollection** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Plain store with no failure handling; a null _Ptr makes this a no-op, but _Val must be
    /// non-null when _Ptr is set.
    /// </summary>
    internal static unsafe void AssignCollectionPtr(std.CollectionAllocator* _Al, CbcCollection** _Ptr, CbcCollection** _Val)
    {
        if (_Ptr != null)
            *_Ptr = *_Val;
    }

    internal static unsafe CfeaSubcase** ForwardSubcasePtr(CfeaSubcase** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded copy of one subcase pointer into its slot; the slot is freed only if the read of
    /// *_Val throws.
    /// </summary>
    internal static unsafe void ConstructSubcasePtr(std.SubcaseAllocator* _Al, CfeaSubcase** _Ptr, CfeaSubcase** _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                *_Ptr = *_Val;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    internal static unsafe CfeaSubcase** ForwardSubcaseRef(CfeaSubcase** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes the subcase pointer only when _Ptr is non-null and leaves _Al unread.
    /// </summary>
    internal static unsafe void AssignSubcasePtr(std.SubcaseAllocator* _Al, CfeaSubcase** _Ptr, CfeaSubcase** _Val)
    {
        if (_Ptr != null)
            *_Ptr = *_Val;
    }

    internal static unsafe CoordinateSystem** ForwardCoordinatePtr(CoordinateSystem** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded copy of one coordinate-system pointer, following the same flag-and-finally order as
    /// the other Construct helpers.
    /// </summary>
    internal static unsafe void ConstructCoordinatePtr(std.CoordinateAllocator* _Al, CoordinateSystem** _Ptr, CoordinateSystem** _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                *_Ptr = *_Val;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    internal static unsafe CoordinateSystem** ForwardCoordinateRef(CoordinateSystem** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Overwrites *_Ptr with *_Val without releasing whatever pointer the slot held before.
    /// </summary>
    internal static unsafe void AssignCoordinatePtr(std.CoordinateAllocator* _Al, CoordinateSystem** _Ptr, CoordinateSystem** _Val)
    {
        if (_Ptr != null)
            *_Ptr = *_Val;
    }

    /// <summary>
    /// Returns the default scalar tag without reading either pointer; DestroyComponentRange takes
    /// this tag type as its last argument.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag ComponentIteratorTag(CComponent** A_0, CComponent** A_1)
    {
        return default;
    }

    /// <summary>
    /// Does nothing for any range, empty or not: the elements are raw pointers, and the objects
    /// they point to are not freed here.
    /// </summary>
    internal static unsafe void DestroyComponentRange(CComponent** _First, CComponent** _Last, std.ComponentRangeAllocator* _Al, std._Scalar_ptr_iterator_tag _Tag)
    {
        return;
    }

    /// <summary>
    /// Ignores both range ends and returns a default tag value.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag CollectionIteratorTag(CbcCollection** A_0, CbcCollection** A_1)
    {
        return default;
    }

    /// <summary>
    /// No-op for every range; _First, _Last and _Al are never dereferenced, so even null arguments
    /// are accepted.
    /// </summary>
    internal static unsafe void DestroyCollectionRange(CbcCollection** _First, CbcCollection** _Last, std.CollectionRangeAllocator* _Al, std._Scalar_ptr_iterator_tag _Tag)
    {
        return;
    }

    internal static unsafe std._Scalar_ptr_iterator_tag SubcaseIteratorTag(CfeaSubcase** A_0, CfeaSubcase** A_1)
    {
        return default;
    }

    /// <summary>
    /// Empty body: destroying a range of subcase pointers releases nothing.
    /// </summary>
    internal static unsafe void DestroySubcaseRange(CfeaSubcase** _First, CfeaSubcase** _Last, std.SubcaseRangeAllocator* _Al, std._Scalar_ptr_iterator_tag _Tag)
    {
        return;
    }

    internal static unsafe std._Scalar_ptr_iterator_tag CoordinateIteratorTag(CoordinateSystem** A_0, CoordinateSystem** A_1)
    {
        return default;
    }

    /// <summary>
    /// Empty body: destroying a range of coordinate-system pointers releases nothing.
    /// </summary>
    internal static unsafe void DestroyCoordinateRange(CoordinateSystem** _First, CoordinateSystem** _Last, std.CoordinateRangeAllocator* _Al, std._Scalar_ptr_iterator_tag _Tag)
    {
        return;
    }

    /// <summary>
    /// Stores the graphics pointer only when _Ptr is non-null.
    /// </summary>
    internal static unsafe void AssignGraphicsPtrValue(std.GraphicsAllocator* _Al, ComponentGraphics** _Ptr, ComponentGraphics** _Val)
    {
        if (_Ptr != null)
            *_Ptr = *_Val;
    }

    /// <summary>
    /// Identical in effect to AssignComponentPtr: one guarded pointer store with no cleanup path.
    /// </summary>
    internal static unsafe void AssignComponentValue(std.ComponentAllocator* _Al, CComponent** _Ptr, CComponent** _Val)
    {
        if (_Ptr != null)
            *_Ptr = *_Val;
    }

    internal static unsafe void AssignCollectionValue(std.CollectionAllocator* _Al, CbcCollection** _Ptr, CbcCollection** _Val)
    {
        if (_Ptr != null)
            *_Ptr = *_Val;
    }

    internal static unsafe void AssignSubcaseValue(std.SubcaseAllocator* _Al, CfeaSubcase** _Ptr, CfeaSubcase** _Val)
    {
        if (_Ptr != null)
            *_Ptr = *_Val;
    }

    internal static unsafe void AssignCoordinateValue(std.CoordinateAllocator* _Al, CoordinateSystem** _Ptr, CoordinateSystem** _Val)
    {
        if (_Ptr != null)
            *_Ptr = *_Val;
    }

    /// <summary>
    /// Guarded copy of a graphics pointer; if reading *_Val throws, the finally block frees the
    /// slot before the exception leaves.
    /// </summary>
    internal static unsafe void ConstructGraphicsPtr(std.GraphicsAllocator* _Al, ComponentGraphics** _Ptr, ComponentGraphics** _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                *_Ptr = *_Val;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    /// <summary>
    /// Same body as ConstructComponentPtr, so either can be used for a component-pointer slot with
    /// the same result.
    /// </summary>
    internal static unsafe void ConstructComponentValue(std.ComponentAllocator* _Al, CComponent** _Ptr, CComponent** _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                *_Ptr = *_Val;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    internal static unsafe void ConstructCollectionValue(std.CollectionAllocator* _Al, CbcCollection** _Ptr, CbcCollection** _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                *_Ptr = *_Val;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    internal static unsafe void ConstructSubcaseValue(std.SubcaseAllocator* _Al, CfeaSubcase** _Ptr, CfeaSubcase** _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                *_Ptr = *_Val;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    internal static unsafe void ConstructCoordinateValue(std.CoordinateAllocator* _Al, CoordinateSystem** _Ptr, CoordinateSystem** _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                *_Ptr = *_Val;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    /// <summary>
    /// Returns _Src unchanged.
    /// </summary>
    internal static unsafe CComponent** ForwardComponentSrc(CComponent** _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Writes the pointer _Src itself, not the value it points to, into *_Dest and returns _Dest so
    /// the call can be chained; _Dest is dereferenced without a null check.
    /// </summary>
    internal static unsafe CComponent*** StoreComponentPtr(CComponent*** _Dest, CComponent** _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe CbcCollection** ForwardCollectionSrc(CbcCollection** _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Stores _Src into *_Dest and returns _Dest; _Dest must be non-null.
    /// </summary>
    internal static unsafe CbcCollection*** StoreCollectionPtr(CbcCollection*** _Dest, CbcCollection** _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe CfeaSubcase** ForwardSubcaseSrc(CfeaSubcase** _Src)
    {
        return _Src;
    }

    internal static unsafe CfeaSubcase*** StoreSubcasePtr(CfeaSubcase*** _Dest, CfeaSubcase** _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe CoordinateSystem** ForwardCoordinateSrc(CoordinateSystem** _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Stores the coordinate pointer array address into *_Dest and hands _Dest back.
    /// </summary>
    internal static unsafe CoordinateSystem*** StoreCoordinatePtr(CoordinateSystem*** _Dest, CoordinateSystem** _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    /// <summary>
    /// Ignores its argument and returns null for every input.
    /// </summary>
    internal static unsafe ComponentGraphics** NullGraphicsPtr(ComponentGraphics** A_0)
    {
        return null;
    }

    /// <summary>
    /// Returns null whatever A_0 holds.
    /// </summary>
    internal static unsafe CComponent** NullComponentPtr(CComponent** A_0)
    {
        return null;
    }

    internal static unsafe CbcCollection** NullCollectionPtr(CbcCollection** A_0)
    {
        return null;
    }

    internal static unsafe CfeaSubcase** NullSubcasePtr(CfeaSubcase** A_0)
    {
        return null;
    }

    internal static unsafe CoordinateSystem** NullCoordinatePtr(CoordinateSystem** A_0)
    {
        return null;
    }

    internal static void ComputeIrfLow()
    {
        // Sets the value 100 below irk. The subtraction is in uint, so if irk is below 100 it
        // wraps to a large value instead of going negative.
        irf = irk - 100;
    }

    /// <summary>
    /// Uses the same base as ComputeIrfLow but subtracts 500, so an irk of 800 gives ira 300. The
    /// value is taken at call time, so ira does not follow later changes to irk.
    /// </summary>
    internal static void ComputeIraLow()
    {
        ira = irk - 500;
    }

    /// <summary>
    /// Sets isg 100 below ism; with ism at 1000, isg becomes 900.
    /// </summary>
    internal static void ComputeIsgLow()
    {
        isg = ism - 100;
    }

    /// <summary>
    /// Sets isa 500 below ism; call again after ism changes to refresh it.
    /// </summary>
    internal static void ComputeIsaLow()
    {
        isa = ism - 500;
    }

    internal static void ComputeItmLow()
    {
        // Derives itm from itq minus 100.
        itm = itq - 100;
    }

    internal static void ComputeItiLow()
    {
        // Derives iti from itq minus 500, so itq of 600 gives 100.
        iti = itq - 500;
    }

    internal static void ComputeIuiLow()
    {
        // Derives iui from iun minus 100.
        iui = iun - 100;
    }

    internal static void ComputeIucLow()
    {
        // Derives iuc from iun minus 500.
        iuc = iun - 500;
    }

    /// <summary>
    /// Does nothing; all three arguments are ignored.
    /// </summary>
    internal static unsafe void CompareCbcGraphics(std.CbcGraphicsTraits* self, CbcGraphics** A_0, CbcGraphics** A_1)
    {
        return;
    }

    /// <summary>
    /// Empty body; neither struct pointer is read.
    /// </summary>
    internal static unsafe void CompareGraphicsStruct(std.NativeHandleA* self, bcGraphicsStruct* A_0, bcGraphicsStruct* A_1)
    {
        return;
    }

    /// <summary>
    /// Returns the fixed upper bound on element count; every 56-byte allocation helper here rejects
    /// counts above this same constant.
    /// </summary>
    internal static unsafe ulong GraphicsMaxCount(std.NativeHandleA* self)
    {
        return 329406144173384850uL;
    }

    internal static unsafe bcGraphicsStruct* AllocateGraphicsStruct(std.GraphicsStructAllocatorPt* _Al, ulong _Count)
    {
        void* result = null;

        if (_Count != 0UL)
        {
            // The bound is tested before the multiplication, so an oversized count never reaches
            // @new; the second test catches @new returning null.
            if (329406144173384850uL < _Count || (result = @new(_Count * 56uL)) == null)
            {
                ThrowBadAlloc();
                // Reached only if ThrowBadAlloc returns instead of throwing; callers then get
                // null.
                return null;
            }
        }
        return (bcGraphicsStruct*)result;
    }

    internal static unsafe ulong GraphicsMaxCount(std.GraphicsStructAllocatorPt* _Al)
    {
        return 329406144173384850uL;
    }

    /// <summary>
    /// Same logic as the overload taking GraphicsStructAllocatorPt; both ignore the allocator
    /// argument.
    /// </summary>
    internal static unsafe bcGraphicsStruct* AllocateGraphicsStruct(std.GraphicsStructAllocator* _Al, ulong _Count)
    {
        void* result = null;

        if (_Count != 0UL)
        {
            if (329406144173384850uL < _Count || (result = @new(_Count * 56uL)) == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (bcGraphicsStruct*)result;
    }

    internal static unsafe ulong GraphicsMaxCount(std.GraphicsStructAllocator* _Al)
    {
        return 329406144173384850uL;
    }

    /// <summary>
    /// Returns the same bound as GraphicsMaxCount.
    /// </summary>
    internal static unsafe ulong GraphicsMaxCountAlloc(std.GraphicsStructAllocator* _Al)
    {
        return 329406144173384850uL;
    }

    internal static unsafe CbcGraphics** IdentityCbcGraphicsPtr(CbcGraphics** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Guarded copy of a graphics pointer into its slot, freeing the slot only if reading *_Val
    /// throws.
    /// </summary>
    internal static unsafe void ConstructCbcGraphicsPtr(std.CbcGraphicsPtrAllocator* _Al, CbcGraphics** _Ptr, CbcGraphics** _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                *_Ptr = *_Val;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    /// <summary>
    /// Unguarded store of *_Val into a non-null _Ptr.
    /// </summary>
    internal static unsafe void AssignCbcGraphicsPtr(std.CbcGraphicsPtrAllocator* _Al, CbcGraphics** _Ptr, CbcGraphics** _Val)
    {
        if (_Ptr != null)
            *_Ptr = *_Val;
    }

    /// <summary>
    /// Returns the struct pointer unchanged.
    /// </summary>
    internal static unsafe bcGraphicsStruct* IdentityGraphicsStruct(bcGraphicsStruct* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Builds the struct in place at _Ptr by copying from _Val through CopyConstructGraphicsStruct. A null destination does
    /// nothing, and the finally block releases the slot only if CopyConstructGraphicsStruct throws.
    /// </summary>
    internal static unsafe void ConstructGraphicsStructValue(std.GraphicsStructAllocatorPt* _Al, bcGraphicsStruct* _Ptr, bcGraphicsStruct* _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                CopyConstructGraphicsStruct(_Ptr, _Val);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    /// <summary>
    /// Copy-constructs into _Ptr through CopyConstructGraphicsStruct with the same null skip and
    /// failure release as ConstructGraphicsStructValue, rather than a plain pointer store.
    /// </summary>
    internal static unsafe void AssignGraphicsStructValue(std.GraphicsStructAllocatorPt* _Al, bcGraphicsStruct* _Ptr, bcGraphicsStruct* _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                CopyConstructGraphicsStruct(_Ptr, _Val);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    /// <summary>
    /// _TypeHint is never read; only _Count sets the size. A count of 2 requests 112 bytes, and a
    /// count over the bound goes to ThrowBadAlloc.
    /// </summary>
    internal static unsafe bcGraphicsStruct* AllocateGraphicsStructNoAlloc(ulong _Count, bcGraphicsStruct* _TypeHint)
    {
        void* result = null;

        if (_Count != 0UL)
        {
            if (329406144173384850uL < _Count || (result = @new(_Count * 56uL)) == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (bcGraphicsStruct*)result;
    }

    internal static unsafe CbcGraphics** ForwardCbcGraphicsRef(CbcGraphics** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded pointer copy for the allocator variant; the order of store, then flag, then finally
    /// check matches the other Construct helpers.
    /// </summary>
    internal static unsafe void ConstructCbcGraphicsPtrAlloc(std.CbcGraphicsAllocator* _Al, CbcGraphics** _Ptr, CbcGraphics** _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                *_Ptr = *_Val;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    internal static unsafe CbcGraphics** ForwardCbcGraphicsPtr(CbcGraphics** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the pointer only when _Ptr is non-null and has no cleanup path.
    /// </summary>
    internal static unsafe void AssignCbcGraphicsPtrAlloc(std.CbcGraphicsAllocator* _Al, CbcGraphics** _Ptr, CbcGraphics** _Val)
    {
        if (_Ptr != null)
            *_Ptr = *_Val;
    }

    internal static unsafe bcGraphicsStruct* ForwardGraphicsStructRef(bcGraphicsStruct* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Builds a full struct copy at _Ptr through CopyConstructGraphicsStruct, not just a pointer
    /// store; a throw inside that copy leads to the slot being released.
    /// </summary>
    internal static unsafe void ConstructGraphicsStructPtr(std.GraphicsStructAllocator* _Al, bcGraphicsStruct* _Ptr, bcGraphicsStruct* _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                CopyConstructGraphicsStruct(_Ptr, _Val);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    internal static unsafe bcGraphicsStruct* ForwardGraphicsStructPtr(bcGraphicsStruct* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Performs a copy construction, like ConstructGraphicsStructPtr, with a null destination
    /// skipped.
    /// </summary>
    internal static unsafe void AssignGraphicsStructPtr(std.GraphicsStructAllocator* _Al, bcGraphicsStruct* _Ptr, bcGraphicsStruct* _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                CopyConstructGraphicsStruct(_Ptr, _Val);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    /// <summary>
    /// Hands the whole range to CopyConstructGraphicsStructs with a zero offset and a non-scalar tag, so element copies run
    /// through per-element construction instead of a raw block copy.
    /// </summary>
    internal static unsafe bcGraphicsStruct* CopyGraphicsStructRange(bcGraphicsStruct* _First, bcGraphicsStruct* _Last, bcGraphicsStruct* _Dest, std.GraphicsStructAllocatorPt* _Al)
    {
        return CopyConstructGraphicsStructs(_First, _Last, _Dest, _Al, 0L, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe void AssignCbcGraphicsValue(std.CbcGraphicsAllocator* _Al, CbcGraphics** _Ptr, CbcGraphics** _Val)
    {
        if (_Ptr != null)
            *_Ptr = *_Val;
    }

    /// <summary>
    /// Copy-constructs one struct at _Ptr from _Val, releasing _Ptr only on the exception path.
    /// </summary>
    internal static unsafe void ConstructGraphicsStructCopy(std.GraphicsStructAllocator* _Al, bcGraphicsStruct* _Ptr, bcGraphicsStruct* _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                CopyConstructGraphicsStruct(_Ptr, _Val);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    /// <summary>
    /// Guarded copy of a graphics pointer value into its slot.
    /// </summary>
    internal static unsafe void ConstructCbcGraphicsValue(std.CbcGraphicsAllocator* _Al, CbcGraphics** _Ptr, CbcGraphics** _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                *_Ptr = *_Val;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    /// <summary>
    /// Same body as ConstructGraphicsStructCopy: copy construction with release on failure.
    /// </summary>
    internal static unsafe void AssignGraphicsStructCopy(std.GraphicsStructAllocator* _Al, bcGraphicsStruct* _Ptr, bcGraphicsStruct* _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                CopyConstructGraphicsStruct(_Ptr, _Val);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    internal static unsafe bcGraphicsStruct* ForwardGraphicsStructSrc(bcGraphicsStruct* _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Makes the identical call to CopyGraphicsStructRange, so both give the same result for the
    /// same arguments.
    /// </summary>
    internal static unsafe bcGraphicsStruct* MoveGraphicsStructRange(bcGraphicsStruct* _First, bcGraphicsStruct* _Last, bcGraphicsStruct* _Dest, std.GraphicsStructAllocatorPt* _Al)
    {
        return CopyConstructGraphicsStructs(_First, _Last, _Dest, _Al, 0L, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Writes _Src into *_Dest and returns _Dest; _Dest must be non-null.
    /// </summary>
    internal static unsafe bcGraphicsStruct** StoreGraphicsStructPtr(bcGraphicsStruct** _Dest, bcGraphicsStruct* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe CbcGraphics** NullCbcGraphicsPtr(CbcGraphics** A_0)
    {
        return null;
    }

    /// <summary>
    /// Returns null regardless of the argument.
    /// </summary>
    internal static unsafe bcGraphicsStruct* NullGraphicsStructPtr(bcGraphicsStruct* A_0)
    {
        return null;
    }

    /// <summary>
    /// Same copy construction and failure release as the other GraphicsStructAllocatorPt helpers.
    /// </summary>
    internal static unsafe void AssignGraphicsStructAlt(std.GraphicsStructAllocatorPt* _Al, bcGraphicsStruct* _Ptr, bcGraphicsStruct* _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                CopyConstructGraphicsStruct(_Ptr, _Val);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    internal static unsafe bcGraphicsStruct* ForwardGraphicsStructAlt(bcGraphicsStruct* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copy-constructs into a non-null _Ptr and frees it only if that copy throws.
    /// </summary>
    internal static unsafe void ConstructGraphicsStructAlt(std.GraphicsStructAllocator* _Al, bcGraphicsStruct* _Ptr, bcGraphicsStruct* _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                CopyConstructGraphicsStruct(_Ptr, _Val);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    /// <summary>
    /// Overload for the plain allocator; behaves exactly like ConstructGraphicsStructAlt.
    /// </summary>
    internal static unsafe void AssignGraphicsStructAlt(std.GraphicsStructAllocator* _Al, bcGraphicsStruct* _Ptr, bcGraphicsStruct* _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                CopyConstructGraphicsStruct(_Ptr, _Val);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    internal static void ComputeIxlLow()
    {
        // Sets ixl 100 below ixp at the moment of the call.
        ixl = ixp - 100;
    }

    internal static void ComputeIxhLow()
    {
        // Sets ixh 500 below ixp; an ixp of 700 gives 200.
        ixh = ixp - 500;
    }

    /// <summary>
    /// Reads the first pointer-sized field of the object and returns it as a float pointer; self
    /// must be non-null.
    /// </summary>
    internal static unsafe float* NodeCoordX(CNodeCoord* self)
    {
        return *(float**)self;
    }

    /// <summary>
    /// Does nothing: fileName is ignored and nothing is written.
    /// </summary>
    internal static unsafe void SaveNodeCoord(CNodeCoord* self, string fileName)
    {
        return;
    }

    internal static void ComputeIyrLow()
    {
        // iyr is recomputed from iyv minus 100 each time this runs.
        iyr = iyv - 100;
    }

    internal static void ComputeIykLow()
    {
        // iyk is recomputed from iyv minus 500.
        iyk = iyv - 500;
    }

    internal static void ComputeIzuLow()
    {
        // izu becomes izy minus 100.
        izu = izy - 100;
    }

    internal static void ComputeIzpLow()
    {
        // izp becomes izy minus 500.
        izp = izy - 500;
    }

    internal static void ComputeJarLow()
    {
        // jar becomes jax minus 100.
        jar = jax - 100;
    }

    internal static void ComputeJanLow()
    {
        // jan becomes jax minus 500.
        jan = jax - 500;
    }

    internal static void ComputeJbtLow()
    {
        // jbt becomes jby minus 100.
        jbt = jby - 100;
    }

    internal static void ComputeJboLow()
    {
        // jbo becomes jby minus 500.
        jbo = jby - 500;
    }

    internal static void ComputeJcrLow()
    {
        // jcr becomes jcw minus 100.
        jcr = jcw - 100;
    }

    internal static void ComputeJcnLow()
    {
        // jcn becomes jcw minus 500.
        jcn = jcw - 500;
    }

    internal static void ComputeJdrLow()
    {
        // jdr becomes jdw minus 100.
        jdr = jdw - 100;
    }

    internal static void ComputeJdnLow()
    {
        // jdn becomes jdw minus 500.
        jdn = jdw - 500;
    }

    internal static void ComputeJepLow()
    {
        // jep becomes jev minus 100.
        jep = jev - 100;
    }

    internal static void ComputeJelLow()
    {
        // jel becomes jev minus 500.
        jel = jev - 500;
    }

    internal static void ComputeJfrLow()
    {
        // jfr becomes jfv minus 100.
        jfr = jfv - 100;
    }

    internal static void ComputeJflLow()
    {
        // jfl becomes jfv minus 500.
        jfl = jfv - 500;
    }

    internal static void ComputeJgoLow()
    {
        // jgo becomes jgs minus 100.
        jgo = jgs - 100;
    }

    internal static void ComputeJgkLow()
    {
        // jgk becomes jgs minus 500.
        jgk = jgs - 500;
    }

    internal static void ComputeJhhLow()
    {
        // jhh becomes jhp minus 100.
        jhh = jhp - 100;
    }

    internal static void ComputeJhdLow()
    {
        // jhd becomes jhp minus 500.
        jhd = jhp - 500;
    }

    /// <summary>
    /// Releases only the componentId string through StringTidy; the node coordinates, graphics
    /// objects and color pointer are left untouched.
    /// </summary>
    internal static unsafe void ReleaseTetraComponent(TetraP* self, std.StringStorage* componentId, CNodeCoord* nodeCoord, ModelGraphics* modelGraphics, ComponentGraphics* compGraphics, int* color)
    {
        StringTidy(componentId, true, 0UL);
    }

    /// <summary>
    /// Recursive, with 0 and 1 both giving 1. The product is computed in int and cast to ushort: 8
    /// gives 40320, which fits. For 9 the product 362880 keeps only its low 16 bits and becomes
    /// 35200, and every larger input builds on that wrapped value.
    /// </summary>
    internal static ushort Factorial(ushort x)
    {
        return (ushort)((x <= 1) ? 1 : (Factorial((ushort)(x - 1)) * x));
    }

    /// <summary>
    /// Widens the ushort exponent to double and calls Math.Pow, so a base of 2.0 with exponent 10
    /// gives 1024.0, and any base with exponent 0 gives 1.0.
    /// </summary>
    internal static double PowerByUshort(double _Left, ushort _Right)
    {
        return Math.Pow(_Left, _Right);
    }

    internal static void ComputeJilLow()
    {
        jil = jip - 100;
    }

    internal static void ComputeJihLow()
    {
        jih = jip - 500;
    }

    /// <summary>
    /// jjc becomes jjj minus 100.
    /// </summary>
    internal static void ComputeJjcLow()
    {
        jjc = jjj - 100;
    }

    /// <summary>
    /// jiy becomes jjj minus 500.
    /// </summary>
    internal static void ComputeJiyLow()
    {
        jiy = jjj - 500;
    }

    /// <summary>
    /// jkd becomes jkj minus 100.
    /// </summary>
    internal static void ComputeJkdLow()
    {
        jkd = jkj - 100;
    }

    /// <summary>
    /// jjz becomes jkj minus 500.
    /// </summary>
    internal static void ComputeJjzLow()
    {
        jjz = jkj - 500;
    }

    /// <summary>
    /// jlc becomes jlg minus 100.
    /// </summary>
    internal static void ComputeJlcLow()
    {
        jlc = jlg - 100;
    }

    /// <summary>
    /// jky becomes jlg minus 500.
    /// </summary>
    internal static void ComputeJkyLow()
    {
        jky = jlg - 500;
    }

    /// <summary>
    /// Swaps through a temporary; both pointers must be non-null, and passing the same pointer
    /// twice leaves the value unchanged.
    /// </summary>
    internal static unsafe void SwapFloats2(float* a, float* b)
    {
        float temp = *a;

        *a = *b;
        *b = temp;
    }

    /// <summary>
    /// Squares in double and then narrows to float, so 3.0f gives 9.0f; a square beyond float
    /// range, such as 1e20f squared, becomes infinity.
    /// </summary>
    internal static float SquareFloat(float x)
    {
        double value = x;
        return (float)(value * value);
    }

    /// <summary>
    /// Empty body; nothing about the cutting plane is released here.
    /// </summary>
    internal static unsafe void ReleaseCuttingPlane(CuttingPlane* self)
    {
        return;
    }

    /// <summary>
    /// Frees the buffer whose address is stored in the first field of self.
    /// </summary>
    internal static unsafe void ReleaseTexture(TextureImg* self)
    {
        free(*(void**)self);
    }

    /// <summary>
    /// Returns the byte pointer stored in the first field of self.
    /// </summary>
    internal static unsafe sbyte* DataPointer(f.aor* self)
    {
        return *(sbyte**)self;
    }

    /// <summary>
    /// Adds i bytes to the stored pointer with no range check, so an i of 4 gives the address four
    /// bytes past the start.
    /// </summary>
    internal static unsafe sbyte* DataPointerAt(f.aor* self, int i)
    {
        return *(sbyte**)self + i;
    }

    internal static void ComputeJnpLow()
    {
        // jnp becomes jnt minus 100.
        jnp = jnt - 100;
    }

    internal static void ComputeJnlLow()
    {
        // jnl becomes jnt minus 500.
        jnl = jnt - 500;
    }

    internal static void ShowInfoMessage2(string text)
    {
        // Shows text in a modal box with a fixed caption, one OK button and the information icon,
        // and returns only after the user closes it.
        MessageBox.Show(text, "Rapid Connect", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    internal static unsafe void ReleaseComponentHandle(std.StringTreeValueSource* self)
    {
        // Treats the value source as string storage and releases it through StringTidy.
        StringTidy((std.StringStorage*)self, true, 0UL);
    }

    /// <summary>
    /// Copies the 8-byte node pointer from self into _Right and returns _Right. Neither pointer may be
    /// null.
    /// </summary>
    internal static unsafe std.StringTreeIterator* CopyNodeHandle(std.StringTree* self, std.StringTreeIterator* _Right)
    {
        *(long*)_Right = *(long*)self;
        return _Right;
    }

    /// <summary>
    /// The value part of a tree node starts 32 bytes past the node address held in the iterator, so
    /// the iterator must hold a non-null node.
    /// </summary>
    internal static unsafe std.StringTreeValue* NodeValuePtr(std.StringTreeIterator* _Found)
    {
        return (std.StringTreeValue*)(*(byte**)_Found + 32);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameHandle(std.StringTreeIterator2* self, std.StringTreeIterator2* _Right)
    {
        // Two handles are equal when their first words hold the same node address; the trees they
        // came from are not compared.
        return *(sbyte**)self == *(sbyte**)_Right;
    }

    /// <summary>
    /// Stores the node returned by FindLowerBoundNode for the key into _Right, so the handle points at that node
    /// afterwards.
    /// </summary>
    internal static unsafe std.StringTreeIterator* FindKeyedNode(std.StringTree* self, std.StringTreeIterator* _Right, std.StringStorage* _Keyval)
    {
        *(void**)_Right = FindLowerBoundNode(self, _Keyval);
        return _Right;
    }

    internal static unsafe std.StringTreeNode** ReadHeadPointer(std.StringTree* _Right)
    {
        // Returns the head-node pointer stored in the first word of the tree object.
        return *(std.StringTreeNode***)_Right;
    }

    /// <summary>
    /// Ignores _Comp and returns _Right unchanged.
    /// </summary>
    internal static unsafe std.lj* IdentityLjPtr(std.StringTreeCompare* _Comp, std.lj* _Right)
    {
        return _Right;
    }

    /// <summary>
    /// _Plist is ignored; only the node pointer is stored in the iterator's first word, and self is
    /// returned for chaining.
    /// </summary>
    internal static unsafe std.StringTreeIterator* SetNodeLink(std.StringTreeIterator* self, std.StringTreeNode* _Pnode, std.StringTreeOwner* _Plist)
    {
        *(std.StringTreeNode**)self = _Pnode;
        return self;
    }

    internal static unsafe std.StringTreeValue* NodeValueOffset(std.StringTreeIterator* self)
    {
        // Same 32-byte offset as NodeValuePtr, read through self.
        return (std.StringTreeValue*)(*(byte**)self + 32);
    }

    internal static unsafe std.StringTreeNode* NodeLinkValue(std.StringTreeConstIterator* self)
    {
        // Returns the node pointer held in the iterator's first word.
        return *(std.StringTreeNode**)self;
    }

    internal static unsafe std.StringTreeValue* IdentityTreeValuePtr(std.StringTreeValue* _Val)
    {
        return _Val;
    }

    internal static unsafe std.StringStorage* CastToComponentPtr(std.StringTree* self, std.StringTreeValue* _Val)
    {
        // Reinterprets the value pointer as string storage, so the string must sit at the very
        // start of the value.
        return (std.StringStorage*)_Val;
    }

    internal static unsafe std.StringTreeNode** CastToNodeLinkPtr(std.StringTreeNode* _Pnode)
    {
        // Reinterprets the node address as a pointer to its first link field.
        return (std.StringTreeNode**)_Pnode;
    }

    /// <summary>
    /// Overload for the second iterator type; stores _Pnode and returns self.
    /// </summary>
    internal static unsafe std.StringTreeIterator2* SetNodeLink(std.StringTreeIterator2* self, std.StringTreeNode* _Pnode, std.StringTreeOwner* _Plist)
    {
        *(std.StringTreeNode**)self = _Pnode;
        return self;
    }

    internal static unsafe std.StringTreeValue* NodeValueOffset(std.StringTreeIterator2* self)
    {
        return (std.StringTreeValue*)(*(byte**)self + 32);
    }

    internal static unsafe std.StringTreeIterator2* DecrementIterator(std.StringTreeIterator2* self)
    {
        // The const-iterator decrement is usable here because both iterator types keep the node
        // pointer in their first word.
        DecrementConstTreeIterator((std.StringTreeConstIterator*)self);
        return self;
    }

    internal static unsafe std.StringTreeNode** NodeLinkOffset8(std.StringTree* self)
    {
        // Reads the head node from the tree and returns the address of the link stored 8 bytes
        // into that node.
        return (std.StringTreeNode**)(*(byte**)self + 8);
    }

    internal static unsafe std.StringTreeNodeAllocator* IdentityNodeAllocatorPtr(std.StringTreeAllocator* _Al, std.StringTreeNodeAllocator* _Ret_val)
    {
        return _Ret_val;
    }

    /// <summary>
    /// _Count is ignored; the whole block goes to a single delete call however many nodes it held.
    /// </summary>
    internal static unsafe void ReleaseNodeBlock(std.StringTreeNodeAllocator* self, std.StringTreeNode* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe std.StringTreeConstIterator* SetNodeLink(std.StringTreeConstIterator* self, std.StringTreeNode* _Pnode, std.StringTreeOwner* _Plist)
    {
        *(std.StringTreeNode**)self = _Pnode;
        return self;
    }

    internal static unsafe std.StringTreeNode** NodeLinkOffset16(std.StringTree* self)
    {
        // Like NodeLinkOffset8, but returns the address of the link 16 bytes into the head node.
        return (std.StringTreeNode**)(*(byte**)self + 16);
    }

    internal static unsafe std.StringTreeNodeAllocator* IdentityNodeAllocatorRef(std.StringTreeNodeAllocator* self)
    {
        return self;
    }

    internal static unsafe void ReleaseNodeBlock(std.StringTreeNodeAllocator2* self, std.StringTreeNode* _Ptr, ulong _Count)
    {
        // Frees the node block in one call; _Count is unused.
        delete(_Ptr);
    }

    internal static unsafe std.StringTreeNodeAllocator2* IdentityNodeAllocatorRef(std.StringTreeNodeAllocator2* self)
    {
        return self;
    }

    internal static unsafe std.StringTreeNode* AllocateNodeBlock72(std.StringTreeNodeAllocator* _Al, ulong _Count)
    {
        void* result = null;

        if (_Count != 0UL)
        {
            // This bound is smaller than the 56-byte helpers' bound because each element here is
            // 72 bytes.
            if (256204778801521550uL < _Count || (result = @new(_Count * 72uL)) == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (std.StringTreeNode*)result;
    }

    /// <summary>
    /// Same sizing and failure handling as the other AllocateNodeBlock72 overload.
    /// </summary>
    internal static unsafe std.StringTreeNode* AllocateNodeBlock72(std.StringTreeNodeAllocator2* _Al, ulong _Count)
    {
        void* result = null;

        if (_Count != 0UL)
        {
            if (256204778801521550uL < _Count || (result = @new(_Count * 72uL)) == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (std.StringTreeNode*)result;
    }

    internal static unsafe std.StringRef* InitStringRef(std.StringRef* self, std.StringStorage* _This_arg)
    {
        *(std.StringStorage**)self = _This_arg;
        return self;
    }

    internal static unsafe std.StringTreeValue* IdentityTreeValueRef(std.StringTreeValue* _Val)
    {
        return _Val;
    }

    internal static unsafe std.StringStorage* CastToComponentPtr(std.StringTreeValue* _Val)
    {
        return (std.StringStorage*)_Val;
    }

    internal static unsafe std.StringTreeNode** IdentityNodePtrPtr(std.StringTreeNode** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// A slot that holds only a node pointer needs no release work, so this returns at once.
    /// </summary>
    internal static unsafe void NoOpReleaseNodePtr(std.StringTreeNodeAllocator* _Al, std.StringTreeNode** _Ptr)
    {
        return;
    }

    /// <summary>
    /// The value slot holds string storage, so releasing it frees that string through StringTidy.
    /// </summary>
    internal static unsafe void ReleaseTreeValue(std.StringTreeNodeAllocator* _Al, std.StringTreeValue* _Ptr)
    {
        StringTidy((std.StringStorage*)_Ptr, true, 0UL);
    }

    /// <summary>
    /// Guarded copy of a node pointer into its slot; the slot is freed only if reading *_Val
    /// throws.
    /// </summary>
    internal static unsafe void ConstructNodePtrValue(std.StringTreeNodeAllocator* _Al, std.StringTreeNode** _Ptr, std.StringTreeNode** _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                *_Ptr = *_Val;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    /// <summary>
    /// _TypeHint is never read; the size is _Count times 72 bytes, with zero giving null.
    /// </summary>
    internal static unsafe std.StringTreeNode* AllocateNodeLink(ulong _Count, std.StringTreeNode* _TypeHint)
    {
        void* result = null;

        if (_Count != 0UL)
        {
            if (256204778801521550uL < _Count || (result = @new(_Count * 72uL)) == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (std.StringTreeNode*)result;
    }

    internal static unsafe std.StringRef* InitStringRefAlt(std.StringRef* self, std.StringStorage* _This_arg)
    {
        *(std.StringStorage**)self = _This_arg;
        return self;
    }

    internal static unsafe float** IdentityFloatPtrPtr(float** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.StringTreeValueSource* IdentityTreeValueSourcePtr(std.StringTreeValueSource* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.StringRef* IdentityStringRefPtr(std.StringRef* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns at once; the node-pointer slot owns nothing to release.
    /// </summary>
    internal static unsafe void NoOpReleaseNodePtr(std.StringTreeNodeAllocator2* _Al, std.StringTreeNode** _Ptr)
    {
        return;
    }

    /// <summary>
    /// The value slot holds string storage, which StringTidy frees.
    /// </summary>
    internal static unsafe void ReleaseTreeValue(std.StringTreeNodeAllocator2* _Al, std.StringTreeValue* _Ptr)
    {
        StringTidy((std.StringStorage*)_Ptr, true, 0UL);
    }

    internal static unsafe std.StringTreeNode** IdentityNodePtrRef(std.StringTreeNode** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded node-pointer copy as the overload for the first node allocator.
    /// </summary>
    internal static unsafe void ConstructNodePtrValue(std.StringTreeNodeAllocator2* _Al, std.StringTreeNode** _Ptr, std.StringTreeNode** _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                *_Ptr = *_Val;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    /// <summary>
    /// Stores _Arg in the first word of the reference and returns self.
    /// </summary>
    internal static unsafe std.StringRef2* InitStringRef(std.StringRef2* self, std.StringStorage* _Arg)
    {
        *(std.StringStorage**)self = _Arg;
        return self;
    }

    internal static unsafe void ReleaseNodeLink(std.StringTreeNodeAllocator3* _Al, std.StringTreeNode* _Pnode)
    {
        // Frees one node with delete; _Al is not used.
        delete(_Pnode);
    }

    internal static unsafe std.StringTreeIterator* IncrementIterator(std.StringTreeIterator* self)
    {
        // Advances through the const-iterator increment, which reads the same first-word node
        // pointer.
        IncrementConstTreeIterator((std.StringTreeConstIterator*)self);
        return self;
    }

    /// <summary>
    /// Zeroes all 8 bytes of the handle so it holds a null node, then returns it for chaining.
    /// </summary>
    internal static unsafe std.StringTreeIterator2* ClearNodeHandle(std.StringTreeIterator2* self)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe std.StringTreeIterator2* IncrementIterator(std.StringTreeIterator2* self)
    {
        // Advances the second iterator type through the shared const-iterator increment.
        IncrementConstTreeIterator((std.StringTreeConstIterator*)self);
        return self;
    }

    /// <summary>
    /// Clears the const iterator's node pointer to zero.
    /// </summary>
    internal static unsafe std.StringTreeConstIterator* ClearNodeHandle(std.StringTreeConstIterator* self)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// Builds the value at _Ptr from _Val via CopyConstructNodeValue. The slot is released only if CopyConstructNodeValue throws, and a
    /// null _Ptr is skipped.
    /// </summary>
    internal static unsafe void ConstructTreeValue(std.StringTreeNodeAllocator* _Al, std.StringTreeValue* _Ptr, std.StringTreeValueSource* _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                CopyConstructNodeValue(_Ptr, _Val);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }

    internal static unsafe std.StringTreeValue* IdentityTreeValueArg(std.StringTreeValue* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// No-op release for a node-pointer slot.
    /// </summary>
    internal static unsafe void NoOpReleaseNodePtrAlt(std.StringTreeNodeAllocator2* _Al, std.StringTreeNode** _Ptr)
    {
        return;
    }

    /// <summary>
    /// Frees the string held in the value slot through StringTidy.
    /// </summary>
    internal static unsafe void ReleaseTreeValueAlt(std.StringTreeNodeAllocator2* _Al, std.StringTreeValue* _Ptr)
    {
        StringTidy((std.StringStorage*)_Ptr, true, 0UL);
    }

    /// <summary>
    /// Guarded node-pointer copy with release only when reading *_Val throws.
    /// </summary>
    internal static unsafe void ConstructNodePtrValueAlt(std.StringTreeNodeAllocator2* _Al, std.StringTreeNode** _Ptr, std.StringTreeNode** _Val)
    {
        bool constructed = false;

        try
        {
            if (_Ptr != null)
                *_Ptr = *_Val;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(_Ptr, _Ptr);
        }
    }
}
