// Stand-in for the OpenGL renderer of the program's native half: opengl.CGraphics keeps the view
// state the program hands it and draws nothing; the gl* calls do nothing.
namespace opengl
{
	public unsafe struct CGraphics
	{
		// First field: ClearScene hands these 8 bytes to the buffer swap as the device context.
		public HDC__* hdc;
		public float cameraDistance;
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

internal unsafe partial class Module1 {
	internal static void redraw(opengl.CGraphics* g) {
	}

	/// <summary>
	/// One wheel notch (120) moves the camera one unit: a positive delta moves it away (zoom out),
	/// a negative one closer (zoom in), as the zoom buttons expect. The point under the cursor is
	/// not used.
	/// </summary>
	internal static void zoom(opengl.CGraphics* g, float delta, int x, int y) {
		if (g != null) {
			g->cameraDistance += delta / 120f;
		}
	}

	/// <summary>
	/// The stand-in holds no models or components, so clearing the struct leaves nothing attached.
	/// </summary>
	internal static void removeAll(opengl.CGraphics* g) {
		if (g != null) {
			*g = default(opengl.CGraphics);
		}
	}

	internal static void glEnable(uint cap) {
	}

	internal static void glDisable(uint cap) {
	}

	internal static void glClearColor(float red, float green, float blue, float alpha) {
	}

	internal static void glClear(uint mask) {
	}

	internal static void glFlush() {
	}

	internal static void glDrawBuffer(uint mode) {
	}

	internal static void glPointSize(float size) {
	}

	internal static void glColor4f(float red, float green, float blue, float alpha) {
	}

	internal static void glBegin(uint mode) {
	}

	internal static void glVertex3f(float x, float y, float z) {
	}

	internal static void glEnd() {
	}

	internal static void glDrawElements(uint mode, int count, uint type, long indices) {
	}
}
