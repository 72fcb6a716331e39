/// <summary>
/// How a component is drawn, and CHANGE_COLOR for a colour change through the same call.
/// </summary>
public enum DisplayType
{
	DISPLAY_FACE_LINES = 0,
	DISPLAY_LINES = 1,
	DISPLAY_FACES = 2,
	DISPLAY_FEATURE_FaceLine = 3,
	CHANGE_COLOR = 4,
};
