/// <summary>
/// The kinds of FBPrep feature. A session file names a feature's kind by these names, and the FEA
/// input deck's block is FEA_MODEL. NO_FEATURE is what a lookup of an unknown name gives.
/// </summary>
public enum FBPrepFeatureTypes
{
	NO_FEATURE = 0,
	FEA_MODEL,
	PIN,
	PAD,
	SUSP_MASS,
	COINCIDENT_NODE,
	SPRING,
	MASS,
	BALL,
	BEAM,
	ASET,
	RESERVE,
	CLEAN,
	PRE_BULK,
	BULK,
	USER_COM,
	PIN_PARAMS,
	PAD_PARAMS,
	PAD_NODES,
	SUSP_MASS_PARAMS,
	MASS_PARAMS,
	BALL_PARAMS,
	BEAM_PROPS,
	MATERIAL,
	TEMPORARY_NODE,
	CUT_PLANE,
	MASS_GRAPHIC,
	SUSP_MASS_GRAPHIC,
};
