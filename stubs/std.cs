// Stand-in for the C++ standard library's types and internals that the decompiled helpers of
// Module1 name (allocators, iterators, list nodes, strings, streams, errors), and the C runtime's
// FILE and tm. Each is an unmanaged struct with only the members those helpers use.
global using std;

namespace std
{
	public unsafe struct AsetAllocator
	{
	}

	public unsafe struct AsetListHandle
	{
	}

	public unsafe struct BallAllocator
	{
	}

	public unsafe struct BallListHandle
	{
	}

	public unsafe struct BallParamsAllocator
	{
	}

	public unsafe struct BallParamsAllocator2
	{
	}

	public unsafe struct BallParamsListHandle
	{
	}

	public unsafe struct BeamAllocator
	{
	}

	public unsafe struct BeamListHandle
	{
	}

	public unsafe struct BeamPropsAllocator
	{
	}

	public unsafe struct BeamPropsAllocator2
	{
	}

	public unsafe struct BoundaryConditionAllocator
	{
	}

	public unsafe struct BoundaryConditionAllocatorProxy
	{
	}

	public unsafe struct BoundaryConditionAllocatorRebound
	{
	}

	public unsafe struct BoundaryConditionSizeAllocator
	{
	}

	public unsafe struct CbcGraphicsAllocator
	{
	}

	public unsafe struct CbcGraphicsPtrAllocator
	{
	}

	public unsafe struct CbcGraphicsTraits
	{
	}

	public unsafe struct CoincidentAllocator
	{
	}

	public unsafe struct CoincidentListHandle
	{
	}

	public unsafe struct CollectionAllocator
	{
	}

	public unsafe struct CollectionRangeAllocator
	{
	}

	public unsafe struct ComponentAllocator
	{
	}

	public unsafe struct ComponentListHandle
	{
	}

	public unsafe struct ComponentRangeAllocator
	{
	}

	public unsafe struct CoordinateAllocator
	{
	}

	public unsafe struct CoordinateRangeAllocator
	{
	}

	public unsafe struct ElementListHandle
	{
	}

	public unsafe struct ElementSequence
	{
	}

	public unsafe struct GraphicsAllocator
	{
	}

	public unsafe struct GraphicsStructAllocator
	{
	}

	public unsafe struct GraphicsStructAllocatorPt
	{
	}

	public unsafe struct GvHolder
	{
	}

	public unsafe struct GwHolder
	{
	}

	public unsafe struct KeyHandle
	{
	}

	public unsafe struct LinkedBase
	{
	}

	public unsafe struct MassAllocator
	{
	}

	public unsafe struct MassListHandle
	{
	}

	public unsafe struct MaterialAllocator
	{
	}

	public unsafe struct MaterialListHandle
	{
	}

	public unsafe struct NativeHandleA
	{
	}

	public unsafe struct NativeHandleB
	{
	}

	public unsafe struct NativeHandleD
	{
	}

	public unsafe struct PadAllocator
	{
	}

	public unsafe struct PadListHandle
	{
	}

	public unsafe struct PadNodesAllocator
	{
	}

	public unsafe struct PadNodesAllocator2
	{
	}

	public unsafe struct PadParamsAllocator
	{
	}

	public unsafe struct PadParamsAllocator2
	{
	}

	public unsafe struct PadParamsListHandle
	{
	}

	public unsafe struct PinAllocator
	{
	}

	public unsafe struct PinListHandle
	{
	}

	public unsafe struct PinParamsAllocator
	{
	}

	public unsafe struct PinParamsListHandle
	{
	}

	public unsafe struct PositionIterator
	{
	}

	public unsafe struct PreCleanAllocator
	{
	}

	public unsafe struct PreCleanListHandle
	{
	}

	public unsafe struct SequenceConstIterator
	{
	}

	public unsafe struct SequenceIterator
	{
	}

	public unsafe struct SourceIterator
	{
	}

	public unsafe struct SpringAllocator
	{
	}

	public unsafe struct SpringListHandle
	{
	}

	public unsafe struct StringAllocator
	{
	}

	public unsafe struct StringHandle
	{
	}

	public unsafe struct StringMoveIterator
	{
	}

	public unsafe struct StringStorage
	{
	}

	public unsafe struct SubcaseAllocator
	{
	}

	public unsafe struct SubcaseRangeAllocator
	{
	}

	public unsafe struct SuspMassAllocator
	{
	}

	public unsafe struct SuspMassListHandle
	{
	}

	public unsafe struct SuspMassParamsAllocator
	{
	}

	public unsafe struct SuspMassParamsAllocator2
	{
	}

	public unsafe struct SuspMassParamsListHandle
	{
	}

	public unsafe struct TargetIterator
	{
	}

	public unsafe struct _Container_base0
	{
	}

	public unsafe struct _Container_base12
	{
	}

	public unsafe struct _Ignore
	{
	}

	public unsafe struct _Iterator_base0
	{
	}

	public unsafe struct _Iterator_base12
	{
	}

	public unsafe struct _Nonscalar_ptr_iterator_tag
	{
	}

	public unsafe struct _Scalar_ptr_iterator_tag
	{
	}

	public unsafe struct _System_error
	{
	}

	public unsafe struct abq
	{
	}

	public unsafe struct abr
	{
	}

	public unsafe struct acg
	{
	}

	public unsafe struct aci
	{
	}

	public unsafe struct acj
	{
	}

	public unsafe struct aot
	{
	}

