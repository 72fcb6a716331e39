// Stand-in for the OpenGL renderer of the program's native half: opengl.CGraphics keeps the view
// state the program hands it and draws nothing; the gl* calls do nothing.
namespace opengl
{
	public unsafe struct CGraphics
	{
	}
}

public struct HWND__
{
}

public struct HDC__
{
}

public struct HGLRC__
{
}
