// Stand-in for the OpenGL renderer of the program's native half: opengl.CGraphics keeps the view
// state the program hands it (camera, rotation, faces and edges, viewport, and each component's
// display state) and draws nothing; the gl* calls do nothing but remember the last vertex, so the
// marked point can be seen. A pick finds nothing, since no model is drawn.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace opengl
{
	public unsafe struct CGraphics
	{
		// First field: ClearScene hands these 8 bytes to the buffer swap as the device context.
		public HDC__* hdc;
		public float cameraDistance;
		public fixed float rotation[3];
		public bool facesOff;
		public bool edgesOff;
		public int viewportWidth;
		public int viewportHeight;
		public System.IntPtr componentsHandle;

		/// <summary>
		/// The display state of a component (key "model/component") or a feature's graphics (key
		/// the feature name), made on first use.
		/// </summary>
		public ComponentDisplay component(string key)
		{
			if (componentsHandle == System.IntPtr.Zero)
				componentsHandle = GCHandle.ToIntPtr(GCHandle.Alloc(new Dictionary<string, ComponentDisplay>()));
			Dictionary<string, ComponentDisplay> all = (Dictionary<string, ComponentDisplay>)GCHandle.FromIntPtr(componentsHandle).Target;
			ComponentDisplay state;
			if (!all.TryGetValue(key, out state)) {
				state = new ComponentDisplay();
				all[key] = state;
			}
			return state;
		}

		public void renameComponent(string oldKey, string newKey)
		{
			ComponentDisplay state = component(oldKey);
			Dictionary<string, ComponentDisplay> all = (Dictionary<string, ComponentDisplay>)GCHandle.FromIntPtr(componentsHandle).Target;
			all.Remove(oldKey);
			all[newKey] = state;
		}
	}

	/// <summary>
	/// The panel the renderer draws into. It takes the keyboard focus on a click, so that the
	/// view's keys reach its PreviewKeyDown.
	/// </summary>
	public class GLPanel : System.Windows.Forms.Panel
	{
		public GLPanel()
		{
			this.SetStyle(System.Windows.Forms.ControlStyles.Selectable, true);
			this.TabStop = true;
		}
	}

	public class ComponentDisplay
	{
		public bool visible = true;
		public DisplayType display = DisplayType.DISPLAY_FACE_LINES;
		public System.Drawing.Color color = System.Drawing.Color.LightGray;
		public int transparency;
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
			if (g->componentsHandle != System.IntPtr.Zero) GCHandle.FromIntPtr(g->componentsHandle).Free();
			*g = default(opengl.CGraphics);
		}
	}

	/// <summary>
	/// The model and component under the cursor, or false: the stand-in draws no model, so there is
	/// never one.
	/// </summary>
	internal static bool pickComponent(opengl.CGraphics* g, int x, int y, out string model, out string component) {
		model = null;
		component = null;
		return false;
	}

	/// <summary>
	/// The node under the cursor, or false: the stand-in draws no model, so there is never one.
	/// </summary>
	internal static bool pickNode(opengl.CGraphics* g, int x, int y, out uint nodeId) {
		nodeId = 0;
		return false;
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

	internal static float[] lastVertex = new float[3];

	internal static void glVertex3f(float x, float y, float z) {
		lastVertex = new float[] { x, y, z };
	}

	internal static void glEnd() {
	}

	internal static void glDrawElements(uint mode, int count, uint type, long indices) {
	}
}
