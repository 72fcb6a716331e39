internal unsafe partial class Module1
{
    internal static std.StringStorage* AllocateRecords(std.le* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            // MaxLeCount, 576460752303423487, is (2^64 - 1) / 32 rounded down. Any larger count
            // makes _Count * 32 wrap past ulong, which would request a smaller block than intended.
            if (_Count > MaxLeCount(a))
            {
                ThrowBadAlloc();
                return null;
            }
            // The byte size is computed only after the bound check, so this multiplication cannot
            // wrap.
            _Ptr = @new(_Count * 32ul);
            if (_Ptr == null)
            {
                // Reached only if @new returns null. ThrowBadAlloc is expected to raise, and the
                // return statement only keeps every path typed.
                ThrowBadAlloc();
                return null;
            }
        }
        return (std.StringStorage*)_Ptr;
    }

    /// <summary>
    /// This must agree with the bound in AllocateRecords. Both use the largest count whose 32-byte
    /// size still fits in ulong.
    /// </summary>
    internal static ulong MaxRecordCount(std.lg* a)
    {
        return 576460752303423487;
    }

    internal static std.qq* PassThroughQqPointer(std.lq* a, std.qq* b)
    {
        return b;
    }

    /// <summary>
    /// The count is not used. The block goes back through delete in one call, regardless of how
    /// many elements it held.
    /// </summary>
    internal static void FreeNodes(std.qq* a, std.lp* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal static void FreePointerArray(std.ls* a, float*** _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Reads the first pointer-sized field of the container, which holds its head node pointer.
    /// </summary>
    internal static std.pk** ReadHeadPointer(std.jv* a)
    {
        return *(std.pk***)a;
    }

    internal static std.qr* PassThroughQrPointer(std.ly* a, std.qr* b)
    {
        return b;
    }

    internal static void FreeQrNodes(std.qr* a, std.pk* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal static std.pk** CastNodeToHandle(std.pk* _Pnode)
    {
        return (std.pk**)_Pnode;
    }

    /// <summary>
    /// An iterator here is just a node pointer in its first field. _Plist is accepted but not
    /// stored, so two iterators over different lists compare equal if they hold the same node.
    /// </summary>
    internal static std.pj* InitNodeIterator(std.pj* a, std.pk* _Pnode, std.qs* _Plist)
    {
        *(std.pk**)a = _Pnode;
        return a;
    }

    /// <summary>
    /// Equality compares only the stored node pointers, not the contents of the nodes.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IterEquals(std.fd* a, std.fd* _Right)
    {
        return *(std.pk**)a == *(std.pk**)_Right;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IterNotEquals(std.fd* a, std.fd* _Right)
    {
        return *(std.pk**)a != *(std.pk**)_Right;
    }

    internal static std.pl* InitLpIterator(std.pl* a, std.lp* _Pnode, std.lz* _Plist)
    {
        *(std.lp**)a = _Pnode;
        return a;
    }

    internal static std.ma* PassThroughMa(std.ma* a, std.ma* b)
    {
        return b;
    }

    /// <summary>
    /// Assignment returns the left operand unchanged and copies nothing from A_0, because these
    /// allocators hold no state to copy.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static std.ma* AssignAllocator(std.ma* a, std.ma* A_0)
    {
        return a;
    }

    /// <summary>
    /// Allocates an array of 8-byte pointer slots. The pattern is the same as AllocateRecords: zero
    /// gives null, oversize or failure goes through ThrowBadAlloc. The slots are left
    /// uninitialised.
    /// </summary>
    internal static ElementListGraphics** AllocateElementListGraphics(std.ma* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            // MaxMaCount, 2^61 - 1, is the largest count whose 8-byte size, _Count * 8, stays
            // within ulong.
            if (_Count > MaxMaCount(a))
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
    /// This must match the bound used by the 8-byte pointer allocators, so callers that size growth
    /// from this value never trip ThrowBadAlloc.
    /// </summary>
    internal static ulong MaxElementCount(std.mc* a)
    {
        return 2305843009213693951;
    }

    internal static std.CbcGraphicsAllocator* PassThroughMf(std.CbcGraphicsAllocator* a, std.CbcGraphicsAllocator* b)
    {
        return b;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.CbcGraphicsAllocator* AssignAllocatorMf(std.CbcGraphicsAllocator* a, std.CbcGraphicsAllocator* A_0)
    {
        return a;
    }

    internal static CbcGraphics** AllocateCbcGraphics(std.CbcGraphicsAllocator* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxMfCount(a))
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

    internal static ulong MaxCbcCount(std.CbcGraphicsPtrAllocator* a)
    {
        return 2305843009213693951;
    }

    internal static std.GraphicsAllocator* PassThroughMk(std.GraphicsAllocator* a, std.GraphicsAllocator* b)
    {
        return b;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.GraphicsAllocator* AssignAllocatorMk(std.GraphicsAllocator* a, std.GraphicsAllocator* A_0)
    {
        return a;
    }

    /// <summary>
    /// The count is not used. Pass the same pointer that AllocateComponentGraphics returned. A null
    /// pointer from a zero-count allocation is handed to delete as it is.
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
            if (_Count > MaxMkCount(a))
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

    internal static ulong MaxComponentCount(std.mm* a)
    {
        return 2305843009213693951;
    }

    internal static void FreeBcGraphics(std.GraphicsStructAllocator* a, bcGraphicsStruct* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static std.GraphicsStructAllocatorPt* PassThroughPt(std.GraphicsStructAllocatorPt* a)
    {
        return a;
    }

    /// <summary>
    /// Elements are raw pointers, which have no destructor, so destroying a range needs no
    /// per-element work.
    /// </summary>
    internal static void DestroyCfeaRange(std.kb* a, CfeaSet** _First, CfeaSet** _Last)
    {
    }

    internal static std.qt* PassThroughQt(std.qt* a)
    {
        return a;
    }

    internal static CfeaSet** AllocateCfeaSets(std.ms* a, ulong _Count)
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

    internal static void FreeCfeaSets(std.ms* a, CfeaSet** _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal static ulong MaxCfeaSetCount(std.ms* a)
    {
        return 2305843009213693951;
    }

    internal static void DestroyMaterialsRange(std.kc* a, Materials** _First, Materials** _Last)
    {
    }

    internal static std.qu* PassThroughQu(std.qu* a)
    {
        return a;
    }

    internal static Materials** AllocateMaterials(std.mw* a, ulong _Count)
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

    internal static void FreeMaterials(std.mw* a, Materials** _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal static ulong MaxMaterialsCount(std.mw* a)
    {
        return 2305843009213693951;
    }

    internal static void DestroyPropertyRange(std.kd* a, CProperty** _First, CProperty** _Last)
    {
    }

    internal static std.qv* PassThroughQv(std.qv* a)
    {
        return a;
    }

    internal static CProperty** AllocateProperties(std.na* a, ulong _Count)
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

    internal static void FreeProperties(std.na* a, CProperty** _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal static ulong MaxPropertyCount(std.na* a)
    {
        return 2305843009213693951;
    }

    internal static std.nf* PassThroughNf(std.nf* a, std.nf* b)
    {
        return b;
    }

    internal static std.nf* NfIdentity(std.nf* a)
    {
        return a;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.nf* AssignNf(std.nf* a, std.nf* A_0)
    {
        return a;
    }

    internal static void FreeCpins(std.nf* a, Cpin** _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static Cpin** AllocateCpins(std.nf* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxNfCount(a))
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

    internal static ulong MaxCpinCount(std.ng* a)
    {
        return 2305843009213693951;
    }

    internal static std.nk* PassThroughNk(std.nk* a, std.nk* b)
    {
        return b;
    }

    internal static std.nk* NkIdentity(std.nk* a)
    {
        return a;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.nk* AssignNk(std.nk* a, std.nk* A_0)
    {
        return a;
    }

    internal static void FreeCpads(std.nk* a, Cpad** _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static Cpad** AllocateCpads(std.nk* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxNkCount(a))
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

    internal static ulong MaxCpadCount(std.nl* a)
    {
        return 2305843009213693951;
    }

    internal static std.np* PassThroughNp(std.np* a, std.np* b)
    {
        return b;
    }

    internal static std.np* NpIdentity(std.np* a)
    {
        return a;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.np* AssignNp(std.np* a, std.np* A_0)
    {
        return a;
    }

    internal static void FreeSuspMasses(std.np* a, CSuspMass** _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static CSuspMass** AllocateSuspMasses(std.np* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxNpCount(a))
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

    internal static ulong MaxSuspMassCount(std.nq* a)
    {
        return 2305843009213693951;
    }

    internal static std.nu* PassThroughNu(std.nu* a, std.nu* b)
    {
        return b;
    }

    internal static std.nu* NuIdentity(std.nu* a)
    {
        return a;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.nu* AssignNu(std.nu* a, std.nu* A_0)
    {
        return a;
    }

    internal static void FreeCBalls(std.nu* a, CBall** _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static CBall** AllocateCBalls(std.nu* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxNuCount(a))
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

    internal static ulong MaxCBallCount(std.nv* a)
    {
        return 2305843009213693951;
    }

    internal static std.nz* PassThroughNz(std.nz* a, std.nz* b)
    {
        return b;
    }

    internal static std.nz* NzIdentity(std.nz* a)
    {
        return a;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.nz* AssignNz(std.nz* a, std.nz* A_0)
    {
        return a;
    }

    internal static void FreeCBeams(std.nz* a, CBeam** _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static CBeam** AllocateCBeams(std.nz* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxNzCount(a))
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

    internal static ulong MaxCBeamCount(std.oa* a)
    {
        return 2305843009213693951;
    }

    internal static std.qh* PassThroughQh(std.qh* a)
    {
        return a;
    }

    internal static void FreeOfNodes(std.qw* a, std.of* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static std.oi* InitOfIterator(std.oi* a, std.of* _Pnode, std.oh* _Plist)
    {
        *(std.of**)a = _Pnode;
        return a;
    }

    internal static void FreeUints(std.oj* a, uint* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Each element is 4 bytes, so the bound, MaxUintCount, is 2^62 - 1 = 4611686018427387903.
    /// That is the largest count for which _Count * 4 fits in ulong.
    /// </summary>
    internal static uint* AllocateUints(std.ol* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxUintCount(a))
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

    internal static ulong MaxUintCount(std.ol* a)
    {
        return 4611686018427387903;
    }

    internal static void FreeHrs(std.op* a, std.NativeHandleD* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Each element is 24 bytes. The bound, MaxHrCount, is 768614336404564650, (2^64 - 1) / 24
    /// rounded down, which keeps _Count * 24 from wrapping.
    /// </summary>
    internal static std.NativeHandleD* AllocateHrs(std.os* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxHrCount(a))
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

    internal static ulong MaxHrCount(std.os* a)
    {
        return 768614336404564650;
    }

    /// <summary>
    /// Dereferences the container to reach its head node and returns the address one pointer (8
    /// bytes) past the start of that node. Callers treat this address as the slot holding the first
    /// link.
    /// </summary>
    internal static std.ox** GetFirstNodeSlot(std.ov* a)
    {
        return *(std.ox***)a + 1;
    }

    internal static std.ox** CastOxHandle(std.ox* _Pnode)
    {
        return (std.ox**)_Pnode;
    }

    internal static std.ex* InitExIterator(std.ex* a, std.ox* _Pnode, std.qk* _Plist)
    {
        *(std.ox**)a = _Pnode;
        return a;
    }

    /// <summary>
    /// Returns the address 32 bytes into the node the iterator currently refers to. The iterator
    /// must hold a non-null node, or this dereference faults.
    /// </summary>
    internal static std.pc* GetExEnd(std.ex* a)
    {
        return (std.pc*)(*(byte**)a + 32);
    }

    internal static sbyte* AllocateBytes(std.ku* a, ulong _Count)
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

    /// <summary>
    /// Reports ulong.MaxValue because a 1-byte element places no limit on the multiplication.
    /// </summary>
    internal static ulong MaxByteCount(std.ku* a)
    {
        return ulong.MaxValue;
    }

    internal static std.ky* PassThroughKy(std.ky* a, std.ky* b)
    {
        return b;
    }

    /// <summary>
    /// Each char is 2 bytes, so counts above 2^63 - 1 would wrap _Count * 2. Those counts are
    /// rejected before the multiplication.
    /// </summary>
    internal static char* AllocateChars(std.la* a, ulong _Count)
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

    internal static ulong MaxCharCount(std.la* a)
    {
        return 9223372036854775807;
    }

    internal static ulong MaxBlockCount(std.le* _Al)
    {
        return 576460752303423487;
    }

    /// <summary>
    /// Two pointers (16 bytes) past the head node's start, where the second link is held.
    /// GetJsFirstSlot uses the slot one pointer in.
    /// </summary>
    internal static std.lp** GetJsLastSlot(std.js* a)
    {
        return *(std.lp***)a + 2;
    }

    internal static std.lp** GetJsFirstSlot(std.js* a)
    {
        return *(std.lp***)a + 1;
    }

    internal static std.qq* PassThroughQq(std.qq* a)
    {
        return a;
    }

    internal static void FreeLpNodes(std.qy* a, std.lp* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static std.pk** GetJvLastSlot(std.jv* a)
    {
        return *(std.pk***)a + 2;
    }

    internal static std.pk** GetJvFirstSlot(std.jv* a)
    {
        return *(std.pk***)a + 1;
    }

    internal static std.qr* PassThroughQrNode(std.qr* a)
    {
        return a;
    }

    internal static void FreePkNodes(std.ra* a, std.pk* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static std.fd* InitFdIterator(std.fd* a, std.pk* _Pnode, std.qs* _Plist)
    {
        *(std.pk**)a = _Pnode;
        return a;
    }

    /// <summary>
    /// Runs mik on the same storage viewed as std.rc, then returns the iterator itself so calls can
    /// be chained.
    /// </summary>
    internal static std.fd* NormalizeFd(std.fd* a)
    {
        mik((std.rc*)a);
        return a;
    }

    internal static std.pk* GetRcHead(std.rc* a)
    {
        return *(std.pk**)a;
    }

    internal static std.lp* GetPlHead(std.pl* a)
    {
        return *(std.lp**)a;
    }

    internal static ulong MaxMaDefaultCount(std.ma* _Al)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxMfDefaultCount(std.CbcGraphicsAllocator* _Al)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxMkDefaultCount(std.GraphicsAllocator* _Al)
    {
        return 2305843009213693951;
    }

    internal static void FreeQtCfeaSets(std.qt* a, CfeaSet** _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static CfeaSet** AllocateQtCfeaSets(std.qt* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxQtCfeaCount(a))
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

    internal static ulong MaxQtCfeaCount(std.qt* _Al)
    {
        return 2305843009213693951;
    }

    internal static void FreeQuMaterials(std.qu* a, Materials** _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static Materials** AllocateQuMaterials(std.qu* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxQuMaterialsCount(a))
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

    internal static ulong MaxQuMaterialsCount(std.qu* _Al)
    {
        return 2305843009213693951;
    }

    internal static void FreeQvProperties(std.qv* a, CProperty** _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static CProperty** AllocateQvProperties(std.qv* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxQvPropertyCount(a))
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

    internal static ulong MaxQvPropertyCount(std.qv* _Al)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxNfAllocCount(std.nf* _Al)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxNkAllocCount(std.nk* _Al)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxNpAllocCount(std.np* _Al)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxNuAllocCount(std.nu* _Al)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxNzAllocCount(std.nz* _Al)
    {
        return 2305843009213693951;
    }

    internal static std.qw* PassThroughQw(std.qw* a)
    {
        return a;
    }

    internal static uint* AllocateOjUints(std.oj* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxOjUintCount(a))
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

    internal static ulong MaxOjUintCount(std.oj* _Al)
    {
        return 4611686018427387903;
    }

    internal static std.NativeHandleD* AllocateOpHrs(std.op* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxOpHrCount(a))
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

    internal static ulong MaxOpHrCount(std.op* _Al)
    {
        return 768614336404564650;
    }

    internal static std.pd* InitPdIterator(std.pd* a, std.ox* _Pnode, std.qk* _Plist)
    {
        *(std.ox**)a = _Pnode;
        return a;
    }

    internal static ulong MaxKsCount(std.ks* _Al)
    {
        return ulong.MaxValue;
    }

    internal static char* AllocateKyChars(std.ky* a, ulong _Count)
    {
        void* _Ptr = null;
        if (_Count != 0)
        {
            if (_Count > MaxKyCharCount(a))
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

    internal static ulong MaxKyCharCount(std.ky* _Al)
    {
        return 9223372036854775807;
    }

    internal static ulong MaxLeCount(std.le* a)
    {
        return 576460752303423487;
    }

    internal static std.qy* PassThroughQy(std.qy* a)
    {
        return a;
    }

    internal static std.ra* PassThroughRa(std.ra* a)
    {
        return a;
    }

    internal static std.rc* InitRcIterator(std.rc* a, std.pk* _Pnode, std.qs* _Plist)
    {
        *(std.pk**)a = _Pnode;
        return a;
    }

    internal static ulong MaxMaCount(std.ma* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxMfCount(std.CbcGraphicsAllocator* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxMkCount(std.GraphicsAllocator* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxQtCount(std.qt* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxQuCount(std.qu* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxQvCount(std.qv* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxNfCount(std.nf* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxNkCount(std.nk* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxNpCount(std.np* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxNuCount(std.nu* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxNzCount(std.nz* a)
    {
        return 2305843009213693951;
    }

    internal static ulong MaxOjCount(std.oj* a)
    {
        return 4611686018427387903;
    }

    internal static ulong MaxOpCount(std.op* a)
    {
        return 768614336404564650;
    }

    internal static ulong MaxKsAllocCount(std.ks* a)
    {
        return ulong.MaxValue;
    }

    internal static ulong MaxKyCount(std.ky* a)
    {
        return 9223372036854775807;
    }

    /// <summary>
    /// Subtracts the first 8-byte fields of the two iterators as signed values. The result is in
    /// raw units of those fields, not divided by any element size.
    /// </summary>
    internal static long DiffEy(std.PositionIterator* a, std.PositionIterator* _Right)
    {
        return *(long*)a - *(long*)_Right;
    }

    /// <summary>
    /// Allocates raw 72-byte nodes. 256204778801521550 is (2^64 - 1) / 72 rounded down, so _Count *
    /// 72 cannot wrap. The node memory is uninitialised, and callers fill in the links.
    /// </summary>
    internal static std.lp* AllocateQqNodes(std.qq* a, ulong _Count)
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
        return (std.lp*)_Ptr;
    }

    internal static std.pk* AllocateQrNodes(std.qr* a, ulong _Count)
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
        return (std.pk*)_Ptr;
    }

    internal static std.of* AllocateQhNodes(std.qh* a, ulong _Count)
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
        return (std.of*)_Ptr;
    }

    internal static std.lp* AllocateQyNodes(std.qy* a, ulong _Count)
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
        return (std.lp*)_Ptr;
    }

    internal static std.pk* AllocateRaNodes(std.ra* a, ulong _Count)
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
        return (std.pk*)_Ptr;
    }

    internal static std.of* AllocateQwNodes(std.qw* a, ulong _Count)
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
        return (std.of*)_Ptr;
    }

    /// <summary>
    /// Raises _X to an integer power by binary exponentiation, so it takes about log2(|_Y|)
    /// multiplications rather than |_Y|. For example, _X = 3 and _Y = 5 (binary 101) multiplies
    /// _Ans by 3 and then by 81, giving 243. A negative _Y computes the positive power first and
    /// takes its reciprocal at the end, so 2 to the power -2 gives 1 / 4 = 0.25. _Y = 0 gives 1.0
    /// for any _X, including zero and NaN.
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
            // For int.MinValue, -_Y wraps back to int.MinValue in unchecked arithmetic. The cast
            // to uint then yields 2147483648, which is the correct magnitude, so no special case
            // is needed.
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
            exponentBits >>= 1;
            // The loop stops before squaring once no bits remain. Squaring one more time would do
            // nothing for the result and could overflow _X to infinity.
            if (exponentBits == 0)
                break;
            _X *= _X;
        }
        // This takes the reciprocal of the whole product. A zero base with a negative exponent
        // therefore yields infinity rather than throwing.
        if (_Y < 0)
            _Ans = 1.0 / _Ans;
        return _Ans;
    }

    /// <summary>
    /// This is the float counterpart of PowDouble with the same bit walk. Intermediate squares are
    /// held in float, so they overflow to infinity sooner than the double version does. For
    /// example, 10f to the power 64 reaches infinity while the double version does not.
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
            // As in PowDouble, int.MinValue wraps here and becomes 2147483648 after the cast.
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
            // Stopping here skips one useless squaring of _X, which in float precision would
            // overflow early.
            if (exponentBits == 0)
                break;
            _X *= _X;
        }
        // A float zero base with a negative _Y gives positive infinity through 1f / 0f.
        if (_Y < 0)
            _Ans = 1f / _Ans;
        return _Ans;
    }

    internal static std.hg* WriteUnsigned(std.hg* _Ostr, uint* _Val)
    {
        return rsl(_Ostr, *_Val);
    }

    /// <summary>
    /// Equality holds only when the comparison through lgl returns exactly zero. Ordering results,
    /// negative or positive, both count as unequal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool StringEquals(std.StringStorage* _Left, sbyte* _Right)
    {
        return lgl(_Left, _Right) == 0;
    }

    internal static std.hd* ReadStringInto(std.hd* _Istr, std.StringStorage* _Str)
    {
        return tnv(_Istr, _Str);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool StringNotEquals(std.StringStorage* _Left, std.StringStorage* _Right)
    {
        // Defined as the negation of mjq, so it stays consistent with whatever equality mjq
        // reports.
        return !mjq(_Left, _Right);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool StringNotEqualsPtr(std.StringStorage* _Left, sbyte* _Right)
    {
        return lgl(_Left, _Right) != 0;
    }

    internal static std.StringStorage* PassThroughDg(std.StringStorage* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Always false, so two of these allocators never compare as interchangeable.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeverEqualBytes(std.ku* _Left, std.ku* _Right)
    {
        return false;
    }

    internal static std.StringStorage* PassThroughDgValue(std.StringStorage* _Val)
    {
        return _Val;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeverEqualLg(std.lg* _Left, std.lg* _Right)
    {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeverEqualMc(std.mc* _Left, std.mc* _Right)
    {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeverEqualMh(std.CbcGraphicsPtrAllocator* _Left, std.CbcGraphicsPtrAllocator* _Right)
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
    internal static void ConstructCfeaRangeSafe(std.ms* a, CfeaSet** _Ptr, CfeaSet** b)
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
    /// This is the same store as ConstructCfeaRangeSafe without the cleanup on failure. It is for
    /// slots that are already live.
    /// </summary>
    internal static void AssignCfeaSetPtr(std.ms* a, CfeaSet** _Ptr, CfeaSet** b)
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

    internal static void ConstructMaterialsRange(std.mw* a, Materials** _Ptr, Materials** b)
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

    internal static void AssignMaterialsPtr(std.mw* a, Materials** _Ptr, Materials** b)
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

    internal static void ConstructPropertyRange(std.na* a, CProperty** _Ptr, CProperty** b)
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

    internal static void AssignPropertyPtr(std.na* a, CProperty** _Ptr, CProperty** b)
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

    internal static void ConstructUintRange(std.ol* a, uint* _Ptr, uint* b)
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

    internal static void AssignUintPtr(std.ol* a, uint* _Ptr, uint* b)
    {
        if (_Ptr != null)
        {
            *_Ptr = *b;
        }
    }

    internal static std.NativeHandleD* PassThroughHr(std.NativeHandleD* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Unlike the pointer variants, the 24-byte element is built by lkz from b rather than copied
    /// with a plain store. If lkz leaves by exception, _Success stays false and the finally block
    /// releases the slot.
    /// </summary>
    internal static void ConstructHrRange(std.os* a, std.NativeHandleD* _Ptr, std.NativeHandleD* b)
    {
        bool _Success = false;
        try
        {
            if (_Ptr != null)
            {
                lkz(_Ptr, b);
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