	public unsafe struct aou
	{
	}

	public unsafe struct error_category
	{
	}

	public unsafe struct error_code
	{
	}

	public unsafe struct error_condition
	{
	}

	public unsafe struct ex
	{
	}

	public unsafe struct exception_ptr
	{
	}

	public unsafe struct fa
	{
	}

	public unsafe struct fd
	{
	}

	public unsafe struct ff
	{
	}

	public unsafe struct fg
	{
	}

	public unsafe struct fh
	{
	}

	public unsafe struct fi
	{
	}

	public unsafe struct fj
	{
	}

	public unsafe struct fk
	{
	}

	public unsafe struct fl
	{
	}

	public unsafe struct fm
	{
	}

	public unsafe struct fn
	{
	}

	public unsafe struct forward_iterator_tag
	{
	}

	public unsafe struct fp
	{
	}

	public unsafe struct fq
	{
	}

	public unsafe struct fr
	{
	}

	public unsafe struct hg
	{
	}

	public unsafe struct hl
	{
	}

	public unsafe struct jp
	{
	}

	public unsafe struct jq
	{
	}

	public unsafe struct jr
	{
	}

	public unsafe struct js
	{
	}

	public unsafe struct jv
	{
	}

	public unsafe struct kb
	{
	}

	public unsafe struct kc
	{
	}

	public unsafe struct kd
	{
	}

	public unsafe struct kk
	{
	}

	public unsafe struct ko
	{
	}

	public unsafe struct ks
	{
	}

	public unsafe struct ku
	{
	}

	public unsafe struct ky
	{
	}

	public unsafe struct la
	{
	}

	public unsafe struct le
	{
	}

	public unsafe struct lg
	{
	}

	public unsafe struct lj
	{
	}

	public unsafe struct ll
	{
	}

	public unsafe struct lm
	{
	}

	public unsafe struct ln
	{
	}

	public unsafe struct lp
	{
	}

	public unsafe struct lq
	{
	}

	public unsafe struct ls
	{
	}

	public unsafe struct ly
	{
	}

	public unsafe struct lz
	{
	}

	public unsafe struct ma
	{
	}

	public unsafe struct mc
	{
	}

	public unsafe struct mm
	{
	}

	public unsafe struct ms
	{
	}

	public unsafe struct mw
	{
	}

	public unsafe struct na
	{
	}

	public unsafe struct nf
	{
	}

	public unsafe struct ng
	{
	}

	public unsafe struct nk
	{
	}

	public unsafe struct nl
	{
	}

	public unsafe struct np
	{
	}

	public unsafe struct nq
	{
	}

	public unsafe struct nu
	{
	}

	public unsafe struct nv
	{
	}

	public unsafe struct nz
	{
	}

	public unsafe struct oa
	{
	}

	public unsafe struct of
	{
	}

	public unsafe struct oh
	{
	}

	public unsafe struct oi
	{
	}

	public unsafe struct oj
	{
	}

	public unsafe struct ol
	{
	}

	public unsafe struct op
	{
	}

	public unsafe struct os
	{
	}

	public unsafe struct ov
	{
	}

	public unsafe struct ox
	{
	}

	public unsafe struct pc
	{
	}

	public unsafe struct pd
	{
	}

	public unsafe struct pj
	{
	}

	public unsafe struct pk
	{
	}

	public unsafe struct pl
	{
	}

	public unsafe struct qh
	{
	}

	public unsafe struct qk
	{
	}

	public unsafe struct qo
	{
	}

	public unsafe struct qp
	{
	}

	public unsafe struct qq
	{
	}

	public unsafe struct qr
	{
	}

	public unsafe struct qs
	{
	}

	public unsafe struct qt
	{
	}

	public unsafe struct qu
	{
	}

	public unsafe struct qv
	{
	}

	public unsafe struct qw
	{
	}

	public unsafe struct qx
	{
	}

	public unsafe struct qy
	{
	}

	public unsafe struct ra
	{
	}

	public unsafe struct random_access_iterator_tag
	{
		// A random-access iterator is also a forward iterator; the tags carry no data.
		public static implicit operator forward_iterator_tag(random_access_iterator_tag tag)
		{
			return default(forward_iterator_tag);
		}
	}

	public unsafe struct rc
	{
	}

	public unsafe struct runtime_error
	{
	}

	public unsafe struct sh
	{
	}

	public unsafe struct sl
	{
	}

	public unsafe struct sq
	{
	}

	public unsafe struct su
	{
	}

	public unsafe struct sy
	{
	}

	public unsafe struct system_error
	{
	}

	public unsafe struct tc
	{
	}

	public unsafe struct tg
	{
	}

	public unsafe struct tk
	{
	}

	public unsafe struct ui
	{
	}

	public unsafe struct uj
	{
	}

	public unsafe struct uk
	{
	}

	public unsafe struct ul
	{
	}

	public unsafe struct um
	{
	}

	public unsafe struct un
	{
	}

	public unsafe struct uo
	{
	}

	public unsafe struct up
	{
	}

	public unsafe struct uq
	{
	}

	public unsafe struct exception
	{
	}

	public unsafe struct hd
	{
		public struct sentry
		{
		}

		public struct _Sentry_base
		{
		}
	}

	public unsafe struct ios_base
	{
		public struct failure
		{
		}
	}

}

public unsafe struct f
{
	public struct aor
	{
	}
}

public unsafe struct _iobuf
{
}

public unsafe struct tm
{
}
