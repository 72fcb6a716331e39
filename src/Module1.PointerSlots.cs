/*
 * Copies pointer values between caller-supplied slots for many pointer element types, and supplies
 * low-level iterator and allocator helpers for string storage and for arrays of boundary-condition
 * pointers. The Construct and ConstructFromValue overloads write the pointer held at a source slot
 * into a destination slot when the destination is non-null. The PlaceConstruct and
 * PlaceConstructValue overloads make the same write inside try/finally and pass the destination
 * slot to delete if the write throws. The string and sequence iterators keep an address in their
 * first eight bytes and step 32 bytes at a time, and Distance turns an address difference back
 * into an element count by shifting right by 5. The boundary-condition allocators size blocks at
 * eight bytes per element, cap counts at 2^61 - 1 and release blocks with delete.
 */
using System.Windows.Forms;

internal partial class Module1
{
    /// <summary>
    /// Copies the pointer stored at b into the slot at _Ptr, so both slots then refer to the same
    /// CPadParams object. The allocator a is not read, and a null _Ptr skips the copy without
    /// reading b.
    /// </summary>
    internal static unsafe void Construct(PadParamsAllocator* a, CPadParams** _Ptr, CPadParams** b)
    {
        if (_Ptr != null)
        {
            *_Ptr = *b;
        }
    }

