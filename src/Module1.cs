/*
 * Module1 holds static helpers grouped around a few jobs. They wrap C runtime, math, file and time
 * calls; handle native string characters and storage; release native objects with an optional
 * free; index native arrays by pointer arithmetic; build and tint 24x24 toolbar icons; move
 * DataGridView cells through the clipboard; and issue OpenGL draw calls. The icon helpers chain
 * together: PickIconState calls BlendIcons or ToGrayscale, and CreateIconVariant tints layers
 * using GetLuminanceWeight. The only shared mutable state is bhp and bgg, which are derived from
 * bji and so need bji to be set first.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using std;

internal partial class Module1 {
	/// <summary>
	/// Behaves like strchr: returns a pointer to the first occurrence of _Ch in the null-terminated
	/// _Str, or null when it does not occur.
	/// </summary>
	internal static unsafe sbyte* FindChar(sbyte* _Str, int _Ch) {
		return strchr(_Str, _Ch);
	}

	/// <summary>
	/// Length of the vector (_X, _Y), computed as the square root of _X squared plus _Y squared;
	/// for example, 3 and 4 give 5.
	/// </summary>
	internal static double hypot(double _X, double _Y) {
		return _hypot(_X, _Y);
	}

	internal static float fabsf(float _X) {
		return Math.Abs(_X);
	}

	internal static double PowerDoubleInt(double _X, int _Y) {
		return PowDouble(_X, _Y);
	}

	internal static float AbsValue(float _X) {
		return Math.Abs(_X);
	}

	internal static float ArcCosine(float _X) {
		return acosf(_X);
	}

	internal static float Cosine(float _X) {
		return cosf(_X);
	}

	internal static float NaturalLog(float _X) {
		return logf(_X);
	}

	internal static float PowerSingle(float _X, float _Y) {
		return powf(_X, _Y);
	}

	internal static float PowerSingleInt(float _X, int _Y) {
		return PowFloat(_X, _Y);
	}

	internal static float Sine(float _X) {
		return sinf(_X);
	}

	internal static float SquareRoot(float _X) {
		return sqrtf(_X);
	}

	/// <summary>
	/// _N counts two-byte chars, so the byte count is doubled; 5 chars move 10 bytes. memmove copes
	/// with overlapping ranges.
	/// </summary>
	internal static unsafe char* wmemmove(char* _S1, char* _S2, ulong _N) {
		return (char*)memmove(_S1, _S2, _N * 2ul);
	}

	[SpecialName]
	internal static unsafe exception_ptr* CopyExceptionPtr(exception_ptr* a, exception_ptr* _Rhs) {
		__ExceptionPtrCopy(a, _Rhs);
		return a;
	}

	/// <summary>
	/// Placement form: the size is ignored and no memory is allocated; the caller's address comes
	/// back unchanged.
	/// </summary>
	internal static unsafe void* PlaceAt(ulong _Size, void* _Where) {
		return _Where;
	}

	/// <summary>
	/// Has an empty body, so calling it releases nothing.
	/// </summary>
	internal static unsafe void delete(void* A_0, void* A_1) {
	}

	/// <summary>
	/// A zero count returns _First1 without calling memmove. Any other count is doubled into bytes,
	/// as in wmemmove.
	/// </summary>
	internal static unsafe char* MoveWideChars(char* _First1, char* _First2, ulong _Count) {
		return _Count == 0 ? _First1 : (char*)memmove(_First1, _First2, _Count * 2ul);
	}

	/// <summary>
	/// Copies exactly one 16-bit unit through ushort pointers.
	/// </summary>
	internal static unsafe void AssignWideChar(char* _Left, char* _Right) {
		*(ushort*)_Left = *(ushort*)_Right;
	}

	internal static unsafe sbyte* MoveBytes(sbyte* _First1, sbyte* _First2, ulong _Count) {
		return _Count == 0 ? _First1 : (sbyte*)memmove(_First1, _First2, _Count);
	}

	internal static unsafe void AssignByte(sbyte* _Left, sbyte* _Right) {
		*_Left = *_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ByteEquals(sbyte* _Left, sbyte* _Right) {
		return *_Left == *_Right;
	}

	/// <summary>
	/// Keeps only the low byte of the int; for example, 321 becomes 65.
	/// </summary>
	internal static unsafe sbyte ReadCharFromMeta(int* _Meta) {
		return (sbyte)*_Meta;
	}

	internal static unsafe int ReadByteValue(sbyte* _Ch) {
		// Masking with 0xFF maps a negative sbyte into 0..255, so -1 becomes 255 and cannot be
		// confused with the -1 end-of-file value.
		return *_Ch & 0xFF;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IntEquals(int* _Left, int* _Right) {
		return *_Left == *_Right;
	}

	/// <summary>
	/// Turns the end-of-file marker -1 into 0 and passes every other value through unchanged.
	/// </summary>
	internal static unsafe int ConvertEofToZero(int* _Meta) {
		int value = *_Meta;
		return value != -1 ? value : 0;
	}

	internal static int EndOfFileValue() {
		// This is the same -1 that the fgetc, fputc and ungetc checks further down treat as
		// failure.
		return -1;
	}

	/// <summary>
	/// Has an empty body: the iterator is not modified and A_0 is ignored.
	/// </summary>
	internal static unsafe void InitIteratorBase(_Iterator_base0* a, void* A_0) {
	}

	internal static unsafe void BindIteratorToContainer(_Iterator_base12* a, _Container_base12* _Parent) {
		// Copies the first eight bytes of the container into the iterator. A null parent leaves
		// the iterator exactly as it was.
		if (_Parent != null) {
			*(long*)a = *(long*)_Parent;
		}
	}

	/// <summary>
	/// Returns a without reading A_0, so nothing is copied.
	/// </summary>
	[SpecialName]
	internal static unsafe GvHolder* CopyGvState(GvHolder* a, GvHolder* A_0) {
		return a;
	}

	internal static unsafe void DestroyRuntimeError(runtime_error* a) {
		// The same cast-and-destroy step is used for the system_error and ios failure types below.
		DestroyException((exception*)a);
	}

	internal static unsafe _Ignore* ReturnIgnoreRef(_Ignore* a) {
		return a;
	}

	internal static unsafe GwHolder* ReturnGwPointer(GwHolder* a) {
		return a;
	}

	[SpecialName]
	internal static unsafe GwHolder* AssignGw(GwHolder* a, GwHolder* A_0) {
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CategoriesEqual(error_category* a, error_category* _Right) {
		// Compares addresses, so two categories are equal only when they are the same object.
		return a == _Right;
	}

	internal static unsafe int ErrorCodeValue(error_code* a) {
		// The value is the first int stored in the structure.
		return *(int*)a;
	}

	internal static unsafe int ErrorConditionValue(error_condition* a) {
		return *(int*)a;
	}

	internal static unsafe void DestroySystemErrorBase(_System_error* a) {
		DestroyException((exception*)a);
	}

	internal static unsafe void DestroySystemError(system_error* a) {
		DestroyException((exception*)a);
	}

	internal static unsafe void DestroyIosFailure(ios_base.failure* a) {
		DestroyException((exception*)a);
	}

	internal static unsafe void ReleaseSentry(InputStream.sentry* a) {
		ReleaseSentryBase((InputStream._Sentry_base*)a);
	}

	internal static unsafe tm* GetLocalTime64(long* _Time) {
		return _localtime64(_Time);
	}

	internal static unsafe long GetTime64(long* _Time) {
		return _time64(_Time);
	}

	internal static void SetLowThreshold() {
		// Unsigned arithmetic: in an unchecked context, a bji below 100 wraps around to a large
		// value instead of going negative.
		bhp = bji - 100u;
	}

	internal static void SetHighThreshold() {
		// Same derivation as SetLowThreshold, with an offset of 500. It wraps when bji is below
		// 500.
		bgg = bji - 500u;
	}

	internal static void ShowErrorMessage(string text) {
		// The message box is modal and blocks the caller until OK is pressed.
		MessageBox.Show(text, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
	}

	internal static void ShowInfoMessage(string text) {
		MessageBox.Show(text, "Rapid Connect", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}

	internal static void ShowWarningMessage(string text) {
		MessageBox.Show(text, "Rapid Connect", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
	}

	internal static unsafe void SwapFloats(float* a, float* b) {
		float oldA = *a;
		*a = *b;
		*b = oldA;
	}

	/// <summary>
	/// Brightness factor for tinted icons. Any blue gives 0.8, red greater than green gives 1.0,
	/// otherwise 0.9. The four tinting branches of CreateIconVariant take it from the colour
	/// layer's pixel.
	/// </summary>
	internal static double GetLuminanceWeight(int R, int G, int B) {
		// The blue test runs first: (255, 0, 10) gives 0.8 even though red exceeds green, and (0,
		// 200, 50) gives 0.9.
		return B != 0 ? 0.8 : R <= G ? 0.9 : 1.0;
	}

	internal static Bitmap ToGrayscale(Bitmap original) {
		// Returns a new bitmap of the same size; the original is left unchanged.
		Bitmap bitmap = new Bitmap(original.Width, original.Height);
		for (int x = 0; x <= original.Width - 1; x++) {
			for (int y = 0; y <= original.Height - 1; y++) {
				Color pixel = original.GetPixel(x, y);
				// Fully transparent pixels are copied as they are. Visible pixels all get alpha
				// 150, whatever their own alpha was.
				if (pixel.A > 0) {
					// The weights add up to 1, so grey stays within 0..255. For example, (200,
					// 100, 50) gives 60 + 59 + 5.5 = 124.5, which truncates to 124.
					int grey = (int)(pixel.B * 0.11 + (pixel.R * 0.3 + pixel.G * 0.59));
					bitmap.SetPixel(x, y, Color.FromArgb(150, grey, grey, grey));
				} else {
					bitmap.SetPixel(x, y, pixel);
				}
			}
		}

		return bitmap;
	}

	internal static Bitmap BlendIcons(Bitmap backIcon, Bitmap frontIcon) {
		// The output is always 24x24. Both inputs must be at least that size or GetPixel throws,
		// and larger inputs contribute only their top-left 24x24.
		Bitmap bitmap = new Bitmap(24, 24, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
		for (int x = 0; x <= bitmap.Width - 1; x++) {
			for (int y = 0; y <= bitmap.Height - 1; y++) {
				Color frontPixel = frontIcon.GetPixel(x, y);
				Color backPixel = backIcon.GetPixel(x, y);
				Color color;
				if (frontPixel.A > 0) {
					double transparency = 1.0 - frontPixel.A / 255.0;
					// The resulting alpha is the union of both opacities. A front alpha of 255
					// gives 255 whatever the back alpha is.
					int alpha = (int)((1.0 - (1.0 - backPixel.A / 255.0) * transparency) * 255.0);
					// The colour mix weights the front colour by the front alpha and the back
					// colour by the rest. Dividing by 255 keeps each channel within 0..255.
					int backWeight = 255 - frontPixel.A;
					// Example: a front (255, 0, 0) at alpha 128 over an opaque blue back gives red
					// 255*128/255 = 128 and blue 255*127/255 = 127.
					int red = (frontPixel.R * frontPixel.A + backPixel.R * backWeight) / 255;
					int green = (frontPixel.G * frontPixel.A + backPixel.G * backWeight) / 255;
					int blue = (frontPixel.B * frontPixel.A + backPixel.B * backWeight) / 255;
					color = Color.FromArgb(alpha, red, green, blue);
				} else {
					// Where the front is fully transparent, the back pixel passes through
					// unchanged, alpha included.
					color = backPixel;
				}

				bitmap.SetPixel(x, y, color);
			}
		}

		return bitmap;
	}

	internal static Bitmap PickIconState(Bitmap featureIcon, Bitmap exclamationIcon, [MarshalAs(UnmanagedType.U1)] bool isActive, [MarshalAs(UnmanagedType.U1)] bool isError) {
		// Inactive always means grayscale, even when isError is set. Active with no error returns
		// the featureIcon object itself rather than a copy, so disposing the result disposes the
		// input.
		return isActive ? (!isError ? featureIcon : BlendIcons(featureIcon, exclamationIcon)) : ToGrayscale(featureIcon);
	}

	internal static Bitmap CreateIconVariant(int type, Bitmap colorIcon, Bitmap lineIcon, Bitmap featureIcon, Bitmap thinLineIcon, Bitmap mixIcon, byte R, byte G, byte B) {
		// When type is outside 0..5, this blank, fully transparent 24x24 bitmap is returned. A
		// branch never touches the icons it does not read.
		Bitmap bitmap = new Bitmap(24, 24, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
		Color color = default(Color);
		float brightness;
		switch (type) {
			case 0: {
				for (int x = 0; x <= bitmap.Width - 1; x++) {
					for (int y = 0; y <= bitmap.Height - 1; y++) {
						Color linePixel = lineIcon.GetPixel(x, y);
						Color colorPixel = colorIcon.GetPixel(x, y);
						// The divisor linePixel.A + colorPixel.A is at least 1 here, because
						// colorPixel.A > 0, so it cannot divide by zero.
						if (colorPixel.A > 0) {
							// Brightness comes from the colour layer pixel's own colour, not from
							// the R, G, B tint arguments.
							brightness = (float)GetLuminanceWeight(colorPixel.R, colorPixel.G, colorPixel.B);
							double transparency = 1.0 - colorPixel.A / 255.0;
							int alpha = (int)((1.0 - (1.0 - linePixel.A / 255.0) * transparency) * 255.0);
							double redSum = colorPixel.A * R + linePixel.A * linePixel.R;
							// Each channel is an alpha-weighted average of the tint and the line
							// colour, times a brightness of at most 1, so it stays within 0..255.
							// Example: colour alpha 255, line alpha 0, R 200 and brightness 0.9
							// give 255*200/255*0.9 = 180.
							int red = (int)(redSum / (linePixel.A + colorPixel.A) * brightness);
							double greenSum = colorPixel.A * G + linePixel.A * linePixel.G;
							int green = (int)(greenSum / (linePixel.A + colorPixel.A) * brightness);
							double blueSum = colorPixel.A * B + linePixel.A * linePixel.B;
							int blue = (int)(blueSum / (linePixel.A + colorPixel.A) * brightness);
							color = Color.FromArgb(alpha, red, green, blue);
						} else {
							// The pixel is fully transparent but still carries the tint as its
							// colour.
							color = Color.FromArgb(0, R, G, B);
						}

						bitmap.SetPixel(x, y, color);
					}
				}

				break;
			}
			case 1: {
				for (int x = 0; x <= bitmap.Width - 1; x++) {
					for (int y = 0; y <= bitmap.Height - 1; y++) {
						Color colorPixel = colorIcon.GetPixel(x, y);
						if (colorPixel.A > 0) {
							brightness = (float)GetLuminanceWeight(colorPixel.R, colorPixel.G, colorPixel.B);
							// Type 1 ignores the line layer. It keeps the colour layer's alpha and
							// scales the tint by brightness; for example, R 200 at 0.8 gives 160.
							color = Color.FromArgb(colorPixel.A, (int)(R * (double)brightness), (int)(G * (double)brightness), (int)(B * (double)brightness));
						} else {
							color = Color.FromArgb(0, R, G, B);
						}

						bitmap.SetPixel(x, y, color);
					}
				}

				break;
			}
			case 2:
				// Type 2 replaces the 24x24 bitmap with a clone, so the output takes lineIcon's
				// size. Each pixel keeps its alpha and takes the tint colour.
				bitmap = (Bitmap)lineIcon.Clone();
				for (int x = 0; x <= bitmap.Width - 1; x++) {
					for (int y = 0; y <= bitmap.Height - 1; y++) {
						Color pixel = bitmap.GetPixel(x, y);
						bitmap.SetPixel(x, y, Color.FromArgb(pixel.A, R, G, B));
					}
				}

				break;
			case 3: {
				for (int x = 0; x <= bitmap.Width - 1; x++) {
					for (int y = 0; y <= bitmap.Height - 1; y++) {
						Color featurePixel = featureIcon.GetPixel(x, y);
						Color colorPixel = colorIcon.GetPixel(x, y);
						if (colorPixel.A > 0) {
							// Type 3 repeats the type 0 blend with featureIcon in place of
							// lineIcon.
							brightness = (float)GetLuminanceWeight(colorPixel.R, colorPixel.G, colorPixel.B);
							double transparency = 1.0 - colorPixel.A / 255.0;
							int alpha = (int)((1.0 - (1.0 - featurePixel.A / 255.0) * transparency) * 255.0);
							double redSum = colorPixel.A * R + featurePixel.A * featurePixel.R;
							int red = (int)(redSum / (featurePixel.A + colorPixel.A) * brightness);
							double greenSum = colorPixel.A * G + featurePixel.A * featurePixel.G;
							int green = (int)(greenSum / (featurePixel.A + colorPixel.A) * brightness);
							double blueSum = colorPixel.A * B + featurePixel.A * featurePixel.B;
							int blue = (int)(blueSum / (featurePixel.A + colorPixel.A) * brightness);
							color = Color.FromArgb(alpha, red, green, blue);
						} else {
							color = Color.FromArgb(0, R, G, B);
						}

						bitmap.SetPixel(x, y, color);
					}
				}

				break;
			}
			case 4: {
				for (int x = 0; x <= bitmap.Width - 1; x++) {
					for (int y = 0; y <= bitmap.Height - 1; y++) {
						Color thinLinePixel = thinLineIcon.GetPixel(x, y);
						Color colorPixel = colorIcon.GetPixel(x, y);
						// Either layer being visible is enough. The divisor is still at least 1
						// then, because it adds colorPixel.A to five times thinLinePixel.A.
						if (thinLinePixel.A <= 0 && colorPixel.A <= 0) {
							color = Color.FromArgb(0, R, G, B);
						} else {
							// When only the thin line is visible, brightness still comes from the
							// transparent colour pixel; a (0, 0, 0) pixel there gives 0.9.
							brightness = (float)GetLuminanceWeight(colorPixel.R, colorPixel.G, colorPixel.B);
							// The colour layer contributes half its opacity, so an opaque colour
							// pixel over a clear thin line gives alpha of about 127.
							double transparency = 1.0 - colorPixel.A / 255.0 * 0.5;
							int alpha = (int)((1.0 - (1.0 - thinLinePixel.A / 255.0) * transparency) * 255.0);
							double redSum = colorPixel.A * R + thinLinePixel.A * thinLinePixel.R * 5.0;
							// The thin line weighs five times as much. Example: both alphas 255,
							// thin line red 0, R 200 and brightness 1 give 255*200/(255+1275) =
							// 33.
							int red = (int)(redSum / (colorPixel.A + thinLinePixel.A * 5) * brightness);
							double greenSum = colorPixel.A * G + thinLinePixel.A * thinLinePixel.G * 5.0;
							int green = (int)(greenSum / (colorPixel.A + thinLinePixel.A * 5) * brightness);
							double blueSum = colorPixel.A * B + thinLinePixel.A * thinLinePixel.B * 5.0;
							int blue = (int)(blueSum / (colorPixel.A + thinLinePixel.A * 5) * brightness);
							color = Color.FromArgb(alpha, red, green, blue);
						}

						bitmap.SetPixel(x, y, color);
					}
				}

				break;
			}
			case 5:
				// Type 5 ignores the tint and returns a clone sized like mixIcon.
				bitmap = (Bitmap)mixIcon.Clone();
				break;
		}

		return bitmap;
	}

	internal static uint RoundToUnsigned(double value) {
		// Rounds halves up for non-negative input: 2.5 gives 3 and 2.4 gives 2. The fraction is
		// measured against the int truncation of value.
		return value - (int)value < 0.5 ? (uint)Math.Floor(value) : (uint)Math.Ceiling(value);
	}

	internal static void CopyGridToClipboard(DataGridView dataGrid) {
		// The clipboard formats and whether headers are included follow the grid's
		// ClipboardCopyMode.
		Clipboard.SetDataObject(dataGrid.GetClipboardContent());
	}

	internal static void CutGridSelection(DataGridView dataGrid) {
		// Copying has to come before clearing, or the clipboard would receive the emptied cells.
		Clipboard.SetDataObject(dataGrid.GetClipboardContent());
		if (0 < dataGrid.SelectedCells.Count) {
			int i = 0;
			do {
				// Cells are set to an empty string, not null. Count is read again on each pass,
				// and the do-while runs only after the check for at least one cell.
				dataGrid.SelectedCells[i].Value = "";
				i += 1;
			}
			while (i < dataGrid.SelectedCells.Count);
		}
	}

	internal static void PasteGridFromClipboard(DataGridView dataGrid) {
		string clipboardText = Clipboard.GetText();
		if (clipboardText != "") {
			// Splitting on both CR and LF with empty entries removed turns "a\r\nb\r\n" into two
			// lines. Blank lines in the middle are dropped as well.
			string[] lines = clipboardText.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			int anchorRow = 0;
			int anchorColumn = 0;
			if (dataGrid.SelectedCells.Count == 1) {
				anchorRow = dataGrid.SelectedCells[0].RowIndex;
				anchorColumn = dataGrid.SelectedCells[0].ColumnIndex;
			} else if (dataGrid.SelectedCells.Count > 1) {
				// With several cells selected, the anchor is the last cell in the SelectedCells
				// collection. With none selected, it stays at (0, 0).
				anchorRow = dataGrid.SelectedCells[dataGrid.SelectedCells.Count - 1].RowIndex;
				anchorColumn = dataGrid.SelectedCells[dataGrid.SelectedCells.Count - 1].ColumnIndex;
			}

			// Example: anchor row 3, 5 rows and 4 lines need 3 - 5 + 4 = 2 more rows.
			int rowsToAdd = anchorRow - dataGrid.RowCount + lines.Length;
			if (rowsToAdd > 0) {
				do {
					if (dataGrid.AllowUserToAddRows) {
						// When AllowUserToAddRows is off, the loop only counts down. No rows are
						// added, and the paste later stops at the last existing row.
						dataGrid.Rows.Add();
					}

					rowsToAdd--;
				}
				while (rowsToAdd != 0);
			}

			int row = anchorRow;
			// The line index is row - anchorRow, so line 0 lands on the anchor row. Pasting stops
			// at whichever runs out first, rows or lines.
			if (anchorRow < dataGrid.RowCount && lines.Length > 0) {
				do {
					// Tab-separated fields fill cells rightwards from anchorColumn.
					string[] fields = lines[row - anchorRow].Split('\t');
					int fieldIndex = 0;
					if (0 < fields.Length) {
						do {
							int columnIndex = fieldIndex + anchorColumn;
							dataGrid[columnIndex, row].Value = fields[fieldIndex];
							// Fields past the last column are dropped. With 5 columns and anchor
							// column 3, a four-field line writes columns 3 and 4 only.
							if (columnIndex == dataGrid.ColumnCount - 1) {
								break;
							}

							fieldIndex += 1;
						}
						while (fieldIndex < fields.Length);
					}

					row++;
				}
				while (row < dataGrid.RowCount && row - anchorRow < lines.Length);
			}
		}
	}

	internal static unsafe void ResizeUintArray(uint** arr, uint new_size) {
		*arr = (uint*)realloc(*arr, new_size * 4ul);
	}

	internal static unsafe void ResizeFloatArray(float** arr, uint new_size) {
		*arr = (float*)realloc(*arr, new_size * 4ul);
	}

	internal static unsafe void ResizeByteArray(sbyte** arr, uint new_size) {
		*arr = (sbyte*)realloc(*arr, new_size);
	}

	/// <summary>
	/// Bit 0 of flags selects whether the memory is freed after the contents are released. Without it
	/// only the contents are released, as for objects the caller still owns.
	/// </summary>
	internal static unsafe void* DestroyComponentGraphics(ComponentGraphics* a, uint flags) {
		// The contents are released before the optional delete, while the object is still valid.
		// The returned pointer must not be used after the memory has been freed.
		ReleaseComponentGraphics(a);
		if ((flags & 1u) != 0) {
			delete(a);
		}

		return a;
	}

	internal static float SquareSingle(float x) {
		// Widening to double before multiplying, then narrowing the product back; 3 gives 9.
		double value = x;
		return (float)(value * value);
	}

	internal static unsafe quaternion* SetQuaternionFromMatrix(quaternion* a, float* mat) {
		// Fills a from the matrix at mat and returns a for chaining.
		QuaternionFromMatrix(a, mat);
		return a;
	}

	internal static unsafe void LoadBitmapTexture(opengl.CGraphics* a, sbyte* path) {
		// A null path is skipped, so no texture is loaded or created.
		if (path != null) {
			TextureImg* texture = loadBMP(path);
			CreateTexture(a, texture);
		}
	}

	internal static unsafe void DrawPrimitives(opengl.CGraphics* a, premitiveTypes type, uint nodeNum) {
		// Each case draws nodeNum indices starting at offset 0, with the same index-type constant
		// every time. Any other type draws nothing.
		switch (type) {
			case premitiveTypes.POINT_PRIMITIVE_TYPE:
				glDrawElements(0u, (int)nodeNum, 5125u, 0L);
				break;
			case premitiveTypes.LINE_PRIMITIVE_TYPE:
				glDrawElements(1u, (int)nodeNum, 5125u, 0L);
				break;
			case premitiveTypes.TRIANGLE_PRIMITIVE_TYPE:
				glDrawElements(4u, (int)nodeNum, 5125u, 0L);
				break;
			case premitiveTypes.QUAD_PRIMITIVE_TYPE:
				glDrawElements(7u, (int)nodeNum, 5125u, 0L);
				break;
		}
	}

	internal static unsafe void ClearScene(opengl.CGraphics* a) {
		// Capabilities are switched off for the clear and switched on again after the swap and
		// flush.
		glDisable(2896u);
		glDisable(3042u);
		glDisable(2881u);
		// The clear colour is opaque white.
		glClearColor(1f, 1f, 1f, 1f);
		glClear(16640u);
		// The value in the first eight bytes of a is passed as the handle for SwapBuffers.
		SwapBuffers(*(long*)a);
		glFlush();
		glEnable(2896u);
		glEnable(3042u);
	}

	internal static unsafe void DrawPointMarker(opengl.CGraphics* a, float x, float y, float z) {
		// Switches the draw buffer for the marker and sets it back at the end.
		glDrawBuffer(1028u);
		glDisable(2896u);
		glEnable(3042u);
		glEnable(2832u);
		// The marker is a single 10-pixel point, white at 0.8 alpha, at (x, y, z).
		glPointSize(10f);
		glColor4f(1f, 1f, 1f, 0.8f);
		glBegin(0u);
		glVertex3f(x, y, z);
		glEnd();
		glFlush();
		glEnable(2896u);
		glDisable(3042u);
		glDisable(2832u);
		glDrawBuffer(1029u);
	}

	/// <summary>
	/// Follows the same release-then-optional-delete pattern as DestroyComponentGraphics. The other
	/// Destroy methods below repeat it for their own types.
	/// </summary>
	internal static unsafe void* DestroyCuttingPlane(CuttingPlane* a, uint flags) {
		ReleaseCuttingPlane(a);
		if ((flags & 1u) != 0) {
			delete(a);
		}

		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReadByteFromFile(sbyte* _Byte, _iobuf* _File) {
		// On end of file or a read error, it returns false and leaves *_Byte unchanged. Otherwise
		// fgetc gives 0..255, which is narrowed to sbyte, so 200 is stored as -56.
		int readChar = fgetc(_File);
		if (readChar == -1) {
			return false;
		}

		*_Byte = (sbyte)readChar;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WriteByteToFile(sbyte _Byte, _iobuf* _File) {
		// fputc writes the byte as an unsigned char and returns it, so writing -1 returns 255 and
		// still counts as success.
		return fputc(_Byte, _File) != -1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool UngetByteToFile(sbyte* _Byte, _iobuf* _File) {
		// Casting to byte first keeps a stored -1 from reaching ungetc as the end-of-file value,
		// which would be refused.
		return ungetc((byte)*_Byte, _File) != -1;
	}

	internal static unsafe void* DestroyCGraphics(opengl.CGraphics* a, uint flags) {
		ReleaseCGraphics(a);
		if ((flags & 1u) != 0) {
			delete(a);
		}

		return a;
	}

	internal static unsafe void* DestroyModelGraphics(ModelGraphics* a, uint flags) {
		ReleaseModelGraphics(a);
		if ((flags & 1u) != 0) {
			delete(a);
		}

		return a;
	}

	internal static unsafe void* DestroyPrepData(CfbprepData* a, uint flags) {
		ReleasePrepData(a);
		if ((flags & 1u) != 0) {
			delete(a);
		}

		return a;
	}

	internal static unsafe void* DestroyFeaModel(CfeaModel* a, uint flags) {
		ReleaseFeaModel(a);
		if ((flags & 1u) != 0) {
			delete(a);
		}

		return a;
	}

	internal static unsafe void ReleaseStringHandle(StringHandle* a) {
		// Makes the same tidy call as ReleaseString, on the same storage reached through a cast.
		StringTidy((StringStorage*)a, true, 0ul);
	}

	internal static unsafe StringStorage* AssignString(StringStorage* a, StringStorage* _Right) {
		// The self-check matters because tidying a first would wipe the very string about to be
		// moved into it. Tidying first releases a's old storage before it takes over _Right's.
		if (a != _Right) {
			StringTidy(a, true, 0ul);
			StringAssignMove(a, _Right);
		}

		return a;
	}

	internal static unsafe void ReleaseString(StringStorage* a) {
		StringTidy(a, true, 0ul);
	}

	internal static unsafe StringStorage* AssignStringFrom(StringStorage* a, StringStorage* _Right) {
		if (a != _Right) {
			// An offset of 0 with a count of ulong.MaxValue copies the whole of _Right.
			StringAssign(a, _Right, 0ul, ulong.MaxValue);
		}

		return a;
	}

	internal static unsafe StringStorage* AssignStringChar(StringStorage* a, sbyte _Ch) {
		// The string becomes exactly one copy of _Ch.
		return StringAssign(a, 1ul, _Ch);
	}

	internal static unsafe StringStorage* AppendString(StringStorage* a, StringStorage* _Right) {
		// Appends all of _Right, the same as AppendStringAll.
		return StringAppend(a, _Right, 0ul, ulong.MaxValue);
	}

	internal static unsafe StringStorage* AppendStringChar(StringStorage* a, sbyte _Ch) {
		return StringAppend(a, 1ul, _Ch);
	}

	internal static unsafe StringStorage* AppendStringAll(StringStorage* a, StringStorage* _Right) {
		return StringAppend(a, _Right, 0ul, ulong.MaxValue);
	}

	internal static unsafe void ReleaseLinkedBase(LinkedBase* a) {
		TidyLinkedBase(a, true, 0ul);
	}

	internal static unsafe void ClearElementSequence(ElementSequence* a) {
		TidyElementSequence(a);
	}

	internal static unsafe SequenceIterator* CopySequenceToIterator(ElementSequence* a, SequenceIterator* b) {
		*(long*)b = *(long*)a;
		return b;
	}

	internal static unsafe StringStorage* GetSequenceElementAt(ElementSequence* a, ulong _Pos) {
		// Elements sit 32 bytes apart from the base pointer held in a; _Pos 3 gives base + 96.
		// There is no bounds check.
		return (StringStorage*)(_Pos * 32ul + *(ulong*)a);
	}

	internal static unsafe sbyte* GetPositionValue(PositionIterator* a) {
		// The iterator is a raw byte pointer. Incrementing it advances one byte, and equality
		// compares addresses.
		return (sbyte*)(*(long*)a);
	}

	internal static unsafe PositionIterator* IncrementPosition(PositionIterator* a) {
		*(long*)a = *(long*)a + 1L;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PositionsEqual(PositionIterator* a, PositionIterator* _Right) {
		return *(long*)a == *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PositionsNotEqual(PositionIterator* a, PositionIterator* _Right) {
		return (*(long*)a != *(long*)_Right);
	}

	internal static unsafe TargetIterator* CopySourceToTarget(SourceIterator* a, TargetIterator* b) {
		*(long*)b = *(long*)a;
		return b;
	}

	internal static unsafe void ReleaseOwnerHandle(NativeHandleB* a) {
		TidyOwnerHandle(a);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool KeysNotEqual(KeyHandle* a, KeyHandle* _Right) {
		return (*(long*)a != *(long*)_Right);
	}

	internal static unsafe void ReleaseElementListHandle(ElementListHandle* a) {
		TidyElementList(a);
	}

	internal static unsafe ElementListGraphics** GetElementListAt(ElementListHandle* a, ulong _Pos) {
		// Returns the address of the slot, not the pointer stored in it. Slots are eight bytes
		// apart, so _Pos 2 gives base + 16. The later list getters work the same way.
		return (ElementListGraphics**)(_Pos * 8ul + *(ulong*)a);
	}

	internal static unsafe void ReleaseCbcListHandle(CbcGraphicsTraits* a) {
		TidyCbcList(a);
	}

	internal static unsafe CbcGraphics** GetCbcListAt(CbcGraphicsTraits* a, ulong _Pos) {
		return (CbcGraphics**)(_Pos * 8ul + *(ulong*)a);
	}

	internal static unsafe void ReleaseComponentListHandle(ComponentListHandle* a) {
		TidyComponentList(a);
	}

	internal static unsafe ComponentGraphics** GetComponentListAt(ComponentListHandle* a, ulong _Pos) {
		return (ComponentGraphics**)(_Pos * 8ul + *(ulong*)a);
	}

	internal static unsafe void ReleaseBcStructListHandle(NativeHandleA* a) {
		TidyBcStructList(a);
	}

	internal static unsafe bcGraphicsStruct* GetBcStructListAt(NativeHandleA* a, ulong _Pos) {
		// These entries are stored inline, 56 bytes apart; _Pos 2 gives base + 112.
		return (bcGraphicsStruct*)(_Pos * 56ul + *(ulong*)a);
	}

	internal static unsafe void ReleasePinListHandle(PinListHandle* a) {
		TidyPinList(a);
	}

	internal static unsafe Cpin** GetPinListAt(PinListHandle* a, ulong _Pos) {
		// The caller dereferences the result to get the Cpin pointer. No bounds check is made.
		return (Cpin**)(_Pos * 8ul + *(ulong*)a);
	}

	internal static unsafe void ReleasePadListHandle(PadListHandle* a) {
		TidyPadList(a);
	}

	internal static unsafe Cpad** GetPadListAt(PadListHandle* a, ulong _Pos) {
		return (Cpad**)(_Pos * 8ul + *(ulong*)a);
	}

	internal static unsafe void ReleaseSuspMassListHandle(SuspMassListHandle* a) {
		TidySuspMassList(a);
	}

	internal static unsafe CSuspMass** GetSuspMassListAt(SuspMassListHandle* a, ulong _Pos) {
		return (CSuspMass**)(_Pos * 8ul + *(ulong*)a);
	}

	internal static unsafe void ReleaseBallListHandle(BallListHandle* a) {
		TidyBallList(a);
	}

	internal static unsafe CBall** GetBallListAt(BallListHandle* a, ulong _Pos) {
		return (CBall**)(_Pos * 8ul + *(ulong*)a);
	}

	internal static unsafe CCoincident** GetCoincidentListAt(CoincidentListHandle* a, ulong _Pos) {
		return (CCoincident**)(_Pos * 8ul + *(ulong*)a);
	}

	internal static unsafe void ReleaseBeamListHandle(BeamListHandle* a) {
		TidyBeamList(a);
	}

	internal static unsafe CBeam** GetBeamListAt(BeamListHandle* a, ulong _Pos) {
		return (CBeam**)(_Pos * 8ul + *(ulong*)a);
	}

	internal static unsafe CMass** GetMassListAt(MassListHandle* a, ulong _Pos) {
		return (CMass**)(_Pos * 8ul + *(ulong*)a);
	}

	internal static unsafe CSpring** GetSpringListAt(SpringListHandle* a, ulong _Pos) {
		return (CSpring**)(_Pos * 8ul + *(ulong*)a);
	}

	internal static unsafe CAset** GetAsetListAt(AsetListHandle* a, ulong _Pos) {
		return (CAset**)(_Pos * 8ul + *(ulong*)a);
	}

	internal static unsafe CMaterial** GetMaterialListAt(MaterialListHandle* a, ulong _Pos) {
		return (CMaterial**)(_Pos * 8ul + *(ulong*)a);
	}

	internal static unsafe CpreClean** GetPreCleanListAt(PreCleanListHandle* a, ulong _Pos) {
		return (CpreClean**)(_Pos * 8ul + *(ulong*)a);
	}

	internal static unsafe CPinParams** GetPinParamsListAt(PinParamsListHandle* a, ulong _Pos) {
		return (CPinParams**)(_Pos * 8ul + *(ulong*)a);
	}

	internal static unsafe CPadParams** GetPadParamsListAt(PadParamsListHandle* a, ulong _Pos) {
		return (CPadParams**)(_Pos * 8ul + *(ulong*)a);
	}

	internal static unsafe CBallParams** GetBallParamsListAt(BallParamsListHandle* a, ulong _Pos) {
		return (CBallParams**)(_Pos * 8ul + *(ulong*)a);
	}

	/// <summary>
	/// Follows the same eight-byte slot arithmetic as the other pointer-list getters.
	/// </summary>
	internal static unsafe CSuspMassParams** GetSuspMassParamsListAt(SuspMassParamsListHandle* a, ulong _Pos) {
		return (CSuspMassParams**)(_Pos * 8ul + *(ulong*)a);
	}
}
