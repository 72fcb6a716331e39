internal unsafe partial class Module1
{
    internal static std.StringStorage* AllocateRecords(std.StringAllocator2* a, ulong _Count)
    {
        // Starting at null is what makes the zero-count path return null without touching @new.
        void* _Ptr = null;
        if (_Count != 0)
        {
            // MaxRecordCount, 576460752303423487, is (2^64 - 1) / 32 rounded down. Any larger count
            // makes _Count * 32 wrap past ulong, which would request a smaller block than intended.
            if (_Count > MaxRecordCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            // The multiplication cannot wrap at this point because counts above the bound were
            // already turned away.
            _Ptr = @new(_Count * 32ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (std.StringStorage*)_Ptr;
    }

    /// <summary>
    /// Gives the same value as the std.StringAllocator2 overload of MaxRecordCount and as
    /// MaxBlockCount. The allocator argument is never read, so any instance, including null, gets
    /// this bound.
    /// </summary>
    internal static ulong MaxRecordCount(std.StringAllocator3* a)
    {
        return 576460752303423487;
    }

    /// <summary>
    /// The result depends only on b; the tree allocator passed as a is not read.
    /// </summary>
    internal static std.TreeNodeAllocatorA* PassThroughNodeAllocator(std.TreeAllocatorA* a, std.TreeNodeAllocatorA* b)
    {
        return b;
    }

    internal static void FreeNodes(std.TreeNodeAllocatorA* a, std.TreeNodeA* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Frees only the array of pointers at _Ptr. The float** values stored in it, and anything they
    /// point to, are left alone.
    /// </summary>
    internal static void FreePointerArray(std.FloatPtrPtrAllocator* a, float*** _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Reads the tree object's first pointer-sized field as a node pointer and returns it
    /// unchanged. GetFirstSlot and GetLastSlot read the same field before stepping into the node it
    /// names.
    /// </summary>
    internal static std.TreeNodeB** ReadHeadPointer(std.TreeB* a)
    {
        return *(std.TreeNodeB***)a;
    }

    internal static std.TreeNodeAllocatorB* PassThroughNodeAllocator(std.TreeAllocatorB* a, std.TreeNodeAllocatorB* b)
    {
        return b;
    }

    internal static void FreeNodes(std.TreeNodeAllocatorB* a, std.TreeNodeB* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Reinterprets the node's address as the address of its first pointer field, so a write
    /// through the result changes the node's first link.
    /// </summary>
    internal static std.TreeNodeB** CastNodeToHandle(std.TreeNodeB* _Pnode)
    {
        return (std.TreeNodeB**)_Pnode;
    }

    /// <summary>
    /// Stores the node pointer in the iterator's first field and returns the iterator for chaining.
    /// _Plist is not stored, so the iterator keeps no link back to its owner. IterEquals,
    /// IterNotEquals and GetIteratorNode read this same field.
    /// </summary>
    internal static std.TreeIteratorB* InitNodeIterator(std.TreeIteratorB* a, std.TreeNodeB* _Pnode, std.TreeOwnerB* _Plist)
    {
        *(std.TreeNodeB**)a = _Pnode;
        return a;
    }

    /// <summary>
    /// Compares only the node addresses held by the two iterators. Two iterators built from
    /// different owners still compare equal when they hold the same node.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IterEquals(std.TreeIteratorB2* a, std.TreeIteratorB2* _Right)
    {
        return *(std.TreeNodeB**)a == *(std.TreeNodeB**)_Right;
    }

    /// <summary>
    /// The exact negation of IterEquals. It uses the same field, so for any pair exactly one of the
    /// two returns true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IterNotEquals(std.TreeIteratorB2* a, std.TreeIteratorB2* _Right)
    {
        return *(std.TreeNodeB**)a != *(std.TreeNodeB**)_Right;
    }

    /// <summary>
    /// Same layout as the TreeIteratorB overload: the iterator's first field holds the node, and
    /// _Plist is dropped.
    /// </summary>
    internal static std.TreeIteratorA* InitNodeIterator(std.TreeIteratorA* a, std.TreeNodeA* _Pnode, std.TreeOwnerA* _Plist)
    {
        *(std.TreeNodeA**)a = _Pnode;
        return a;
    }

    /// <summary>
    /// Returns b. The first argument is not read.
    /// </summary>
    internal static std.ElementListGraphicsAllocator* PassThroughAllocator(std.ElementListGraphicsAllocator* a, std.ElementListGraphicsAllocator* b)
    {
        return b;
    }

    /// <summary>
    /// Returns a without reading A_0, so no state moves from the source. The destination stays as
    /// it was and comes back for chaining.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static std.ElementListGraphicsAllocator* AssignAllocator(std.ElementListGraphicsAllocator* a, std.ElementListGraphicsAllocator* A_0)
    {
        return a;
    }

    internal static ElementListGraphics** AllocateElementListGraphics(std.ElementListGraphicsAllocator* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            // MaxElementCount, 2^61 - 1, is the largest count whose 8-byte size, _Count * 8, stays
            // within ulong.
            if (_Count > MaxElementCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 8ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (ElementListGraphics**)_Ptr;
    }

    /// <summary>
    /// Same value as the std.ElementListGraphicsAllocator overload. This one takes the
    /// pointer-allocator type.
    /// </summary>
    internal static ulong MaxElementCount(std.ElementListGraphicsPtrAllocator* a)
    {
        return 2305843009213693951;
    }

    internal static std.CbcGraphicsAllocator* PassThroughAllocator(std.CbcGraphicsAllocator* a, std.CbcGraphicsAllocator* b)
    {
        return b;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.CbcGraphicsAllocator* AssignAllocator(std.CbcGraphicsAllocator* a, std.CbcGraphicsAllocator* A_0)
    {
        return a;
    }

    /// <summary>
    /// Same pattern as AllocateElementListGraphics. The bound comes from the MaxCbcCount overload
    /// for std.CbcGraphicsAllocator, 2^61 - 1, so _Count * 8 stays at most 2^64 - 8.
    /// </summary>
    internal static CbcGraphics** AllocateCbcGraphics(std.CbcGraphicsAllocator* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxCbcCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 8ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (CbcGraphics**)_Ptr;
    }

    /// <summary>
    /// Same 2^61 - 1 bound as every other 8-byte pointer allocator in this class.
    /// </summary>
    internal static ulong MaxCbcCount(std.CbcGraphicsPtrAllocator* a)
    {
        return 2305843009213693951;
    }

    internal static std.GraphicsAllocator* PassThroughAllocator(std.GraphicsAllocator* a, std.GraphicsAllocator* b)
    {
        return b;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.GraphicsAllocator* AssignAllocator(std.GraphicsAllocator* a, std.GraphicsAllocator* A_0)
    {
        return a;
    }

    /// <summary>
    /// Frees only the pointer array. The ComponentGraphics objects its slots point to are not
    /// released here.
    /// </summary>
    internal static void FreeComponentGraphics(std.GraphicsAllocator* a, ComponentGraphics** _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static ComponentGraphics** AllocateComponentGraphics(std.GraphicsAllocator* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxComponentCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 8ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (ComponentGraphics**)_Ptr;
    }

    internal static ulong MaxComponentCount(std.GraphicsPtrAllocator* a)
    {
        return 2305843009213693951;
    }

    /// <summary>
    /// Frees the block at _Ptr with one delete; count does not affect what is released.
    /// </summary>
    internal static void FreeBcGraphics(std.GraphicsStructAllocator* a, bcGraphicsStruct* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static std.GraphicsStructAllocatorPt* PassThroughAllocator(std.GraphicsStructAllocatorPt* a)
    {
        return a;
    }

    /// <summary>
    /// The slots hold raw CfeaSet pointers, so destroying a range does nothing. Any range,
    /// including an empty one where _First equals _Last, is a no-op, and the CfeaSet objects
    /// pointed to stay alive.
    /// </summary>
    internal static void DestroyCfeaRange(std.CfeaSetListHandle* a, CfeaSet** _First, CfeaSet** _Last)
    {
    }

    internal static std.CfeaSetAllocator2* PassThroughAllocator(std.CfeaSetAllocator2* a)
    {
        return a;
    }

    /// <summary>
    /// The bound comes from the MaxCfeaSetCount overload for std.CfeaSetAllocator. The overload
    /// taking std.CfeaSetAllocator2 works the same way with the same 2^61 - 1 limit.
    /// </summary>
    internal static CfeaSet** AllocateCfeaSets(std.CfeaSetAllocator* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxCfeaSetCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 8ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (CfeaSet**)_Ptr;
    }

    /// <summary>
    /// Releases the pointer array only. Each CfeaSet it referenced is left alone.
    /// </summary>
    internal static void FreeCfeaSets(std.CfeaSetAllocator* a, CfeaSet** _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal static ulong MaxCfeaSetCount(std.CfeaSetAllocator* a)
    {
        return 2305843009213693951;
    }

    /// <summary>
    /// Empty body, because Materials slots are plain pointers. The pointed-to objects survive any
    /// range passed here.
    /// </summary>
    internal static void DestroyMaterialsRange(std.MaterialsListHandle* a, Materials** _First, Materials** _Last)
    {
    }

    internal static std.MaterialsAllocator2* PassThroughAllocator(std.MaterialsAllocator2* a)
    {
        return a;
    }

    internal static Materials** AllocateMaterials(std.MaterialsAllocator* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxMaterialsCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 8ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (Materials**)_Ptr;
    }

    internal static void FreeMaterials(std.MaterialsAllocator* a, Materials** _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal static ulong MaxMaterialsCount(std.MaterialsAllocator* a)
    {
        return 2305843009213693951;
    }

    /// <summary>
    /// Empty body, because CProperty slots are plain pointers with nothing to destroy.
    /// </summary>
    internal static void DestroyPropertyRange(std.PropertyListHandle* a, CProperty** _First, CProperty** _Last)
    {
    }

    internal static std.PropertyAllocator2* PassThroughAllocator(std.PropertyAllocator2* a)
    {
        return a;
    }

    internal static CProperty** AllocateProperties(std.PropertyAllocator* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxPropertyCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 8ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (CProperty**)_Ptr;
    }

    internal static void FreeProperties(std.PropertyAllocator* a, CProperty** _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal static ulong MaxPropertyCount(std.PropertyAllocator* a)
    {
        return 2305843009213693951;
    }

    /// <summary>
    /// Returns the second allocator; a is not read.
    /// </summary>
    internal static std.PinAllocator2* PassThroughAllocator(std.PinAllocator2* a, std.PinAllocator2* b)
    {
        return b;
    }

    internal static std.PinAllocator2* PassThroughAllocator(std.PinAllocator2* a)
    {
        return a;
    }

    /// <summary>
    /// Returns a and reads nothing from A_0.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static std.PinAllocator2* AssignAllocator(std.PinAllocator2* a, std.PinAllocator2* A_0)
    {
        return a;
    }

    internal static void FreeCpins(std.PinAllocator2* a, Cpin** _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Because a is a std.PinAllocator2, the bound comes from the MaxCpinCount overload for that
    /// type, not the std.PinPtrAllocator one just below. Both return 2^61 - 1, so the limit is the
    /// same either way.
    /// </summary>
    internal static Cpin** AllocateCpins(std.PinAllocator2* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxCpinCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 8ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (Cpin**)_Ptr;
    }

    internal static ulong MaxCpinCount(std.PinPtrAllocator* a)
    {
        return 2305843009213693951;
    }

    internal static std.PadAllocator2* PassThroughAllocator(std.PadAllocator2* a, std.PadAllocator2* b)
    {
        return b;
    }

    internal static std.PadAllocator2* PassThroughAllocator(std.PadAllocator2* a)
    {
        return a;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.PadAllocator2* AssignAllocator(std.PadAllocator2* a, std.PadAllocator2* A_0)
    {
        return a;
    }

    internal static void FreeCpads(std.PadAllocator2* a, Cpad** _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Same shape as AllocateCpins. MaxCpadCount for std.PadAllocator2 supplies the 2^61 - 1 bound.
    /// </summary>
    internal static Cpad** AllocateCpads(std.PadAllocator2* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxCpadCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 8ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (Cpad**)_Ptr;
    }

    internal static ulong MaxCpadCount(std.PadPtrAllocator* a)
    {
        return 2305843009213693951;
    }

    internal static std.SuspMassAllocator2* PassThroughAllocator(std.SuspMassAllocator2* a, std.SuspMassAllocator2* b)
    {
        return b;
    }

    internal static std.SuspMassAllocator2* PassThroughAllocator(std.SuspMassAllocator2* a)
    {
        return a;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.SuspMassAllocator2* AssignAllocator(std.SuspMassAllocator2* a, std.SuspMassAllocator2* A_0)
    {
        return a;
    }

    internal static void FreeSuspMasses(std.SuspMassAllocator2* a, CSuspMass** _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Same shape as AllocateCpins, with CSuspMass slots of 8 bytes and the 2^61 - 1 bound.
    /// </summary>
    internal static CSuspMass** AllocateSuspMasses(std.SuspMassAllocator2* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxSuspMassCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 8ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (CSuspMass**)_Ptr;
    }

    internal static ulong MaxSuspMassCount(std.SuspMassPtrAllocator* a)
    {
        return 2305843009213693951;
    }

    internal static std.BallAllocator2* PassThroughAllocator(std.BallAllocator2* a, std.BallAllocator2* b)
    {
        return b;
    }

    internal static std.BallAllocator2* PassThroughAllocator(std.BallAllocator2* a)
    {
        return a;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.BallAllocator2* AssignAllocator(std.BallAllocator2* a, std.BallAllocator2* A_0)
    {
        return a;
    }

    internal static void FreeCBalls(std.BallAllocator2* a, CBall** _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Allocates CBall pointer slots, 8 bytes each. Zero returns null; an over-bound count goes to
    /// ThrowBadAlloc.
    /// </summary>
    internal static CBall** AllocateCBalls(std.BallAllocator2* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxCBallCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 8ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (CBall**)_Ptr;
    }

    internal static ulong MaxCBallCount(std.BallPtrAllocator* a)
    {
        return 2305843009213693951;
    }

    internal static std.BeamAllocator2* PassThroughAllocator(std.BeamAllocator2* a, std.BeamAllocator2* b)
    {
        return b;
    }

    internal static std.BeamAllocator2* PassThroughAllocator(std.BeamAllocator2* a)
    {
        return a;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.BeamAllocator2* AssignAllocator(std.BeamAllocator2* a, std.BeamAllocator2* A_0)
    {
        return a;
    }

    internal static void FreeCBeams(std.BeamAllocator2* a, CBeam** _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Allocates CBeam pointer slots, 8 bytes each, with the same bound and null handling as the
    /// other pointer allocators.
    /// </summary>
    internal static CBeam** AllocateCBeams(std.BeamAllocator2* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxCBeamCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 8ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (CBeam**)_Ptr;
    }

    internal static ulong MaxCBeamCount(std.BeamPtrAllocator* a)
    {
        return 2305843009213693951;
    }

    internal static std.TreeNodeAllocatorC* PassThroughAllocator(std.TreeNodeAllocatorC* a)
    {
        return a;
    }

    /// <summary>
    /// Releases the node block in one delete, like the A and B FreeNodes overloads.
    /// </summary>
    internal static void FreeNodes(std.TreeNodeAllocatorC2* a, std.TreeNodeC* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static std.TreeIteratorC* InitNodeIterator(std.TreeIteratorC* a, std.TreeNodeC* _Pnode, std.TreeOwnerC* _Plist)
    {
        *(std.TreeNodeC**)a = _Pnode;
        return a;
    }

    /// <summary>
    /// Frees the uint block in one delete; count does not change what is freed.
    /// </summary>
    internal static void FreeUints(std.UintAllocator2* a, uint* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Each element is 4 bytes, so the bound, MaxUintCount, is 2^62 - 1 = 4611686018427387903.
    /// That is the largest count for which _Count * 4 fits in ulong.
    /// </summary>
    internal static uint* AllocateUints(std.UintAllocator* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxUintCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            // Example: _Count 10 requests 40 bytes.
            _Ptr = @new(_Count * 4ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (uint*)_Ptr;
    }

    internal static ulong MaxUintCount(std.UintAllocator* a)
    {
        return 4611686018427387903;
    }

    /// <summary>
    /// Releases the block of 24-byte handles in one delete. No per-element cleanup runs here before
    /// the memory goes.
    /// </summary>
    internal static void FreeNativeHandles(std.NativeHandleDAllocator2* a, std.NativeHandleD* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Each element is 24 bytes. The bound, MaxNativeHandleCount, is 768614336404564650, (2^64 - 1) / 24
    /// rounded down, which keeps _Count * 24 from wrapping.
    /// </summary>
    internal static std.NativeHandleD* AllocateNativeHandles(std.NativeHandleDAllocator* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxNativeHandleCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            // Example: _Count 4 requests 96 bytes. At the bound, 768614336404564650 * 24 is
            // 18446744073709551600, which is 15 below ulong.MaxValue.
            _Ptr = @new(_Count * 24ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (std.NativeHandleD*)_Ptr;
    }

    internal static ulong MaxNativeHandleCount(std.NativeHandleDAllocator* a)
    {
        return 768614336404564650;
    }

    /// <summary>
    /// Follows the tree's first field to its head node and returns the address one pointer into
    /// that node. This is the same first-slot step that GetFirstSlot takes for the A and B trees.
    /// </summary>
    internal static std.TreeNodeD** GetFirstNodeSlot(std.TreeD* a)
    {
        return *(std.TreeNodeD***)a + 1;
    }

    /// <summary>
    /// Reinterprets the node address as the address of its first pointer field.
    /// </summary>
    internal static std.TreeNodeD** CastNodeToHandle(std.TreeNodeD* _Pnode)
    {
        return (std.TreeNodeD**)_Pnode;
    }

    internal static std.TreeIteratorD* InitNodeIterator(std.TreeIteratorD* a, std.TreeNodeD* _Pnode, std.TreeOwnerD* _Plist)
    {
        *(std.TreeNodeD**)a = _Pnode;
        return a;
    }

    /// <summary>
    /// Returns the address 32 bytes past the start of the node the iterator holds. For example, a
    /// node at 0x1000 gives 0x1020. The iterator must already hold a valid node.
    /// </summary>
    internal static std.TreeValueD* NodeValueOffset(std.TreeIteratorD* a)
    {
        return (std.TreeValueD*)(*(byte**)a + 32);
    }

    internal static sbyte* AllocateBytes(std.ByteAllocator* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            _Ptr = @new(_Count);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (sbyte*)_Ptr;
    }

    internal static ulong MaxByteCount(std.ByteAllocator* a)
    {
        return ulong.MaxValue;
    }

    internal static std.WideCharAllocator2* PassThroughAllocator(std.WideCharAllocator2* a, std.WideCharAllocator2* b)
    {
        return b;
    }

    /// <summary>
    /// Each char takes 2 bytes. The bound 2^63 - 1 keeps _Count * 2 at most 2^64 - 2. For example,
    /// _Count 100 requests 200 bytes.
    /// </summary>
    internal static char* AllocateChars(std.WideCharAllocator* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxCharCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 2ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (char*)_Ptr;
    }

    internal static ulong MaxCharCount(std.WideCharAllocator* a)
    {
        return 9223372036854775807;
    }

    /// <summary>
    /// The same 2^59 - 1 bound as MaxRecordCount; the argument is not read.
    /// </summary>
    internal static ulong MaxBlockCount(std.StringAllocator2* _Al)
    {
        return 576460752303423487;
    }

    /// <summary>
    /// Two pointers (16 bytes) past the head node's start, where the second link is held.
    /// GetFirstSlot uses the slot one pointer in.
    /// </summary>
    internal static std.TreeNodeA** GetLastSlot(std.TreeA* a)
    {
        return *(std.TreeNodeA***)a + 2;
    }

    /// <summary>
    /// Dereferences the tree's first field to reach the head node, then steps one pointer into it.
    /// </summary>
    internal static std.TreeNodeA** GetFirstSlot(std.TreeA* a)
    {
        return *(std.TreeNodeA***)a + 1;
    }

    internal static std.TreeNodeAllocatorA* PassThroughAllocator(std.TreeNodeAllocatorA* a)
    {
        return a;
    }

    internal static void FreeNodes(std.TreeNodeAllocatorA2* a, std.TreeNodeA* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Same two-pointer step as the A overload, applied to std.TreeB.
    /// </summary>
    internal static std.TreeNodeB** GetLastSlot(std.TreeB* a)
    {
        return *(std.TreeNodeB***)a + 2;
    }

    internal static std.TreeNodeB** GetFirstSlot(std.TreeB* a)
    {
        return *(std.TreeNodeB***)a + 1;
    }

    internal static std.TreeNodeAllocatorB* PassThroughAllocator(std.TreeNodeAllocatorB* a)
    {
        return a;
    }

    internal static void FreeNodes(std.TreeNodeAllocatorB2* a, std.TreeNodeB* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Stores the node in the iterator's first field; _Plist is not kept.
    /// </summary>
    internal static std.TreeIteratorB2* InitNodeIterator(std.TreeIteratorB2* a, std.TreeNodeB* _Pnode, std.TreeOwnerB* _Plist)
    {
        *(std.TreeNodeB**)a = _Pnode;
        return a;
    }

    /// <summary>
    /// Runs IncrementConstTreeIterator on the same storage viewed as std.TreeConstIteratorB, then returns the iterator itself so calls can
    /// be chained.
    /// </summary>
    internal static std.TreeIteratorB2* IncrementIterator(std.TreeIteratorB2* a)
    {
        IncrementConstTreeIterator((std.TreeConstIteratorB*)a);
        return a;
    }

    /// <summary>
    /// Returns the node pointer held in the iterator's first field, the field that InitNodeIterator
    /// writes.
    /// </summary>
    internal static std.TreeNodeB* GetIteratorNode(std.TreeConstIteratorB* a)
    {
        return *(std.TreeNodeB**)a;
    }

    internal static std.TreeNodeA* GetIteratorNode(std.TreeIteratorA* a)
    {
        return *(std.TreeNodeA**)a;
    }

    /// <summary>
    /// Each of these *AllocCount functions returns the same bound as its matching Max*Count
    /// overload and does not read _Al.
    /// </summary>
    internal static ulong MaxElementAllocCount(std.ElementListGraphicsAllocator* _Al)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxCbcAllocCount(std.CbcGraphicsAllocator* _Al)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxComponentAllocCount(std.GraphicsAllocator* _Al)
    {
        return 2305843009213693951;
    }

    internal static void FreeCfeaSets(std.CfeaSetAllocator2* a, CfeaSet** _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Twin of the std.CfeaSetAllocator overload. It checks against MaxCfeaSetAllocCount, which is
    /// also 2^61 - 1, so the two overloads accept the same counts.
    /// </summary>
    internal static CfeaSet** AllocateCfeaSets(std.CfeaSetAllocator2* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxCfeaSetAllocCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 8ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (CfeaSet**)_Ptr;
    }

    internal static ulong MaxCfeaSetAllocCount(std.CfeaSetAllocator2* _Al)
    {
        return 2305843009213693951;
    }

    internal static void FreeMaterials(std.MaterialsAllocator2* a, Materials** _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Same as the std.MaterialsAllocator overload, but bounded through MaxMaterialsAllocCount,
    /// which has the same value.
    /// </summary>
    internal static Materials** AllocateMaterials(std.MaterialsAllocator2* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxMaterialsAllocCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 8ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (Materials**)_Ptr;
    }

    internal static ulong MaxMaterialsAllocCount(std.MaterialsAllocator2* _Al)
    {
        return 2305843009213693951;
    }

    internal static void FreeProperties(std.PropertyAllocator2* a, CProperty** _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Same as the std.PropertyAllocator overload, with the same 2^61 - 1 limit taken from
    /// MaxPropertyAllocCount.
    /// </summary>
    internal static CProperty** AllocateProperties(std.PropertyAllocator2* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxPropertyAllocCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 8ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (CProperty**)_Ptr;
    }

    internal static ulong MaxPropertyAllocCount(std.PropertyAllocator2* _Al)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxCpinAllocCount(std.PinAllocator2* _Al)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxCpadAllocCount(std.PadAllocator2* _Al)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxSuspMassAllocCount(std.SuspMassAllocator2* _Al)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxCBallAllocCount(std.BallAllocator2* _Al)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxCBeamAllocCount(std.BeamAllocator2* _Al)
    {
        return 2305843009213693951;
    }

    internal static std.TreeNodeAllocatorC2* PassThroughAllocator(std.TreeNodeAllocatorC2* a)
    {
        return a;
    }

    /// <summary>
    /// Same 4-byte arithmetic as the std.UintAllocator overload, bounded by MaxUintAllocCount (2^62
    /// - 1).
    /// </summary>
    internal static uint* AllocateUints(std.UintAllocator2* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxUintAllocCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 4ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (uint*)_Ptr;
    }

    internal static ulong MaxUintAllocCount(std.UintAllocator2* _Al)
    {
        return 4611686018427387903;
    }

    /// <summary>
    /// Same 24-byte arithmetic as the std.NativeHandleDAllocator overload, with the same
    /// 768614336404564650 limit.
    /// </summary>
    internal static std.NativeHandleD* AllocateNativeHandles(std.NativeHandleDAllocator2* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxNativeHandleAllocCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 24ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (std.NativeHandleD*)_Ptr;
    }

    internal static ulong MaxNativeHandleAllocCount(std.NativeHandleDAllocator2* _Al)
    {
        return 768614336404564650;
    }

    internal static std.TreeIteratorD2* InitNodeIterator(std.TreeIteratorD2* a, std.TreeNodeD* _Pnode, std.TreeOwnerD* _Plist)
    {
        *(std.TreeNodeD**)a = _Pnode;
        return a;
    }

    internal static ulong MaxByteAllocCount(std.ByteAllocator2* _Al)
    {
        return ulong.MaxValue;
    }

    /// <summary>
    /// Same as the std.WideCharAllocator overload. MaxCharAllocCount gives 2^63 - 1, so _Count * 2
    /// cannot wrap.
    /// </summary>
    internal static char* AllocateChars(std.WideCharAllocator2* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxCharAllocCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 2ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (char*)_Ptr;
    }

    internal static ulong MaxCharAllocCount(std.WideCharAllocator2* _Al)
    {
        return 9223372036854775807;
    }

    internal static ulong MaxRecordCount(std.StringAllocator2* a)
    {
        return 576460752303423487;
    }

    internal static std.TreeNodeAllocatorA2* PassThroughAllocator(std.TreeNodeAllocatorA2* a)
    {
        return a;
    }

    internal static std.TreeNodeAllocatorB2* PassThroughAllocator(std.TreeNodeAllocatorB2* a)
    {
        return a;
    }

    /// <summary>
    /// Writes the same first field as the TreeIteratorB2 overload. Both iterator kinds keep the
    /// node pointer there, which is what lets IncrementIterator pass a TreeIteratorB2 as a
    /// TreeConstIteratorB.
    /// </summary>
    internal static std.TreeConstIteratorB* InitNodeIterator(std.TreeConstIteratorB* a, std.TreeNodeB* _Pnode, std.TreeOwnerB* _Plist)
    {
        *(std.TreeNodeB**)a = _Pnode;
        return a;
    }

    /// <summary>
    /// The overloads from here down to MaxCharCount are the ones overload resolution picks for the
    /// Allocate* methods whose allocator type matches. Each returns (2^64 - 1) divided by the
    /// element size, rounded down.
    /// </summary>
    internal static ulong MaxElementCount(std.ElementListGraphicsAllocator* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxCbcCount(std.CbcGraphicsAllocator* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxComponentCount(std.GraphicsAllocator* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxCfeaSetCount(std.CfeaSetAllocator2* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxMaterialsCount(std.MaterialsAllocator2* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxPropertyCount(std.PropertyAllocator2* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxCpinCount(std.PinAllocator2* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxCpadCount(std.PadAllocator2* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxSuspMassCount(std.SuspMassAllocator2* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxCBallCount(std.BallAllocator2* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxCBeamCount(std.BeamAllocator2* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxUintCount(std.UintAllocator2* a)
    {
        return 4611686018427387903;
    }

    internal static ulong MaxNativeHandleCount(std.NativeHandleDAllocator2* a)
    {
        return 768614336404564650;
    }

    internal static ulong MaxByteCount(std.ByteAllocator2* a)
    {
        return ulong.MaxValue;
    }

    internal static ulong MaxCharCount(std.WideCharAllocator2* a)
    {
        return 9223372036854775807;
    }

    /// <summary>
    /// Reads the first 8 bytes of each iterator as a signed 64-bit value and returns a minus
    /// _Right. For example, 10 and 4 give 6, and 4 and 10 give -6.
    /// </summary>
    internal static long PositionDifference(std.PositionIterator* a, std.PositionIterator* _Right)
    {
        return *(long*)a - *(long*)_Right;
    }

    /// <summary>
    /// Nodes are 72 bytes. The limit 256204778801521550 is (2^64 - 1) / 72 rounded down, and 72
    /// times it is 18446744073709551600, so _Count * 72 cannot wrap. For example, _Count 2 requests
    /// 144 bytes. Zero returns null.
    /// </summary>
    internal static std.TreeNodeA* AllocateNodes(std.TreeNodeAllocatorA* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > 256204778801521550ul)
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 72ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (std.TreeNodeA*)_Ptr;
    }

    /// <summary>
    /// Same 72-byte node arithmetic and limit as the std.TreeNodeAllocatorA overload.
    /// </summary>
    internal static std.TreeNodeB* AllocateNodes(std.TreeNodeAllocatorB* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > 256204778801521550ul)
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 72ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (std.TreeNodeB*)_Ptr;
    }

    /// <summary>
    /// Same 72-byte node arithmetic and limit, returning std.TreeNodeC storage.
    /// </summary>
    internal static std.TreeNodeC* AllocateNodes(std.TreeNodeAllocatorC* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > 256204778801521550ul)
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 72ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (std.TreeNodeC*)_Ptr;
    }

    /// <summary>
    /// Same as the std.TreeNodeAllocatorA overload, reached through the A2 allocator type.
    /// </summary>
    internal static std.TreeNodeA* AllocateNodes(std.TreeNodeAllocatorA2* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > 256204778801521550ul)
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 72ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (std.TreeNodeA*)_Ptr;
    }

    /// <summary>
    /// Same as the std.TreeNodeAllocatorB overload, reached through the B2 allocator type.
    /// </summary>
    internal static std.TreeNodeB* AllocateNodes(std.TreeNodeAllocatorB2* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > 256204778801521550ul)
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 72ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (std.TreeNodeB*)_Ptr;
    }

    /// <summary>
    /// Same as the std.TreeNodeAllocatorC overload, reached through the C2 allocator type.
    /// </summary>
    internal static std.TreeNodeC* AllocateNodes(std.TreeNodeAllocatorC2* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > 256204778801521550ul)
            {
                ThrowBadAlloc();
                return null;
            }
            _Ptr = @new(_Count * 72ul);
            if (_Ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (std.TreeNodeC*)_Ptr;
    }

    /// <summary>
    /// Raises _X to an integer power by square-and-multiply, using about log2 of |_Y|
    /// multiplications. Trace for _X 3, _Y 5 (binary 101): the low bit is set, so _Ans becomes 3
    /// and _X becomes 9; the next bit is clear and _X becomes 81; the top bit is set, so _Ans is 3
    /// * 81 = 243. When _Y is 0 the loop exits at once and the result is 1.0, even if _X is 0 or
    /// NaN.
    /// </summary>
    internal static double PowDouble(double _X, int _Y)
    {
        uint exponentBits;
        double _Ans;
        if (0 <= _Y)
        {
            exponentBits = (uint)_Y;
        }
        else
        {
            // For int.MinValue, negating in an unchecked context gives int.MinValue back, and the
            // uint cast yields 2147483648, which is the correct magnitude.
            exponentBits = (uint)-_Y;
        }
        _Ans = 1.0;
        while (true)
        {
            if (exponentBits != 0)
            {
                // The low bit of exponentBits decides whether the current square of _X, which is
                // _X to the power 2^k, takes part in the product.
                if ((exponentBits & 1) != 0)
                    _Ans *= _X;
            }
            else
                break;
            // The loop stops before squaring _X once no bits remain, which avoids one
            // multiplication whose result would never be used.
            exponentBits >>= 1;
            if (exponentBits == 0)
                break;
            _X *= _X;
        }
        // A negative exponent takes the reciprocal at the end. For example, _X 2 and _Y -3 give 8,
        // then 0.125. With _X 0 and a negative _Y, the division gives infinity under IEEE
        // arithmetic.
        if (_Y < 0)
            _Ans = 1.0 / _Ans;
        return _Ans;
    }

    /// <summary>
    /// Same algorithm as PowDouble carried out in float. Every intermediate square is rounded to
    /// float, so large exponents lose precision sooner and overflow to infinity sooner.
    /// </summary>
    internal static float PowFloat(float _X, int _Y)
    {
        uint exponentBits;
        float _Ans;
        if (0 <= _Y)
        {
            exponentBits = (uint)_Y;
        }
        else
        {
            exponentBits = (uint)-_Y;
        }
        _Ans = 1f;
        while (true)
        {
            if (exponentBits != 0)
            {
                if ((exponentBits & 1) != 0)
                    _Ans *= _X;
            }
            else
                break;
            exponentBits >>= 1;
            if (exponentBits == 0)
                break;
            _X *= _X;
        }
        if (_Y < 0)
            _Ans = 1f / _Ans;
        return _Ans;
    }

    /// <summary>
    /// Dereferences _Val and passes the value on. It returns whatever StreamWriteUnsigned returns,
    /// so writes can be chained.
    /// </summary>
    internal static std.OutputStream* WriteUnsigned(std.OutputStream* _Ostr, uint* _Val)
    {
        return StreamWriteUnsigned(_Ostr, *_Val);
    }

    /// <summary>
    /// Equality holds only when the comparison through StringCompare returns exactly zero. Ordering results,
    /// negative or positive, both count as unequal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool StringEquals(std.StringStorage* _Left, sbyte* _Right)
    {
        return StringCompare(_Left, _Right) == 0;
    }

    /// <summary>
    /// Passes both arguments to StreamReadString and returns its result.
    /// </summary>
    internal static std.InputStream* ReadStringInto(std.InputStream* _Istr, std.StringStorage* _Str)
    {
        return StreamReadString(_Istr, _Str);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool StringNotEquals(std.StringStorage* _Left, std.StringStorage* _Right)
    {
        // Defined as the negation of StringsEqual, so it stays consistent with whatever equality StringsEqual
        // reports.
        return !StringsEqual(_Left, _Right);
    }

    /// <summary>
    /// True for any nonzero StringCompare result, so it is the exact opposite of StringEquals for
    /// the same arguments.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool StringNotEqualsPtr(std.StringStorage* _Left, sbyte* _Right)
    {
        return StringCompare(_Left, _Right) != 0;
    }

    internal static std.StringStorage* PassThroughString(std.StringStorage* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns false for every pair, including a pair where both pointers are the same.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeverEqualBytes(std.ByteAllocator* _Left, std.ByteAllocator* _Right)
    {
        return false;
    }

    internal static std.StringStorage* PassThroughStringValue(std.StringStorage* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Returns false for any pair of allocators, as NeverEqualBytes does.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeverEqualRecords(std.StringAllocator3* _Left, std.StringAllocator3* _Right)
    {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeverEqualElements(std.ElementListGraphicsPtrAllocator* _Left, std.ElementListGraphicsPtrAllocator* _Right)
    {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeverEqualCbcGraphics(std.CbcGraphicsPtrAllocator* _Left, std.CbcGraphicsPtrAllocator* _Right)
    {
        return false;
    }

    internal static CfeaSet** PassThroughCfeaSetPtr(CfeaSet** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Stores *b into the single slot _Ptr. A null _Ptr skips the store but still counts as
    /// success. The finally block releases the slot only if the store did not complete, so on
    /// success the caller keeps ownership of the slot.
    /// </summary>
    internal static void ConstructCfeaRangeSafe(std.CfeaSetAllocator* a, CfeaSet** _Ptr, CfeaSet** b)
    {
        bool _Success = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *b;
            }
            _Success = true;
        }
        finally
        {
            if (!_Success)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Makes the same store as ConstructCfeaRangeSafe but without the cleanup path. A null _Ptr
    /// skips the store, and b is then never read.
    /// </summary>
    internal static void AssignCfeaSetPtr(std.CfeaSetAllocator* a, CfeaSet** _Ptr, CfeaSet** b)
    {
        if (_Ptr != null)
        {
            *_Ptr = *b;
        }
    }

    internal static Materials** PassThroughMaterialsPtr(Materials** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The same guarded single-slot store as ConstructCfeaRangeSafe, for a Materials pointer.
    /// _Success is set only after the store, so a failure while reading *b sends _Ptr to the
    /// cleanup call.
    /// </summary>
    internal static void ConstructMaterialsRange(std.MaterialsAllocator* a, Materials** _Ptr, Materials** b)
    {
        bool _Success = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *b;
            }
            _Success = true;
        }
        finally
        {
            if (!_Success)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Plain store of *b into the slot with no cleanup path; a null _Ptr makes it a no-op.
    /// </summary>
    internal static void AssignMaterialsPtr(std.MaterialsAllocator* a, Materials** _Ptr, Materials** b)
    {
        if (_Ptr != null)
        {
            *_Ptr = *b;
        }
    }

    internal static CProperty** PassThroughPropertyPtr(CProperty** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The same guarded single-slot store, for a CProperty pointer. On success the slot stays with
    /// the caller.
    /// </summary>
    internal static void ConstructPropertyRange(std.PropertyAllocator* a, CProperty** _Ptr, CProperty** b)
    {
        bool _Success = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *b;
            }
            _Success = true;
        }
        finally
        {
            if (!_Success)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Plain store for a CProperty slot; a null _Ptr skips the store.
    /// </summary>
    internal static void AssignPropertyPtr(std.PropertyAllocator* a, CProperty** _Ptr, CProperty** b)
    {
        if (_Ptr != null)
        {
            *_Ptr = *b;
        }
    }

    internal static uint* PassThroughUintPtr(uint* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The same guarded single-slot store, copying one uint value rather than a pointer.
    /// </summary>
    internal static void ConstructUintRange(std.UintAllocator* a, uint* _Ptr, uint* b)
    {
        bool _Success = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *b;
            }
            _Success = true;
        }
        finally
        {
            if (!_Success)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Copies one uint into the slot if _Ptr is not null.
    /// </summary>
    internal static void AssignUintPtr(std.UintAllocator* a, uint* _Ptr, uint* b)
    {
        if (_Ptr != null)
        {
            *_Ptr = *b;
        }
    }

    internal static std.NativeHandleD* PassThroughNativeHandle(std.NativeHandleD* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Unlike the pointer variants, the 24-byte element is built by CopyConstructNativeHandleD from b rather than copied
    /// with a plain store. If CopyConstructNativeHandleD leaves by exception, _Success stays false and the finally block
    /// releases the slot.
    /// </summary>
    internal static void ConstructNativeHandleRange(std.NativeHandleDAllocator* a, std.NativeHandleD* _Ptr, std.NativeHandleD* b)
    {
        bool _Success = false;
        try
        {
            if (_Ptr != null)
            {
                // b is read only here, so a null _Ptr means b is never touched.
                CopyConstructNativeHandleD(_Ptr, b);
            }
            _Success = true;
        }
        finally
        {
            if (!_Success)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }
}
