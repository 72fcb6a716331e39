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

	public unsafe struct MaterialsIterator2
	{
	}

	public unsafe struct MaterialsIterator
	{
	}

	public unsafe struct SequenceSourceIterator
	{
	}

	public unsafe struct PropertyIterator2
	{
	}

	public unsafe struct PropertyIterator
	{
	}

	public unsafe struct StringRef
	{
	}

	public unsafe struct StringRef2
	{
	}

	public unsafe struct error_category
	{
	}

	/// <summary>
	/// std::error_code holds an integer value and a category pointer; this stub has no fields, so
	/// it carries neither.
	/// </summary>
	public unsafe struct error_code
	{
	}

	public unsafe struct error_condition
	{
	}

	public unsafe struct TreeIteratorD
	{
	}

	/// <summary>
	/// std::exception_ptr shares ownership of a thrown exception object; this empty stub refers to
	/// nothing.
	/// </summary>
	public unsafe struct exception_ptr
	{
	}

	public unsafe struct StringTreeIterator2
	{
	}

	public unsafe struct TreeIteratorB2
	{
	}

	public unsafe struct CoincidentIterator
	{
	}

	public unsafe struct SpringIterator
	{
	}

	public unsafe struct MassIterator
	{
	}

	public unsafe struct AsetIterator
	{
	}

	public unsafe struct PreCleanIterator
	{
	}

	public unsafe struct PinParamsIterator
	{
	}

	public unsafe struct PadParamsIterator
	{
	}

	public unsafe struct PadNodesIterator
	{
	}

	public unsafe struct SuspMassParamsIterator
	{
	}

	public unsafe struct forward_iterator_tag
	{
	}

	public unsafe struct BallParamsIterator
	{
	}

	public unsafe struct MaterialIterator
	{
	}

	public unsafe struct BeamPropsIterator
	{
	}

	public unsafe struct OutputStream
	{
	}

	public unsafe struct StringTreeValueSource
	{
	}

	public unsafe struct StringTree
	{
	}

	public unsafe struct StringTreeIterator
	{
	}

	public unsafe struct StringTreeValue
	{
	}

	public unsafe struct TreeA
	{
	}

	public unsafe struct TreeB
	{
	}

	public unsafe struct CfeaSetListHandle
	{
	}

	public unsafe struct MaterialsListHandle
	{
	}

	public unsafe struct PropertyListHandle
	{
	}

	public unsafe struct StringTreeCompare
	{
	}

	public unsafe struct StringTreeNodeAllocator3
	{
	}

	public unsafe struct ByteAllocator2
	{
	}

	public unsafe struct ByteAllocator
	{
	}

	public unsafe struct WideCharAllocator2
	{
	}

	public unsafe struct WideCharAllocator
	{
	}

	public unsafe struct StringAllocator2
	{
	}

	public unsafe struct StringAllocator3
	{
	}

	public unsafe struct lj
	{
	}

	public unsafe struct StringTreeNode
	{
	}

	public unsafe struct StringTreeAllocator
	{
	}

	public unsafe struct StringTreeOwner
	{
	}

	public unsafe struct TreeNodeA
	{
	}

	public unsafe struct TreeAllocatorA
	{
	}

	public unsafe struct FloatPtrPtrAllocator
	{
	}

	public unsafe struct TreeAllocatorB
	{
	}

	public unsafe struct TreeOwnerA
	{
	}

	public unsafe struct ElementListGraphicsAllocator
	{
	}

	public unsafe struct ElementListGraphicsPtrAllocator
	{
	}

	public unsafe struct GraphicsPtrAllocator
	{
	}

	public unsafe struct CfeaSetAllocator
	{
	}

	public unsafe struct MaterialsAllocator
	{
	}

	public unsafe struct PropertyAllocator
	{
	}

	public unsafe struct PinAllocator2
	{
	}

	public unsafe struct PinPtrAllocator
	{
	}

	public unsafe struct PadAllocator2
	{
	}

	public unsafe struct PadPtrAllocator
	{
	}

	public unsafe struct SuspMassAllocator2
	{
	}

	public unsafe struct SuspMassPtrAllocator
	{
	}

	public unsafe struct BallAllocator2
	{
	}

	public unsafe struct BallPtrAllocator
	{
	}

	public unsafe struct BeamAllocator2
	{
	}

	public unsafe struct BeamPtrAllocator
	{
	}

	public unsafe struct TreeNodeC
	{
	}

	public unsafe struct TreeOwnerC
	{
	}

	public unsafe struct TreeIteratorC
	{
	}

	public unsafe struct UintAllocator2
	{
	}

	public unsafe struct UintAllocator
	{
	}

	public unsafe struct NativeHandleDAllocator2
	{
	}

	public unsafe struct NativeHandleDAllocator
	{
	}

	public unsafe struct TreeD
	{
	}

	public unsafe struct TreeNodeD
	{
	}

	public unsafe struct TreeValueD
	{
	}

	public unsafe struct TreeIteratorD2
	{
	}

	public unsafe struct TreeIteratorB
	{
	}

	public unsafe struct TreeNodeB
	{
	}

	public unsafe struct TreeIteratorA
	{
	}

	public unsafe struct TreeNodeAllocatorC
	{
	}

	public unsafe struct TreeOwnerD
	{
	}

	public unsafe struct StringTreeNodeAllocator
	{
	}

	public unsafe struct StringTreeConstIterator
	{
	}

	public unsafe struct TreeNodeAllocatorA
	{
	}

	public unsafe struct TreeNodeAllocatorB
	{
	}

	public unsafe struct TreeOwnerB
	{
	}

	public unsafe struct CfeaSetAllocator2
	{
	}

	public unsafe struct MaterialsAllocator2
	{
	}

	public unsafe struct PropertyAllocator2
	{
	}

	public unsafe struct TreeNodeAllocatorC2
	{
	}

	public unsafe struct StringTreeNodeAllocator2
	{
	}

	public unsafe struct TreeNodeAllocatorA2
	{
	}

	public unsafe struct TreeNodeAllocatorB2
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

	public unsafe struct TreeConstIteratorB
	{
	}

	public unsafe struct runtime_error
	{
	}

	public unsafe struct CoincidentPtrAllocator
	{
	}

	public unsafe struct MassPtrAllocator
	{
	}

	public unsafe struct SpringPtrAllocator
	{
	}

	public unsafe struct AsetPtrAllocator
	{
	}

	public unsafe struct MaterialPtrAllocator
	{
	}

	public unsafe struct system_error
	{
	}

	public unsafe struct PreCleanPtrAllocator
	{
	}

	public unsafe struct PinParamsPtrAllocator
	{
	}

	public unsafe struct PadParamsPtrAllocator
	{
	}

	public unsafe struct AsetPtrAllocator2
	{
	}

	public unsafe struct MaterialPtrAllocator2
	{
	}

	public unsafe struct PreCleanPtrAllocator2
	{
	}

	public unsafe struct PinParamsPtrAllocator2
	{
	}

	public unsafe struct PadParamsPtrAllocator2
	{
	}

	public unsafe struct BallParamsPtrAllocator
	{
	}

	public unsafe struct SuspMassParamsPtrAllocator
	{
	}

	public unsafe struct BeamPropsPtrAllocator
	{
	}

	public unsafe struct PadNodesPtrAllocator
	{
	}

	/// <summary>
	/// std::exception offers a virtual what() that returns a message; this stub has no members at
	/// all.
	/// </summary>
	public unsafe struct exception
	{
	}

	public unsafe struct InputStream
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
		/// <summary>
		/// std::ios_base::failure derives from system_error and carries a message and an error
		/// code; this empty struct carries neither.
		/// </summary>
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

/// <summary>
/// The C runtime's tm has int fields for the second through the year, the weekday, the day of the
/// year and a daylight-saving flag; this stub declares none of them.
/// </summary>
public unsafe struct tm
{
}