    /// <summary>
    /// Returns the slot address unchanged, so the caller gets back the same CBallParams** it passed
    /// in.
    /// </summary>
    internal static unsafe CBallParams** PassValue(CBallParams** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Makes the same pointer copy as Construct, but wrapped so that a failed copy hands the
    /// destination slot to delete. The allocator argument is not read.
    /// </summary>
    internal static unsafe void PlaceConstruct(BallParamsAllocator* a, CBallParams** _Ptr, CBallParams** b)
    {
        // The constructed flag is set only after the copy, so it stays false only if the copy
        // throws.
        bool constructed = false;
        try
        {
            // A null destination counts as done. Setting the flag here keeps the finally block
            // from passing a null slot to delete.
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *b;
                constructed = true;
            }
        }
        finally
        {
            // Control reaches the delete call with the flag still false when the copy raised an
            // exception. That exception keeps propagating after delete returns.
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// With a non-null _Ptr, the CBallParams pointer held at b is written into _Ptr. With a null
    /// _Ptr the call does nothing, and the allocator a is ignored either way.
    /// </summary>
    internal static unsafe void Construct(BallParamsAllocator* a, CBallParams** _Ptr, CBallParams** b)
    {
        if (_Ptr != null)
        {
            *_Ptr = *b;
        }
    }

    /// <summary>
    /// Returns its input: the result equals _Val, including when _Val is null.
    /// </summary>
    internal static unsafe CSuspMassParams** PassValue(CSuspMassParams** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies *b into *_Ptr under try/finally. Unlike Construct, a throwing copy leads to delete
    /// being called on the destination slot before the exception leaves the method.
    /// </summary>
    internal static unsafe void PlaceConstruct(SuspMassParamsAllocator* a, CSuspMassParams** _Ptr, CSuspMassParams** b)
    {
        bool constructed = false;
        try
        {
            // With a null destination, nothing is written and the flag is set so that cleanup is
            // skipped.
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *b;
                // This is set right after the write. If reading *b or writing *_Ptr throws, this
                // line is not reached.
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// The null test guards only the destination. b is dereferenced whenever _Ptr is non-null, so b
    /// must then point at a readable slot.
    /// </summary>
    internal static unsafe void Construct(SuspMassParamsAllocator* a, CSuspMassParams** _Ptr, CSuspMassParams** b)
    {
        if (_Ptr != null)
        {
            *_Ptr = *b;
        }
    }

    /// <summary>
    /// Returns _Val as is. No dereference happens, so any slot address, null included, passes
    /// through without error.
    /// </summary>
    internal static unsafe CBeamProps** PassValue(CBeamProps** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Example: when *b holds address X and _Ptr is non-null, *_Ptr becomes X, constructed turns
    /// true and the finally block does nothing.
    /// </summary>
    internal static unsafe void PlaceConstruct(BeamPropsAllocator* a, CBeamProps** _Ptr, CBeamProps** b)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *b;
                constructed = true;
            }
        }
        finally
        {
            // This is the cleanup branch for the exception path. delete receives the destination
            // slot as both of its arguments.
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Makes the same single pointer store as the other Construct overloads. The
    /// BeamPropsAllocator* parameter is never read, so its only effect is to select this overload.
    /// </summary>
    internal static unsafe void Construct(BeamPropsAllocator* a, CBeamProps** _Ptr, CBeamProps** b)
    {
        if (_Ptr != null)
        {
            *_Ptr = *b;
        }
    }

    /// <summary>
    /// Identity pass-through for CPadNodes** slot addresses.
    /// </summary>
    internal static unsafe CPadNodes** PassValue(CPadNodes** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Guarded copy of the CPadNodes pointer from b into _Ptr, with delete on _Ptr if the copy
    /// throws.
    /// </summary>
    internal static unsafe void PlaceConstruct(PadNodesAllocator* a, CPadNodes** _Ptr, CPadNodes** b)
    {
        bool constructed = false;
        try
        {
            // Taking this branch means no write and no cleanup, and the method returns normally
            // with nothing changed.
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *b;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Stores *b into *_Ptr for CPadNodes slots. No try/finally is used, so a fault during the copy
    /// propagates without any cleanup call.
    /// </summary>
    internal static unsafe void Construct(PadNodesAllocator* a, CPadNodes** _Ptr, CPadNodes** b)
    {
        if (_Ptr != null)
        {
            *_Ptr = *b;
        }
    }

    /// <summary>
    /// Returns _Arg unchanged. The Cpin pointer it addresses is neither read nor modified.
    /// </summary>
    internal static unsafe Cpin** ForwardArgument(Cpin** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Here the source slot is named a and the allocator _Al. The body copies *a into *_Ptr and
    /// calls delete on _Ptr if that copy throws.
    /// </summary>
    internal static unsafe void PlaceConstruct(PinAllocator* _Al, Cpin** _Ptr, Cpin** a)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *a;
                // Marks success so that the finally block below leaves the newly written slot
                // alone.
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Identity function like ForwardArgument: the result is the exact pointer passed in.
    /// </summary>
    internal static unsafe Cpin** ForwardToConstruct(Cpin** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes *a into *_Ptr when _Ptr is non-null. There is no try/finally here, so a fault while
    /// copying propagates with no delete call.
    /// </summary>
    internal static unsafe void Construct(PinAllocator* _Al, Cpin** _Ptr, Cpin** a)
    {
        if (_Ptr != null)
        {
            *_Ptr = *a;
        }
    }

    /// <summary>
    /// Returns _Arg itself; the Cpad pointer stored there is not touched.
    /// </summary>
    internal static unsafe Cpad** ForwardArgument(Cpad** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores *a into *_Ptr. A null _Ptr is accepted and left unwritten, and a throwing copy
    /// triggers delete on _Ptr.
    /// </summary>
    internal static unsafe void PlaceConstruct(PadAllocator* _Al, Cpad** _Ptr, Cpad** a)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *a;
                // Reached only after a successful store, so the delete below runs only on the
                // exception path.
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Behaves exactly like ForwardArgument for Cpad**.
    /// </summary>
    internal static unsafe Cpad** ForwardToConstruct(Cpad** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Plain store with no cleanup; the PadAllocator argument is not used.
    /// </summary>
    internal static unsafe void Construct(PadAllocator* _Al, Cpad** _Ptr, Cpad** a)
    {
        if (_Ptr != null)
        {
            *_Ptr = *a;
        }
    }

    /// <summary>
    /// Hands back the CSuspMass** it received.
    /// </summary>
    internal static unsafe CSuspMass** ForwardArgument(CSuspMass** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store of the CSuspMass pointer from a into _Ptr, with delete on _Ptr if the store
    /// throws.
    /// </summary>
    internal static unsafe void PlaceConstruct(SuspMassAllocator* _Al, CSuspMass** _Ptr, CSuspMass** a)
    {
        bool constructed = false;
        try
        {
            // A null slot is not treated as an error here: the method completes without writing or
            // deleting.
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *a;
                constructed = true;
            }
        }
        finally
        {
            // If the flag is still false, control arrived here through an exception from the
            // store.
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns _Arg. No null check is needed because nothing is dereferenced.
    /// </summary>
    internal static unsafe CSuspMass** ForwardToConstruct(CSuspMass** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// After this call, *_Ptr and *a hold the same CSuspMass address whenever _Ptr is non-null.
    /// </summary>
    internal static unsafe void Construct(SuspMassAllocator* _Al, CSuspMass** _Ptr, CSuspMass** a)
    {
        if (_Ptr != null)
        {
            *_Ptr = *a;
        }
    }

    /// <summary>
    /// Pass-through for CBall** slot addresses.
    /// </summary>
    internal static unsafe CBall** ForwardArgument(CBall** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the CBall pointer at a into _Ptr inside try/finally. Either success or a null _Ptr
    /// sets constructed, which leaves delete for failures alone.
    /// </summary>
    internal static unsafe void PlaceConstruct(BallAllocator* _Al, CBall** _Ptr, CBall** a)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *a;
                constructed = true;
            }
        }
        finally
        {
            // delete gets _Ptr for both of its parameters.
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Same identity behaviour as ForwardArgument(CBall**).
    /// </summary>
    internal static unsafe CBall** ForwardToConstruct(CBall** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Unguarded store for CBall slots; the BallAllocator argument is ignored.
    /// </summary>
    internal static unsafe void Construct(BallAllocator* _Al, CBall** _Ptr, CBall** a)
    {
        if (_Ptr != null)
        {
            *_Ptr = *a;
        }
    }

    /// <summary>
    /// Returns the CCoincident** unchanged.
    /// </summary>
    internal static unsafe CCoincident** ForwardArgument(CCoincident** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies *a to *_Ptr for CCoincident slots. Cleanup through delete happens only if that copy
    /// throws.
    /// </summary>
    internal static unsafe void PlaceConstruct(CoincidentAllocator* _Al, CCoincident** _Ptr, CCoincident** a)
    {
        bool constructed = false;
        try
        {
            // A null destination ends the method with no write and no delete.
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *a;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns its argument untouched.
    /// </summary>
    internal static unsafe CCoincident** ForwardToConstruct(CCoincident** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Null-guarded store of a CCoincident pointer; nothing is allocated or freed.
    /// </summary>
    internal static unsafe void Construct(CoincidentAllocator* _Al, CCoincident** _Ptr, CCoincident** a)
    {
        if (_Ptr != null)
        {
            *_Ptr = *a;
        }
    }

    /// <summary>
    /// Returns the CBeam** it was given.
    /// </summary>
    internal static unsafe CBeam** ForwardArgument(CBeam** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded copy for CBeam slots. constructed stays false only on an exception, which is the one
    /// case that reaches delete.
    /// </summary>
    internal static unsafe void PlaceConstruct(BeamAllocator* _Al, CBeam** _Ptr, CBeam** a)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *a;
                // Once set, the finally block skips delete for this slot.
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Same identity as ForwardArgument(CBeam**).
    /// </summary>
    internal static unsafe CBeam** ForwardToConstruct(CBeam** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Afterwards both slots hold one CBeam address; the CBeam object itself is not duplicated.
    /// </summary>
    internal static unsafe void Construct(BeamAllocator* _Al, CBeam** _Ptr, CBeam** a)
    {
        if (_Ptr != null)
        {
            *_Ptr = *a;
        }
    }

    /// <summary>
    /// Pass-through for CMass** addresses.
    /// </summary>
    internal static unsafe CMass** ForwardArgument(CMass** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the CMass pointer at a into _Ptr under try/finally, deleting _Ptr if the copy throws.
    /// </summary>
    internal static unsafe void PlaceConstruct(MassAllocator* _Al, CMass** _Ptr, CMass** a)
    {
        bool constructed = false;
        try
        {
            // No slot means nothing to write, and the flag prevents delete on null.
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *a;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns _Arg unchanged.
    /// </summary>
    internal static unsafe CMass** ForwardToConstruct(CMass** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Null-guarded CMass pointer store; the allocator is not consulted.
    /// </summary>
    internal static unsafe void Construct(MassAllocator* _Al, CMass** _Ptr, CMass** a)
    {
        if (_Ptr != null)
        {
            *_Ptr = *a;
        }
    }

    /// <summary>
    /// Returns the CSpring** unchanged.
    /// </summary>
    internal static unsafe CSpring** ForwardArgument(CSpring** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store for CSpring slots, with delete on _Ptr only on the exception path.
    /// </summary>
    internal static unsafe void PlaceConstruct(SpringAllocator* _Al, CSpring** _Ptr, CSpring** a)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *a;
                // Set only when the store completed.
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Identity, as with ForwardArgument(CSpring**).
    /// </summary>
    internal static unsafe CSpring** ForwardToConstruct(CSpring** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes *a into *_Ptr when _Ptr is non-null; a is not read otherwise.
    /// </summary>
    internal static unsafe void Construct(SpringAllocator* _Al, CSpring** _Ptr, CSpring** a)
    {
        if (_Ptr != null)
        {
            *_Ptr = *a;
        }
    }

    /// <summary>
    /// Returns the CAset** unchanged.
    /// </summary>
    internal static unsafe CAset** ForwardArgument(CAset** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded copy for CAset slots. A null _Ptr or a completed copy both leave constructed true.
    /// </summary>
    internal static unsafe void PlaceConstruct(AsetAllocator* _Al, CAset** _Ptr, CAset** a)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *a;
                constructed = true;
            }
        }
        finally
        {
            // When this test passes, the copy threw and the slot is handed to delete.
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Same identity as ForwardArgument(CAset**).
    /// </summary>
    internal static unsafe CAset** ForwardToConstruct(CAset** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Unguarded CAset pointer store; the AsetAllocator argument is unused.
    /// </summary>
    internal static unsafe void Construct(AsetAllocator* _Al, CAset** _Ptr, CAset** a)
    {
        if (_Ptr != null)
        {
            *_Ptr = *a;
        }
    }

    /// <summary>
    /// Returns the CMaterial** it received.
    /// </summary>
    internal static unsafe CMaterial** ForwardArgument(CMaterial** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies *a to *_Ptr for CMaterial slots, deleting _Ptr if that copy throws.
    /// </summary>
    internal static unsafe void PlaceConstruct(MaterialAllocator* _Al, CMaterial** _Ptr, CMaterial** a)
    {
        bool constructed = false;
        try
        {
            // A null slot is skipped without error.
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *a;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns _Arg unchanged.
    /// </summary>
    internal static unsafe CMaterial** ForwardToConstruct(CMaterial** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Null-guarded CMaterial pointer store; the source slot is left as it was.
    /// </summary>
    internal static unsafe void Construct(MaterialAllocator* _Al, CMaterial** _Ptr, CMaterial** a)
    {
        if (_Ptr != null)
        {
            *_Ptr = *a;
        }
    }

    /// <summary>
    /// Pass-through for CpreClean** addresses.
    /// </summary>
    internal static unsafe CpreClean** ForwardArgument(CpreClean** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store for CpreClean slots, with the usual delete on a throwing copy.
    /// </summary>
    internal static unsafe void PlaceConstruct(PreCleanAllocator* _Al, CpreClean** _Ptr, CpreClean** a)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *a;
                // Set after the write so that the finally block sees success.
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Identity, as with ForwardArgument(CpreClean**).
    /// </summary>
    internal static unsafe CpreClean** ForwardToConstruct(CpreClean** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes the CpreClean pointer at a into _Ptr when _Ptr is non-null.
    /// </summary>
    internal static unsafe void Construct(PreCleanAllocator* _Al, CpreClean** _Ptr, CpreClean** a)
    {
        if (_Ptr != null)
        {
            *_Ptr = *a;
        }
    }

    /// <summary>
    /// Returns the CPinParams** unchanged.
    /// </summary>
    internal static unsafe CPinParams** ForwardArgument(CPinParams** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded copy for CPinParams slots. delete runs on _Ptr only when the copy throws.
    /// </summary>
    internal static unsafe void PlaceConstruct(PinParamsAllocator* _Al, CPinParams** _Ptr, CPinParams** a)
    {
        bool constructed = false;
        try
        {
            // A null destination exits with nothing written and nothing deleted.
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *a;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Same identity as ForwardArgument(CPinParams**).
    /// </summary>
    internal static unsafe CPinParams** ForwardToConstruct(CPinParams** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Unguarded CPinParams pointer store; the allocator is ignored.
    /// </summary>
    internal static unsafe void Construct(PinParamsAllocator* _Al, CPinParams** _Ptr, CPinParams** a)
    {
        if (_Ptr != null)
        {
            *_Ptr = *a;
        }
    }

    /// <summary>
    /// Returns the CPadParams** unchanged.
    /// </summary>
    internal static unsafe CPadParams** ForwardArgument(CPadParams** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Overload keyed to PadParamsAllocator2. It otherwise matches PlaceConstruct for the other
    /// pad-parameter allocator, apart from naming the source slot a.
    /// </summary>
    internal static unsafe void PlaceConstruct(PadParamsAllocator2* _Al, CPadParams** _Ptr, CPadParams** a)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *a;
                // Reached only after the copy completes.
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Identity, as with ForwardArgument(CPadParams**).
    /// </summary>
    internal static unsafe CPadParams** ForwardToConstruct(CPadParams** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Store for PadParamsAllocator2 callers; it has the same effect as the Construct taking
    /// PadParamsAllocator.
    /// </summary>
    internal static unsafe void Construct(PadParamsAllocator2* _Al, CPadParams** _Ptr, CPadParams** a)
    {
        if (_Ptr != null)
        {
            *_Ptr = *a;
        }
    }

    /// <summary>
    /// Returns _Arg unchanged, exactly as PassValue(CBallParams**) does.
    /// </summary>
    internal static unsafe CBallParams** ForwardArgument(CBallParams** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded copy for CBallParams slots with BallParamsAllocator2; delete runs on _Ptr if the
    /// copy throws.
    /// </summary>
    internal static unsafe void PlaceConstruct(BallParamsAllocator2* _Al, CBallParams** _Ptr, CBallParams** a)
    {
        bool constructed = false;
        try
        {
            // A null slot is accepted and left alone.
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *a;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Same identity as ForwardArgument(CBallParams**).
    /// </summary>
    internal static unsafe CBallParams** ForwardToConstruct(CBallParams** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Null-guarded store; it has the same effect as the BallParamsAllocator overload of Construct.
    /// </summary>
    internal static unsafe void Construct(BallParamsAllocator2* _Al, CBallParams** _Ptr, CBallParams** a)
    {
        if (_Ptr != null)
        {
            *_Ptr = *a;
        }
    }

    /// <summary>
    /// Returns _Arg unchanged, matching PassValue(CSuspMassParams**).
    /// </summary>
    internal static unsafe CSuspMassParams** ForwardArgument(CSuspMassParams** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded copy for CSuspMassParams slots with SuspMassParamsAllocator2.
    /// </summary>
    internal static unsafe void PlaceConstruct(SuspMassParamsAllocator2* _Al, CSuspMassParams** _Ptr, CSuspMassParams** a)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *a;
                // Set after the write, which keeps delete out of the normal path.
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Identity pass-through.
    /// </summary>
    internal static unsafe CSuspMassParams** ForwardToConstruct(CSuspMassParams** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Null-guarded CSuspMassParams store; the allocator is unused.
    /// </summary>
    internal static unsafe void Construct(SuspMassParamsAllocator2* _Al, CSuspMassParams** _Ptr, CSuspMassParams** a)
    {
        if (_Ptr != null)
        {
            *_Ptr = *a;
        }
    }

    /// <summary>
    /// Returns _Arg unchanged, matching PassValue(CBeamProps**).
    /// </summary>
    internal static unsafe CBeamProps** ForwardArgument(CBeamProps** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded copy for CBeamProps slots with BeamPropsAllocator2, deleting _Ptr if the copy
    /// throws.
    /// </summary>
    internal static unsafe void PlaceConstruct(BeamPropsAllocator2* _Al, CBeamProps** _Ptr, CBeamProps** a)
    {
        bool constructed = false;
        try
        {
            // With a null destination, neither a write nor a delete happens.
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *a;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Identity pass-through.
    /// </summary>
    internal static unsafe CBeamProps** ForwardToConstruct(CBeamProps** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Null-guarded CBeamProps store; BeamPropsAllocator2 is not read.
    /// </summary>
    internal static unsafe void Construct(BeamPropsAllocator2* _Al, CBeamProps** _Ptr, CBeamProps** a)
    {
        if (_Ptr != null)
        {
            *_Ptr = *a;
        }
    }

    /// <summary>
    /// Returns _Arg unchanged, matching PassValue(CPadNodes**).
    /// </summary>
    internal static unsafe CPadNodes** ForwardArgument(CPadNodes** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded copy for CPadNodes slots with PadNodesAllocator2.
    /// </summary>
    internal static unsafe void PlaceConstruct(PadNodesAllocator2* _Al, CPadNodes** _Ptr, CPadNodes** a)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *a;
                // Set only when the copy completed.
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Identity pass-through.
    /// </summary>
    internal static unsafe CPadNodes** ForwardToConstruct(CPadNodes** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Null-guarded CPadNodes store for PadNodesAllocator2 callers.
    /// </summary>
    internal static unsafe void Construct(PadNodesAllocator2* _Al, CPadNodes** _Ptr, CPadNodes** a)
    {
        if (_Ptr != null)
        {
            *_Ptr = *a;
        }
    }

    /// <summary>
    /// Stores the Cpin pointer found at _Val into _Ptr, skipping the store when _Ptr is null. Its
    /// effect is the same as Construct(PinAllocator*, ...).
    /// </summary>
    internal static unsafe void ConstructFromValue(PinAllocator* a, Cpin** _Ptr, Cpin** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// Same effect as Construct for Cpad slots; _Val is read only when _Ptr is non-null.
    /// </summary>
    internal static unsafe void ConstructFromValue(PadAllocator* a, Cpad** _Ptr, Cpad** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// Copies *_Val to *_Ptr for CSuspMass slots. Unlike PlaceConstructValue, it has no exception
    /// handling.
    /// </summary>
    internal static unsafe void ConstructFromValue(SuspMassAllocator* a, CSuspMass** _Ptr, CSuspMass** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// CBall version; a null destination makes the call a no-op.
    /// </summary>
    internal static unsafe void ConstructFromValue(BallAllocator* a, CBall** _Ptr, CBall** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// CCoincident version of the null-guarded store.
    /// </summary>
    internal static unsafe void ConstructFromValue(CoincidentAllocator* a, CCoincident** _Ptr, CCoincident** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// For CBeam slots: afterwards both slots hold one address, and the CBeam object itself is not
    /// duplicated.
    /// </summary>
    internal static unsafe void ConstructFromValue(BeamAllocator* a, CBeam** _Ptr, CBeam** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// CMass version; the allocator is not consulted.
    /// </summary>
    internal static unsafe void ConstructFromValue(MassAllocator* a, CMass** _Ptr, CMass** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// CSpring version of the same null-guarded store.
    /// </summary>
    internal static unsafe void ConstructFromValue(SpringAllocator* a, CSpring** _Ptr, CSpring** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// CAset version; it behaves like Construct(AsetAllocator*, ...).
    /// </summary>
    internal static unsafe void ConstructFromValue(AsetAllocator* a, CAset** _Ptr, CAset** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// CMaterial version; the source slot is left unchanged.
    /// </summary>
    internal static unsafe void ConstructFromValue(MaterialAllocator* a, CMaterial** _Ptr, CMaterial** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// CpreClean version; nothing is allocated or freed.
    /// </summary>
    internal static unsafe void ConstructFromValue(PreCleanAllocator* a, CpreClean** _Ptr, CpreClean** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// CPinParams version of the null-guarded store.
    /// </summary>
    internal static unsafe void ConstructFromValue(PinParamsAllocator* a, CPinParams** _Ptr, CPinParams** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// CPadParams version, keyed to PadParamsAllocator2.
    /// </summary>
    internal static unsafe void ConstructFromValue(PadParamsAllocator2* a, CPadParams** _Ptr, CPadParams** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// CBallParams version for BallParamsAllocator2.
    /// </summary>
    internal static unsafe void ConstructFromValue(BallParamsAllocator2* a, CBallParams** _Ptr, CBallParams** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// CSuspMassParams version for SuspMassParamsAllocator2.
    /// </summary>
    internal static unsafe void ConstructFromValue(SuspMassParamsAllocator2* a, CSuspMassParams** _Ptr, CSuspMassParams** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// CBeamProps version for BeamPropsAllocator2.
    /// </summary>
    internal static unsafe void ConstructFromValue(BeamPropsAllocator2* a, CBeamProps** _Ptr, CBeamProps** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// CPadNodes version for PadNodesAllocator2.
    /// </summary>
    internal static unsafe void ConstructFromValue(PadNodesAllocator2* a, CPadNodes** _Ptr, CPadNodes** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// The tag carries no data; only its type is passed along with the range.
    /// </summary>
    internal static unsafe StringStorage* UninitializedMove(std.StringMoveIterator _First, std.StringMoveIterator _Last, StringStorage* _Dest, std.StringAllocator* _Al)
    {
        // Returns whatever MoveConstructStrings returns for the destination. The elements in [_First, _Last) are 32
        // bytes apart, matching Increment.
        return MoveConstructStrings(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Same guarded store as PlaceConstruct(PinAllocator*, ...) with the source slot named b. Given
    /// identical arguments, the two give identical results.
    /// </summary>
    internal static unsafe void PlaceConstructValue(PinAllocator* a, Cpin** _Ptr, Cpin** b)
    {
        bool constructed = false;
        try
        {
            // A null destination sets the flag and returns without writing.
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *b;
                constructed = true;
            }
        }
        finally
        {
            // Still false here only when the store threw; delete then receives _Ptr.
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Guarded store for Cpad slots, identical in effect to PlaceConstruct(PadAllocator*, ...).
    /// </summary>
    internal static unsafe void PlaceConstructValue(PadAllocator* a, Cpad** _Ptr, Cpad** b)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *b;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Guarded store for CSuspMass slots; a throwing copy leads to delete on _Ptr.
    /// </summary>
    internal static unsafe void PlaceConstructValue(SuspMassAllocator* a, CSuspMass** _Ptr, CSuspMass** b)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *b;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Guarded store for CBall slots. Success and a null destination both bypass delete.
    /// </summary>
    internal static unsafe void PlaceConstructValue(BallAllocator* a, CBall** _Ptr, CBall** b)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *b;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Guarded store for CCoincident slots.
    /// </summary>
    internal static unsafe void PlaceConstructValue(CoincidentAllocator* a, CCoincident** _Ptr, CCoincident** b)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *b;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Guarded store for CBeam slots; after success, *_Ptr equals *b.
    /// </summary>
    internal static unsafe void PlaceConstructValue(BeamAllocator* a, CBeam** _Ptr, CBeam** b)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *b;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Guarded store for CMass slots.
    /// </summary>
    internal static unsafe void PlaceConstructValue(MassAllocator* a, CMass** _Ptr, CMass** b)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *b;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Guarded store for CSpring slots; the allocator argument is not used.
    /// </summary>
    internal static unsafe void PlaceConstructValue(SpringAllocator* a, CSpring** _Ptr, CSpring** b)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *b;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Guarded store for CAset slots.
    /// </summary>
    internal static unsafe void PlaceConstructValue(AsetAllocator* a, CAset** _Ptr, CAset** b)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *b;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Guarded store for CMaterial slots.
    /// </summary>
    internal static unsafe void PlaceConstructValue(MaterialAllocator* a, CMaterial** _Ptr, CMaterial** b)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *b;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Guarded store for CpreClean slots.
    /// </summary>
    internal static unsafe void PlaceConstructValue(PreCleanAllocator* a, CpreClean** _Ptr, CpreClean** b)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *b;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Guarded store for CPinParams slots.
    /// </summary>
    internal static unsafe void PlaceConstructValue(PinParamsAllocator* a, CPinParams** _Ptr, CPinParams** b)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *b;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Guarded store for CPadParams slots via PadParamsAllocator2.
    /// </summary>
    internal static unsafe void PlaceConstructValue(PadParamsAllocator2* a, CPadParams** _Ptr, CPadParams** b)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *b;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Guarded store for CBallParams slots via BallParamsAllocator2.
    /// </summary>
    internal static unsafe void PlaceConstructValue(BallParamsAllocator2* a, CBallParams** _Ptr, CBallParams** b)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *b;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Guarded store for CSuspMassParams slots via SuspMassParamsAllocator2.
    /// </summary>
    internal static unsafe void PlaceConstructValue(SuspMassParamsAllocator2* a, CSuspMassParams** _Ptr, CSuspMassParams** b)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *b;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Guarded store for CBeamProps slots via BeamPropsAllocator2.
    /// </summary>
    internal static unsafe void PlaceConstructValue(BeamPropsAllocator2* a, CBeamProps** _Ptr, CBeamProps** b)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *b;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Guarded store for CPadNodes slots via PadNodesAllocator2; delete runs on _Ptr only if the
    /// copy throws.
    /// </summary>
    internal static unsafe void PlaceConstructValue(PadNodesAllocator2* a, CPadNodes** _Ptr, CPadNodes** b)
    {
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *b;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// The body matches UninitializedMove line for line, so the two can be exchanged without
    /// changing behaviour. Nothing here inspects the range before forwarding.
    /// </summary>
    internal static unsafe StringStorage* UninitializedMoveUnchecked(std.StringMoveIterator _First, std.StringMoveIterator _Last, StringStorage* _Dest, std.StringAllocator* _Al)
    {
        return MoveConstructStrings(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Reads the address held in the first eight bytes of each iterator, subtracts them, and shifts
    /// right by 5. C# binds the shift more loosely than the minus, so the whole difference is
    /// shifted, and with 32-byte elements the result is an element count. Example: addresses 0x1040
    /// and 0x1000 differ by 64, giving 2. The shift is arithmetic, so if a lies behind _Right the
    /// result is negative, and a difference of -40 gives -2.
    /// </summary>
    internal static unsafe long Distance(SequenceIterator* a, std.SequenceConstIterator* _Right)
    {
        return *(long*)a - *(long*)_Right >> 5;
    }

    /// <summary>
    /// Same computation for two const iterators. A positive result means a lies that many 32-byte
    /// elements past _Right.
    /// </summary>
    internal static unsafe long Distance(std.SequenceConstIterator* a, std.SequenceConstIterator* _Right)
    {
        return *(long*)a - *(long*)_Right >> 5;
    }

    /// <summary>
    /// Neither argument is read. The returned tag has the same type that UninitializedMove passes
    /// to MoveConstructStrings.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(std.StringMoveIterator* A_0, StringStorage** A_1)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Reinterprets the iterator's first eight bytes as the current StringStorage address and
    /// returns that address, so writes through the result reach the sequence itself.
    /// </summary>
    internal static unsafe StringStorage* Dereference(std.StringMoveIterator* a)
    {
        return *(StringStorage**)a;
    }

    /// <summary>
    /// Advances the iterator in place by one 32-byte element and returns the same iterator pointer
    /// so the call can be chained. The stride has to match Distance's shift by 5, since 2^5 = 32.
    /// </summary>
    internal static unsafe std.StringMoveIterator* Increment(std.StringMoveIterator* a)
    {
        *(long*)a = *(long*)a + 32L;
        return a;
    }

    /// <summary>
    /// Same first-eight-bytes read as the StringMoveIterator Dereference, applied to a
    /// SequenceIterator.
    /// </summary>
    internal static unsafe StringStorage* Dereference(SequenceIterator* a)
    {
        return *(StringStorage**)a;
    }

    /// <summary>
    /// Adds 32 to the stored address. For an iterator at 0x1000, one call moves it to 0x1020, and
    /// Distance against a const iterator left at 0x1000 then reports 1.
    /// </summary>
    internal static unsafe SequenceIterator* Increment(SequenceIterator* a)
    {
        *(long*)a = *(long*)a + 32L;
        return a;
    }

    /// <summary>
    /// Takes a snapshot of hrv's current value. hrv must be assigned first, and a later change to
    /// hrv needs this call again. Example: an hrv of 1000 gives an hrq of 900.
    /// </summary>
    internal static void InitializeOffsetBy100()
    {
        hrq = hrv - 100u;
    }

    /// <summary>
    /// Same pattern with an offset of 500: an hrv of 1000 gives an hrm of 500. hrm does not follow
    /// later changes to hrv.
    /// </summary>
    internal static void InitializeOffsetBy500()
    {
        hrm = hrv - 500u;
    }

    /// <summary>
    /// Derives hsp as hst minus 100, so an hst of 250 gives 150. This second pair of initializers
    /// mirrors the first, using hst in place of hrv.
    /// </summary>
    internal static void InitializeSecondOffsetBy100()
    {
        hsp = hst - 100u;
    }

    /// <summary>
    /// Derives hsl as hst minus 500 at call time, so an hst of 800 gives 300. Run it again after
    /// hst changes.
    /// </summary>
    internal static void InitializeSecondOffsetBy500()
    {
        hsl = hst - 500u;
    }

    internal static unsafe void Release(BoundaryConditionAllocator* a)
    {
        // All release work is done in TidyBoundaryConditionList. This wrapper adds no checks of its own.
        TidyBoundaryConditionList(a);
    }

    /// <summary>
    /// Computes the address of slot _Pos as the base pointer held in the allocator's first eight
    /// bytes plus 8 bytes per slot. With base 0x2000 and _Pos 3, the result is 0x2018. _Pos is not
    /// compared with any size, so callers must keep it within the allocated slots.
    /// </summary>
    internal static unsafe CboundaryCondition** ElementAt(BoundaryConditionAllocator* a, ulong _Pos)
    {
        return (CboundaryCondition**)((long)(_Pos * 8uL) + *(long*)a);
    }

    /// <summary>
    /// The body is empty: both slot pointers are accepted and the call changes nothing.
    /// </summary>
    internal static unsafe void OrphanRange(BoundaryConditionAllocator* a, CboundaryCondition** A_0, CboundaryCondition** A_1)
    {
    }

    /// <summary>
    /// Returns the allocator pointer it was given.
    /// </summary>
    internal static unsafe BoundaryConditionAllocatorRebound* GetAllocator(BoundaryConditionAllocatorRebound* a)
    {
        return a;
    }

    /// <summary>
    /// Discards the proxy argument and returns b, the size allocator the caller already passed.
    /// </summary>
    internal static unsafe BoundaryConditionSizeAllocator* SelectAllocator(std.BoundaryConditionAllocatorProxy* a, BoundaryConditionSizeAllocator* b)
    {
        return b;
    }

    /// <summary>
    /// 2^61 - 1 is the largest count whose byte size, at 8 bytes per element, fits in a 64-bit
    /// unsigned value: (2^61 - 1) * 8 = 2^64 - 8.
    /// </summary>
    internal static unsafe ulong MaxSize(BoundaryConditionAllocator* a)
    {
        return 2305843009213693951uL;
    }

    /// <summary>
    /// The body is empty. The range holds plain pointers, so no per-element teardown runs, and the
    /// boundary-condition objects they point to are not released by this call.
    /// </summary>
    internal static unsafe void DestroyRange(BoundaryConditionAllocator* a, CboundaryCondition** _First, CboundaryCondition** _Last)
    {
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe BoundaryConditionSizeAllocator* GetAllocator(BoundaryConditionSizeAllocator* a)
    {
        return a;
    }

    /// <summary>
    /// _Count is not used: the block is released by a single delete on its start address, whatever
    /// count is passed.
    /// </summary>
    internal static unsafe void Deallocate(BoundaryConditionSizeAllocator* a, CboundaryCondition** _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Same release path as the size-allocator overload. A null _Ptr, which Allocate returns for a
    /// count of zero, is passed to delete as it is.
    /// </summary>
    internal static unsafe void Deallocate(BoundaryConditionAllocatorRebound* a, CboundaryCondition** _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe CboundaryCondition** Allocate(BoundaryConditionSizeAllocator* a, ulong _Count)
    {
        void* block = null;
        if (_Count != 0uL)
        {
            if (MaxSize(a) < _Count)
            {
                ThrowBadAlloc();
                return null;
            }
            block = @new(_Count * 8uL);
            if (block == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (CboundaryCondition**)block;
    }

    internal static unsafe ulong MaxSize(BoundaryConditionSizeAllocator* a)
    {
        // Allocate enforces this 2^61 - 1 bound, so size checks and allocation agree.
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Same steps as the size-allocator Allocate, using this allocator's MaxSize overload. For
    /// example, a count of 1 allocates 8 bytes and a count of 0 returns null.
    /// </summary>
    internal static unsafe CboundaryCondition** Allocate(BoundaryConditionAllocatorRebound* a, ulong _Count)
    {
        void* block = null;
        if (_Count != 0uL)
        {
            if (MaxSize(a) < _Count)
            {
                ThrowBadAlloc();
                return null;
            }
            block = @new(_Count * 8uL);
            if (block == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (CboundaryCondition**)block;
    }

    internal static unsafe ulong MaxSize(BoundaryConditionAllocatorRebound* _Al)
    {
        // Allocate tests its count against this bound, so a count that passes here is never
        // rejected there.
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Same 2^61 - 1 limit as MaxSize for this allocator, so the two report equal bounds.
    /// </summary>
    internal static unsafe ulong MaxElementCount(BoundaryConditionAllocatorRebound* a)
    {
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Returns the boundary-condition slot address unchanged.
    /// </summary>
    internal static unsafe CboundaryCondition** PassValue(CboundaryCondition** _Val)
    {
        return _Val;
    }
}
