using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Native struct of the program's C++ half: the session's feature store. Being unmanaged, it
/// reaches the managed list of blocks through a GCHandle, as C++/CLI's gcroot does. The FEA input
/// deck is the first block.
/// </summary>
public unsafe struct CfbprepData
{
	public System.IntPtr featuresHandle;

	public List<FBPrepFeature> features
	{
		get {
			if (featuresHandle == System.IntPtr.Zero)
				featuresHandle = GCHandle.ToIntPtr(GCHandle.Alloc(new List<FBPrepFeature> { new FBPrepFeature("FEA input deck", FBPrepFeatureTypes.FEA_MODEL) }));
			return (List<FBPrepFeature>)GCHandle.FromIntPtr(featuresHandle).Target;
		}
		set {
			List<FBPrepFeature> list = features;
			if (list != value) {
				list.Clear();
				list.AddRange(value);
			}
		}
	}

	public FBPrepFeature deck { get { return features[0]; } }

	/// <summary>
	/// The feature of that name, or null. The FEA input deck is not found by name.
	/// </summary>
	public FBPrepFeature find(string name)
	{
		List<FBPrepFeature> all = features;
		for (int i = 1; i < all.Count; i++)
			if (all[i].name == name) return all[i];
		return null;
	}
}
