/*
 * Gathers small helpers of three kinds. Most are pointer-level routines for typed element lists:
 * they copy an element pointer into a slot, read the element pointer stored at the start of an
 * iterator, compare or advance iterators by one element, and return empty tag values or null
 * pointers. A second group sets static fields to fixed offsets below another static field. The
 * rest serve a Windows Forms screen: copying, cutting and pasting tab-separated text between the
 * clipboard and a DataGridView, showing a warning box, and producing grayscale or warning-overlaid
 * versions of feature icons, chosen by SelectStatusIcon.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

internal unsafe partial class Module1 {
	/// <summary>
	/// Copies the element pointer held at _Val into the slot at _Ptr. The flag is set only after
	/// the copy, so if reading _Val or writing _Ptr throws, the finally block passes _Ptr to delete
	/// before the exception continues upward. Every Construct…Pointer method in this file uses this
	/// same shape for its own element type.
	/// </summary>
	internal static void ConstructAsetPointerGuarded(std.AsetPtrAllocator2* _Al, CAset** _Ptr, CAset** _Val) {
		var _Constructed = false;
		try {
			// A null slot returns early with the flag already set, so the finally block never
			// passes a null pointer to delete.
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Returns its argument unchanged, the pointer-level form of passing a value straight through.
	/// </summary>
	internal static CMaterial** IdentityMaterialPointer(CMaterial** _Src) {
		return _Src;
	}

	/// <summary>
	/// Stores _Src in the slot at _Dest and returns _Dest itself, so the caller can keep using the
	/// same slot after the assignment.
	/// </summary>
	internal static CMaterial*** AssignMaterialPointerRef(CMaterial*** _Dest, CMaterial** _Src) {
		*_Dest = _Src;
		return _Dest;
	}

	/// <summary>
	/// Same guarded copy as ConstructAsetPointerGuarded, for material element slots.
	/// </summary>
	internal static void ConstructMaterialPointerGuarded(std.MaterialPtrAllocator2* _Al, CMaterial** _Ptr, CMaterial** _Val) {
		var _Constructed = false;
		try {
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal static CpreClean** IdentityPreCleanPointer(CpreClean** _Src) {
		return _Src;
	}

	/// <summary>
	/// Stores _Src at _Dest and returns _Dest, as AssignMaterialPointerRef does.
	/// </summary>
	internal static CpreClean*** AssignPreCleanPointerRef(CpreClean*** _Dest, CpreClean** _Src) {
		*_Dest = _Src;
		return _Dest;
	}

	/// <summary>
	/// Guarded copy for pre-clean element slots; a null _Ptr is a no-op.
	/// </summary>
	internal static void ConstructPreCleanPointerGuarded(std.PreCleanPtrAllocator2* _Al, CpreClean** _Ptr, CpreClean** _Val) {
		var _Constructed = false;
		try {
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal static CPinParams** IdentityPinParamsPointer(CPinParams** _Src) {
		return _Src;
	}

	internal static CPinParams*** AssignPinParamsPointerRef(CPinParams*** _Dest, CPinParams** _Src) {
		*_Dest = _Src;
		return _Dest;
	}

	/// <summary>
	/// Guarded copy for pin parameter slots.
	/// </summary>
	internal static void ConstructPinParamsPointerGuarded(std.PinParamsPtrAllocator2* _Al, CPinParams** _Ptr, CPinParams** _Val) {
		var _Constructed = false;
		try {
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal static CPadParams** IdentityPadParamsPointer(CPadParams** _Src) {
		return _Src;
	}

	internal static CPadParams*** AssignPadParamsPointerRef(CPadParams*** _Dest, CPadParams** _Src) {
		*_Dest = _Src;
		return _Dest;
	}

	/// <summary>
	/// Guarded copy for pad parameter slots.
	/// </summary>
	internal static void ConstructPadParamsPointerGuarded(std.PadParamsPtrAllocator2* _Al, CPadParams** _Ptr, CPadParams** _Val) {
		var _Constructed = false;
		try {
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal static CBallParams** IdentityBallParamsPointer(CBallParams** _Src) {
		return _Src;
	}

	internal static CBallParams*** AssignBallParamsPointerRef(CBallParams*** _Dest, CBallParams** _Src) {
		*_Dest = _Src;
		return _Dest;
	}

	/// <summary>
	/// Guarded copy for ball parameter slots.
	/// </summary>
	internal static void ConstructBallParamsPointerGuarded(std.BallParamsPtrAllocator* _Al, CBallParams** _Ptr, CBallParams** _Val) {
		var _Constructed = false;
		try {
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal static CSuspMassParams** IdentitySuspMassParamsPointer(CSuspMassParams** _Src) {
		return _Src;
	}

	internal static CSuspMassParams*** AssignSuspMassParamsPointerRef(CSuspMassParams*** _Dest, CSuspMassParams** _Src) {
		*_Dest = _Src;
		return _Dest;
	}

	/// <summary>
	/// Guarded copy for suspended mass parameter slots.
	/// </summary>
	internal static void ConstructSuspMassParamsPointerGuarded(std.SuspMassParamsPtrAllocator* _Al, CSuspMassParams** _Ptr, CSuspMassParams** _Val) {
		var _Constructed = false;
		try {
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal static CBeamProps** IdentityBeamPropsPointer(CBeamProps** _Src) {
		return _Src;
	}

	internal static CBeamProps*** AssignBeamPropsPointerRef(CBeamProps*** _Dest, CBeamProps** _Src) {
		*_Dest = _Src;
		return _Dest;
	}

	/// <summary>
	/// Guarded copy for beam property slots.
	/// </summary>
	internal static void ConstructBeamPropsPointerGuarded(std.BeamPropsPtrAllocator* _Al, CBeamProps** _Ptr, CBeamProps** _Val) {
		var _Constructed = false;
		try {
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal static CPadNodes** IdentityPadNodesPointer(CPadNodes** _Src) {
		return _Src;
	}

	internal static CPadNodes*** AssignPadNodesPointerRef(CPadNodes*** _Dest, CPadNodes** _Src) {
		*_Dest = _Src;
		return _Dest;
	}

	/// <summary>
	/// Guarded copy for pad node slots.
	/// </summary>
	internal static void ConstructPadNodesPointerGuarded(std.PadNodesPtrAllocator* _Al, CPadNodes** _Ptr, CPadNodes** _Val) {
		var _Constructed = false;
		try {
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Each iterator type here keeps one element pointer at its start, so casting the iterator's
	/// address to a pointer-to-pointer and dereferencing it reads that position and no other field.
	/// The Read…Pointer methods below work the same way for their own types.
	/// </summary>
	internal static CCoincident** ReadCoincidentPointer(std.CoincidentIterator* _Pnext) {
		return *(CCoincident***)_Pnext;
	}
	internal static CSpring** ReadSpringPointer(std.SpringIterator* _Pnext) {
		return *(CSpring***)_Pnext;
	}
	internal static CMass** ReadMassPointer(std.MassIterator* _Pnext) {
		return *(CMass***)_Pnext;
	}
	internal static CAset** ReadAsetPointer(std.AsetIterator* _Pnext) {
		return *(CAset***)_Pnext;
	}
	internal static CpreClean** ReadPreCleanPointer(std.PreCleanIterator* _Pnext) {
		return *(CpreClean***)_Pnext;
	}
	internal static CPinParams** ReadPinParamsPointer(std.PinParamsIterator* _Pnext) {
		return *(CPinParams***)_Pnext;
	}
	internal static CPadParams** ReadPadParamsPointer(std.PadParamsIterator* _Pnext) {
		return *(CPadParams***)_Pnext;
	}
	internal static CPadNodes** ReadPadNodesPointer(std.PadNodesIterator* _Pnext) {
		return *(CPadNodes***)_Pnext;
	}
	internal static CSuspMassParams** ReadSuspMassParamsPointer(std.SuspMassParamsIterator* _Pnext) {
		return *(CSuspMassParams***)_Pnext;
	}
	internal static CBallParams** ReadBallParamsPointer(std.BallParamsIterator* _Pnext) {
		return *(CBallParams***)_Pnext;
	}
	internal static CMaterial** ReadMaterialPointer(std.MaterialIterator* _Pnext) {
		return *(CMaterial***)_Pnext;
	}

	internal static CBeamProps** ReadBeamPropsPointer(std.BeamPropsIterator* _Pnext) {
		return *(CBeamProps***)_Pnext;
	}

	/// <summary>
	/// Returns a default scalar-pointer tag; first and last are not read, so any pair, including
	/// nulls, gives the same value.
	/// </summary>
	internal static std._Scalar_ptr_iterator_tag GetCoincidentIteratorTag(CCoincident** first, CCoincident** last) {
		return default;
	}

	internal static std._Scalar_ptr_iterator_tag GetMassIteratorTag(CMass** first, CMass** last) {
		return default;
	}

	internal static std._Scalar_ptr_iterator_tag GetSpringIteratorTag(CSpring** first, CSpring** last) {
		return default;
	}

	internal static std._Scalar_ptr_iterator_tag GetAsetIteratorTag(CAset** first, CAset** last) {
		return default;
	}

	internal static std._Scalar_ptr_iterator_tag GetMaterialIteratorTag(CMaterial** first, CMaterial** last) {
		return default;
	}

	internal static std._Scalar_ptr_iterator_tag GetPreCleanIteratorTag(CpreClean** first, CpreClean** last) {
		return default;
	}

	internal static std._Scalar_ptr_iterator_tag GetPinParamsIteratorTag(CPinParams** first, CPinParams** last) {
		return default;
	}

	internal static std._Scalar_ptr_iterator_tag GetPadParamsIteratorTag(CPadParams** first, CPadParams** last) {
		return default;
	}

	internal static std._Scalar_ptr_iterator_tag GetBallParamsIteratorTag(CBallParams** first, CBallParams** last) {
		return default;
	}

	internal static std._Scalar_ptr_iterator_tag GetSuspMassParamsIteratorTag(CSuspMassParams** first, CSuspMassParams** last) {
		return default;
	}

	internal static std._Scalar_ptr_iterator_tag GetBeamPropsIteratorTag(CBeamProps** first, CBeamProps** last) {
		return default;
	}

	internal static std._Scalar_ptr_iterator_tag GetPadNodesIteratorTag(CPadNodes** first, CPadNodes** last) {
		return default;
	}

	/// <summary>
	/// Returns a null pointer for any input; the argument only fixes the pointer type of the
	/// result. The Null…Pointer methods below all behave this way.
	/// </summary>
	internal static Cpin** NullPinPointer(Cpin** pointer) {
		return default;
	}

	internal static Cpad** NullPadPointer(Cpad** pointer) {
		return default;
	}

	internal static CSuspMass** NullSuspMassPointer(CSuspMass** pointer) {

		return default;
	}

	internal static CBall** NullBallPointer(CBall** pointer) {
		return default;
	}

	internal static CCoincident** NullCoincidentPointer(CCoincident** pointer) {
		return default;
	}

	internal static CBeam** NullBeamPointer(CBeam** pointer) {
		return default;
	}

	internal static CMass** NullMassPointer(CMass** pointer) {
		return default;
	}

	internal static CSpring** NullSpringPointer(CSpring** pointer) {
		return default;
	}

	internal static CAset** NullAsetPointer(CAset** pointer) {
		return default;
	}

	internal static CMaterial** NullMaterialPointer(CMaterial** pointer) {
		return default;
	}

	internal static CpreClean** NullPreCleanPointer(CpreClean** pointer) {
		return default;
	}

	internal static CPinParams** NullPinParamsPointer(CPinParams** pointer) {
		return default;
	}

	internal static CPadParams** NullPadParamsPointer(CPadParams** pointer) {
		return default;
	}

	internal static CBallParams** NullBallParamsPointer(CBallParams** pointer) {
		return default;
	}

	internal static CSuspMassParams** NullSuspMassParamsPointer(CSuspMassParams** pointer) {
		return default;
	}


	internal static CBeamProps** NullBeamPropsPointer(CBeamProps** pointer) {
		return default;
	}

	internal static CPadNodes** NullPadNodesPointer(CPadNodes** pointer) {
		return default;
	}

	/// <summary>
	/// Sets gwj to 100 below gwn; for example gwn 1000 gives gwj 900. The value is computed once,
	/// so gwn must already be set, and later changes to gwn do not reach gwj.
	/// </summary>
	internal static void SetLowerLimitMinus100() {
		gwj = gwn - 100;
	}

	/// <summary>
	/// Sets gwf, not gwj, to 500 below gwn, so gwn 1000 gives gwf 500.
	/// </summary>
	internal static void SetLowerLimitMinus500() {
		gwf = gwn - 500;
	}

	/// <summary>
	/// Same offset rule on another field pair: gxd becomes gxi minus 100.
	/// </summary>
	internal static void SetSecondLowerLimitMinus100() {
		gxd = gxi - 100;
	}

	/// <summary>
	/// gwz becomes gxi minus 500; the target is gwz while the source is gxi.
	/// </summary>
	internal static void SetSecondLowerLimitMinus500() {
		gwz = gxi - 500;
	}

	/// <summary>
	/// Puts the grid's selected content on the clipboard in the formats DataGridView builds for it;
	/// the cells themselves are left unchanged.
	/// </summary>
	internal static void CopyGridToClipboard2(DataGridView dataGrid) {
		//Copy to clipboard
		Clipboard.SetDataObject(dataGrid.GetClipboardContent());
	}

	/// <summary>
	/// Cut for the grid: the clipboard is filled first, so the old values are already copied by the
	/// time the cells are blanked.
	/// </summary>
	internal static void CopyAndClearSelectedCells(DataGridView dataGrid) {
		//Copy to clipboard
		Clipboard.SetDataObject(dataGrid.GetClipboardContent());

		//Clear selected cells
		var i = 0;
		// Each selected cell gets an empty string rather than null. The loop reads
		// SelectedCells.Count on every pass and runs zero times when nothing is selected.
		if (0 < dataGrid.SelectedCells.Count) {
			do {
				dataGrid.SelectedCells[i].Value = "";
				i += 1;
			} while (!(i >= dataGrid.SelectedCells.Count));
		}
	}

	/// <summary>
	/// Pastes tab-separated clipboard text into the grid, writing right and down from an anchor
	/// cell.
	/// </summary>
	internal static void PasteClipboardIntoGrid2(DataGridView dataGrid) {
		//Get the text from clipboard and format
		var clipboardText = Clipboard.GetText();
		// Clipboard.GetText gives an empty string when the clipboard holds no text, and in that
		// case the grid is left unchanged.
		if (clipboardText != "") {
			//Split clipboard into rows by cell
			var rows = clipboardText.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

			//Get the starting cell text was pasted
			int firstRow = default, firstColumn = default;
			// Splitting on both '\r' and '\n' with RemoveEmptyEntries turns "a\r\nb\r\n" into two
			// rows and drops blank lines. With one selected cell that cell is the anchor; with
			// several, the last entry of SelectedCells is used; with none, the paste starts at row
			// 0, column 0.
			if (dataGrid.SelectedCells.Count == 1) {
				firstRow = dataGrid.SelectedCells[0].RowIndex;
				firstColumn = dataGrid.SelectedCells[0].ColumnIndex;
			}
			else if (dataGrid.SelectedCells.Count > 1) {
				firstRow = dataGrid.SelectedCells[dataGrid.SelectedCells.Count - 1].RowIndex;
				firstColumn = dataGrid.SelectedCells[dataGrid.SelectedCells.Count - 1].ColumnIndex;
			}

			//Add rows if not enough
			var rowsToAdd = firstRow - dataGrid.RowCount + rows.Length;
			// rowsToAdd is the number of rows needed beyond the grid's end: anchor row 3, RowCount
			// 5 and 4 clipboard rows give 3 - 5 + 4 = 2. Rows are added only when
			// AllowUserToAddRows is true, but the counter still counts down, so the loop always
			// ends; without that permission the paste stops at the last existing row.
			if (0 < rowsToAdd) {
				do {
					//Add rows only if allowed
					if (dataGrid.AllowUserToAddRows) {
						dataGrid.Rows.Add();
					}
					rowsToAdd -= 1;
				} while (!(rowsToAdd == 0));
			}

			//Fill values in cells
			var row = firstRow;
			// The fill runs only when the anchor lies inside the grid and there is at least one
			// text row. It stops at the grid's last row or when the clipboard rows run out,
			// whichever comes first.
			if (firstRow < dataGrid.RowCount && 0 < rows.Length) {
				do {
					//Split row into cell
					var cells = rows[row - firstRow].Split(new[] { '\t' });

					//Fill cell values
					var i = 0;
					if (0 < cells.Length) {
						do {
							// Values go to successive columns from the anchor column. With anchor
							// column 2 in a 4-column grid, the row "a\tb\tc" writes a and b to
							// columns 2 and 3, then the break drops c.
							var column = i + firstColumn;
							dataGrid[column, row].Value = cells[i];

							//Exit if reached last column
							if (column == dataGrid.ColumnCount - 1) {
								break;
							}

							i += 1;
						} while (!(i >= cells.Length));
					}

					//Move to next row
					row += 1;
				} while (!(row >= dataGrid.RowCount || row - firstRow >= rows.Length));
			}
		}
	}

	/// <summary>
	/// Copies the element pointer at the start of the list handle into the iterator; both are read
	/// as a single Materials** field.
	/// </summary>
	internal static std.MaterialsIterator2* CopyIteratorState(std.MaterialsListHandle* _Right, std.MaterialsIterator2* _Left) {
		*(Materials***)_Left = *(Materials***)_Right;
		return _Left;
	}

	/// <summary>
	/// Reads the current element position the iterator holds.
	/// </summary>
	internal static Materials** ReadMaterialsPointer(std.MaterialsIterator* _Where) {
		return *(Materials***)_Where;
	}

	/// <summary>
	/// Adding 1 to the stored Materials** moves it forward by one element pointer. Stepping past
	/// the last element therefore reaches the end position that the equality checks compare
	/// against.
	/// </summary>
	internal static std.MaterialsIterator* AdvanceMaterialsIterator(std.MaterialsIterator* _Iter) {
		*(Materials***)_Iter += 1;
		return _Iter;
	}

	/// <summary>
	/// Two iterators count as different exactly when their stored addresses differ; nothing else
	/// about them is compared.
	/// </summary>
	internal static bool IsMaterialsIteratorNotEqual(std.MaterialsIterator* _Left, std.MaterialsIterator* _Right) {
		return !(*(Materials***)_Left == *(Materials***)_Right);
	}

	internal static bool IsMaterialsIteratorEqual(std.MaterialsIterator* _Left, std.MaterialsIterator* _Right) {
		return *(Materials***)_Left == *(Materials***)_Right;
	}

	/// <summary>
	/// Only _Parg is written, becoming the iterator's position, and the iterator itself is
	/// returned.
	/// </summary>
	internal static std.MaterialsIterator2* CreateMaterialsIterator(std.MaterialsIterator2* _Iter, Materials** _Parg, std._Container_base0* _Pvector) {
		*(Materials***)_Iter = _Parg;
		return _Iter;
	}

	internal static std.MaterialsIterator* InitMaterialsIterator(std.MaterialsIterator* _Iter, Materials** _Parg, std._Container_base0* _Pvector) {
		*(Materials***)_Iter = _Parg;
		return _Iter;
	}

	/// <summary>
	/// Does nothing; both iterators are left as they are.
	/// </summary>
	internal static void IgnoreMaterialsIteratorCopy(std.MaterialsIterator* _Left, std.MaterialsIterator* _Right) {
	}

	/// <summary>
	/// Returns the pointer it is given.
	/// </summary>
	internal static StringStorage* ForwardIteratorValue(StringStorage* _Val) {
		return _Val;
	}

	/// <summary>
	/// Sets hcn to 100 below hcs; for example hcs 2000 gives hcn 1900.
	/// </summary>
	internal static void SetHcnBelowHcs100() {
		hcn = hcs - 100;
	}

	/// <summary>
	/// Sets hcj to 500 below hcs, so hcs 2000 gives hcj 1500.
	/// </summary>
	internal static void SetHcjBelowHcs500() {
		hcj = hcs - 500;
	}

	/// <summary>
	/// MessageBox.Show blocks until the user dismisses the box, which has one OK button, a warning
	/// icon and a fixed caption.
	/// </summary>
	internal static void ShowWarningMessage2(string text) {
		//Show a warning in a message box
		MessageBox.Show(text, "Rapid Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	}

	/// <summary>
	/// Picks a factor from the channel values alone. Blue 0 with red above green gives 1, as for
	/// pure red (255, 0, 0). Blue 0 otherwise gives 0.9, as for yellow (255, 255, 0), because red
	/// is not above green there. Any nonzero blue gives 0.8, so (255, 0, 1) already gets 0.8.
	/// </summary>
	internal static double GetGrayscaleWeight(int R, int G, int B) {
		double darkeningFactor;
		if (B == 0) {
			if (R > G) {
				//Red color
				darkeningFactor = 1;
			}
			else {
				//yellowish color
				darkeningFactor = 0.9;
			}
		}
		else {
			//blue or green
			darkeningFactor = 0.8;
		}
		return darkeningFactor;
	}

	/// <summary>
	/// Builds a new bitmap of the same size, pixel by pixel with GetPixel and SetPixel; the
	/// original bitmap is not changed.
	/// </summary>
	internal static Bitmap ConvertToGrayscale(Bitmap original) {
		var newImage = new Bitmap(original.Width, original.Height);
		for (var x = 0; x <= original.Width - 1; x++) {
			for (var y = 0; y <= original.Height - 1; y++) {
				var pixel = original.GetPixel(x, y);
				// Any pixel with some opacity becomes gray at a fixed alpha of 150, so fully
				// opaque areas turn partly see-through. Fully transparent pixels are copied
				// unchanged.
				if (pixel.A > 0) {
					//Modify color
					var r = pixel.R * 0.3;
					var g = pixel.G * 0.59;
					var b = pixel.B * 0.11;

					//Gray value
					var gray = (int)(r + g + b);

					// The weights 0.3, 0.59 and 0.11 sum to 1, so gray stays within 0..255. A
					// pixel (200, 100, 50) gives 60 + 59 + 5.5 = 124.5, which is truncated to 124.
					var color = Color.FromArgb(150, gray, gray, gray);
					newImage.SetPixel(x, y, color);
				}
				else {
					//Leave background transparent
					newImage.SetPixel(x, y, pixel);
				}
			}
		}
		return newImage;
	}

	/// <summary>
	/// Overlays frontIcon on backIcon into a new 24 by 24 ARGB bitmap. Both inputs are read at
	/// every coordinate up to 23, so each must be at least 24 by 24 or GetPixel throws; larger
	/// inputs contribute only their top-left 24 by 24 corner.
	/// </summary>
	internal static Bitmap BlendIconLayers(Bitmap backIcon, Bitmap frontIcon) {
		var newImage = new Bitmap(24, 24, PixelFormat.Format32bppArgb);
		for (var x = 0; x < newImage.Width; x++) {
			for (var y = 0; y < newImage.Height; y++) {
				Color color = default;
				var frontPixel = frontIcon.GetPixel(x, y);
				var backPixel = backIcon.GetPixel(x, y);

				// Where the front pixel is fully transparent, the back pixel is copied as is, so
				// an empty overlay leaves the back icon unchanged.
				if (frontPixel.A > 0) {
					//Replace front icon position with alpha
					int backRed, red, backGreen, green, backBlue, blue;
					int alpha;
					double alpha_prime;

					alpha_prime = 1 - frontPixel.A / 255.0;

					// The result alpha is 1 - (1 - back) * (1 - front) in 0..1, scaled to 255 and
					// truncated. An opaque back pixel makes the product 0, giving alpha 255
					// whatever the front alpha is.
					alpha = (int)((1 - (1 - backPixel.A / 255.0) * alpha_prime) * 255);
					// backWeight is the weight given to the back colour and the front alpha the
					// weight given to the front colour. Both are in 0..255 and sum to 255, so each
					// blended channel stays within 0..255.
					var backWeight = 255 - frontPixel.A;

					//Blend with background
					backRed = backPixel.R * backWeight;
					// This uses integer division, so the channel is truncated. For example, a
					// front R of 200 and back R of 100 with front alpha 128 give
					// (200*128 + 100*127)/255 = 150.
					red = (frontPixel.R * frontPixel.A + backRed) / 255;
					backGreen = backPixel.G * backWeight;
					green = (frontPixel.G * frontPixel.A + backGreen) / 255;
					backBlue = backPixel.B * backWeight;
					blue = (frontPixel.B * frontPixel.A + backBlue) / 255;

					//Add back cell alpha to front icon
					color = Color.FromArgb(alpha, red, green, blue);
				}
				else {
					//Show the back icon
					color = backPixel;
				}
				//Render pixel back icon
				newImage.SetPixel(x, y, color);
			}
		}
		return newImage;
	}

	/// <summary>
	/// Active without error returns the featureIcon instance itself. Active with error blends
	/// exclamationIcon over it. Inactive returns a grayscale copy whether or not isError is set. A
	/// new bitmap is created in the last two cases but not in the first.
	/// </summary>
	internal static Bitmap SelectStatusIcon(Bitmap featureIcon, Bitmap exclamationIcon, bool isActive, bool isError) {
		if (isActive) {
			if (isError) {
				return BlendIconLayers(featureIcon, exclamationIcon);
			}
			return featureIcon;
		}
		// Make icon gray scale
		return ConvertToGrayscale(featureIcon);
	}

	/// <summary>
	/// Same steps as CopyGridToClipboard2.
	/// </summary>
	internal static void CopyGridContentToClipboard(DataGridView dataGrid) {
		//Copy to clipboard
		Clipboard.SetDataObject(dataGrid.GetClipboardContent());
	}

	/// <summary>
	/// Same cut steps as CopyAndClearSelectedCells: copy first, then blank each selected cell.
	/// </summary>
	internal static void CopyAndClearCells(DataGridView dataGrid) {
		//Copy to clipboard
		Clipboard.SetDataObject(dataGrid.GetClipboardContent());

		//Clear selected cells
		var i = 0;
		if (0 < dataGrid.SelectedCells.Count) {
			do {
				dataGrid.SelectedCells[i].Value = "";
				i += 1;
			} while (!(i >= dataGrid.SelectedCells.Count));
		}
	}

	/// <summary>
	/// Repeats PasteClipboardIntoGrid2 step for step, so its rules for the anchor, added rows and
	/// column clipping hold here too.
	/// </summary>
	internal static void PasteGridFromClipboard2(DataGridView dataGrid) {
		//Get the text from clipboard and format
		var clipboardText = Clipboard.GetText();
		if (clipboardText != "") {
			//Split clipboard into rows by cell
			var rows = clipboardText.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

			//Get the starting cell text was pasted
			int firstRow = default, firstColumn = default;
			if (dataGrid.SelectedCells.Count == 1) {
				firstRow = dataGrid.SelectedCells[0].RowIndex;
				firstColumn = dataGrid.SelectedCells[0].ColumnIndex;
			}
			else if (dataGrid.SelectedCells.Count > 1) {
				firstRow = dataGrid.SelectedCells[dataGrid.SelectedCells.Count - 1].RowIndex;
				firstColumn = dataGrid.SelectedCells[dataGrid.SelectedCells.Count - 1].ColumnIndex;
			}

			//Add rows if not enough
			var rowsToAdd = firstRow - dataGrid.RowCount + rows.Length;
			if (0 < rowsToAdd) {
				do {
					//Add rows only if allowed
					if (dataGrid.AllowUserToAddRows) {
						dataGrid.Rows.Add();
					}
					rowsToAdd -= 1;
				} while (!(rowsToAdd == 0));
			}

			//Fill values in cells
			var row = firstRow;
			if (firstRow < dataGrid.RowCount && 0 < rows.Length) {
				do {
					//Split row into cell
					var cells = rows[row - firstRow].Split(new[] { '\t' });

					//Fill cell values
					var i = 0;
					if (0 < cells.Length) {
						do {
							var column = i + firstColumn;
							dataGrid[column, row].Value = cells[i];

							//Exit if reached last column
							if (column == dataGrid.ColumnCount - 1) {
								break;
							}

							i += 1;
						} while (!(i >= cells.Length));
					}

					//Move to next row
					row += 1;
				} while (!(row >= dataGrid.RowCount || row - firstRow >= rows.Length));
			}
		}
	}

	/// <summary>
	/// CProperty version of the list-handle copy: the first pointer field of the handle becomes the
	/// iterator's position.
	/// </summary>
	internal static std.PropertyIterator2* CopyPropertyIteratorState(std.PropertyListHandle* _Right, std.PropertyIterator2* _Left) {
		*(CProperty***)_Left = *(CProperty***)_Right;
		return _Left;
	}

	/// <summary>
	/// Reads the CProperty element position stored in the iterator.
	/// </summary>
	internal static CProperty** ReadPropertyPointer(std.PropertyIterator* _Where) {
		return *(CProperty***)_Where;
	}

	/// <summary>
	/// Moves the stored CProperty pointer forward by one element.
	/// </summary>
	internal static std.PropertyIterator* AdvancePropertyIterator(std.PropertyIterator* _Iter) {
		*(CProperty***)_Iter += 1;
		return _Iter;
	}

	/// <summary>
	/// Compares the stored addresses only.
	/// </summary>
	internal static bool IsPropertyIteratorNotEqual(std.PropertyIterator* _Left, std.PropertyIterator* _Right) {
		return !(*(CProperty***)_Left == *(CProperty***)_Right);
	}

	internal static bool IsPropertyIteratorEqual(std.PropertyIterator* _Left, std.PropertyIterator* _Right) {
		return *(CProperty***)_Left == *(CProperty***)_Right;
	}

	/// <summary>
	/// Writes _Parg as the new position and returns the same iterator.
	/// </summary>
	internal static std.PropertyIterator2* CreatePropertyIterator(std.PropertyIterator2* _Iter, CProperty** _Parg, std._Container_base0* _Pvector) {
		*(CProperty***)_Iter = _Parg;
		return _Iter;
	}

	internal static std.PropertyIterator* InitPropertyIterator(std.PropertyIterator* _Iter, CProperty** _Parg, std._Container_base0* _Pvector) {
		*(CProperty***)_Iter = _Parg;
		return _Iter;
	}

	/// <summary>
	/// Does nothing; both iterators are left unchanged.
	/// </summary>
	internal static void IgnorePropertyIteratorCopy(std.PropertyIterator* _Left, std.PropertyIterator* _Right) {
	}

	/// <summary>
	/// Returns _Target as given; _Begin is not read.
	/// </summary>
	internal static std.StringAllocator2* ConvertIteratorToBase(ElementSequence* _Begin, std.StringAllocator2* _Target) {
		return _Target;
	}

	internal static ElementSequence* ForwardArgumentIterator(ElementSequence* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Fills the sequence by calling FillSequenceFromRange with an iterator tag built from a default random-access tag.
	/// </summary>
	internal static void FillSequence(ElementSequence* sequence, std.SequenceSourceIterator _First, std.SequenceSourceIterator _Last) {
		// The variable is declared with the forward tag type, so the call goes to the
		// FillSequenceFromRange overload that takes that type.
		std.forward_iterator_tag tag = default(std.random_access_iterator_tag);
		FillSequenceFromRange(sequence, _First, _Last, tag);
	}

	/// <summary>
	/// Returns _Tag as given, whatever _Iter points at.
	/// </summary>
	internal static std.random_access_iterator_tag* ForwardRandomAccessTag(std.random_access_iterator_tag* _Tag, std.SequenceSourceIterator* _Iter) {
		return _Tag;
	}

	internal static Cpin** ForwardPinPointer(Cpin** _Val) {
		return _Val;
	}

	/// <summary>
	/// Guarded copy for pin slots, with the same null and failure handling as
	/// ConstructAsetPointerGuarded.
	/// </summary>
	internal static void ConstructPinPointer(std.PinPtrAllocator* _Al, Cpin** _Ptr, Cpin** _Val) {
		var _Constructed = false;
		try {
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Copies *_Val into *_Ptr only when _Ptr is not null. Unlike the Construct methods there is no
	/// try/finally, so a failing copy is not followed by delete.
	/// </summary>
	internal static void AssignPinPointer(std.PinPtrAllocator* _Al, Cpin** _Ptr, Cpin** _Val) {
		if (_Ptr != null) {
			*_Ptr = *_Val;
		}
	}

	internal static Cpad** ForwardPadPointer(Cpad** _Val) {
		return _Val;
	}

	/// <summary>
	/// Guarded copy for pad slots.
	/// </summary>
	internal static void ConstructPadPointer(std.PadPtrAllocator* _Al, Cpad** _Ptr, Cpad** _Val) {
		var _Constructed = false;
		try {
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Unguarded assignment for pad slots; a null slot is skipped.
	/// </summary>
	internal static void AssignPadPointer(std.PadPtrAllocator* _Al, Cpad** _Ptr, Cpad** _Val) {
		if (_Ptr != null) {
			*_Ptr = *_Val;
		}
	}

	internal static CSuspMass** ForwardSuspMassPointer(CSuspMass** _Val) {
		return _Val;
	}

	/// <summary>
	/// Guarded copy for suspended mass slots.
	/// </summary>
	internal static void ConstructSuspMassPointer(std.SuspMassPtrAllocator* _Al, CSuspMass** _Ptr, CSuspMass** _Val) {
		var _Constructed = false;
		try {
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal static void AssignSuspMassPointer(std.SuspMassPtrAllocator* _Al, CSuspMass** _Ptr, CSuspMass** _Val) {
		if (_Ptr != null) {
			*_Ptr = *_Val;
		}
	}

	internal static CBall** ForwardBallPointer(CBall** _Val) {
		return _Val;
	}

	/// <summary>
	/// Guarded copy for ball slots.
	/// </summary>
	internal static void ConstructBallPointer(std.BallPtrAllocator* _Al, CBall** _Ptr, CBall** _Val) {
		var _Constructed = false;
		try {
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal static void AssignBallPointer(std.BallPtrAllocator* _Al, CBall** _Ptr, CBall** _Val) {
		if (_Ptr != null) {
			*_Ptr = *_Val;
		}
	}

	internal static CCoincident** ForwardCoincidentPointer(CCoincident** _Val) {
		return _Val;
	}

	/// <summary>
	/// Guarded copy for coincident slots.
	/// </summary>
	internal static void ConstructCoincidentPointer(std.CoincidentPtrAllocator* _Al, CCoincident** _Ptr, CCoincident** _Val) {
		var _Constructed = false;
		try {
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal static void AssignCoincidentPointer(std.CoincidentPtrAllocator* _Al, CCoincident** _Ptr, CCoincident** _Val) {
		if (_Ptr != null) {
			*_Ptr = *_Val;
		}
	}

	internal static CBeam** ForwardBeamPointer(CBeam** _Val) {
		return _Val;
	}

	/// <summary>
	/// Guarded copy for beam slots.
	/// </summary>
	internal static void ConstructBeamPointer(std.BeamPtrAllocator* _Al, CBeam** _Ptr, CBeam** _Val) {
		var _Constructed = false;
		try {
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal static void AssignBeamPointer(std.BeamPtrAllocator* _Al, CBeam** _Ptr, CBeam** _Val) {
		if (_Ptr != null) {
			*_Ptr = *_Val;
		}
	}

	internal static CMass** ForwardMassPointer(CMass** _Val) {
		return _Val;
	}

	/// <summary>
	/// Guarded copy for mass slots.
	/// </summary>
	internal static void ConstructMassPointer(std.MassPtrAllocator* _Al, CMass** _Ptr, CMass** _Val) {
		var _Constructed = false;
		try {
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal static void AssignMassPointer(std.MassPtrAllocator* _Al, CMass** _Ptr, CMass** _Val) {
		if (_Ptr != null) {
			*_Ptr = *_Val;
		}
	}

	internal static CSpring** ForwardSpringPointer(CSpring** _Val) {
		return _Val;
	}

	/// <summary>
	/// Guarded copy for spring slots.
	/// </summary>
	internal static void ConstructSpringPointer(std.SpringPtrAllocator* _Al, CSpring** _Ptr, CSpring** _Val) {
		var _Constructed = false;
		try {
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal static void AssignSpringPointer(std.SpringPtrAllocator* _Al, CSpring** _Ptr, CSpring** _Val) {
		if (_Ptr != null) {
			*_Ptr = *_Val;
		}
	}

	internal static CAset** ForwardAsetPointer(CAset** _Val) {
		return _Val;
	}

	/// <summary>
	/// Guarded copy for aset slots, using the other allocator type from
	/// ConstructAsetPointerGuarded.
	/// </summary>
	internal static void ConstructAsetPointer(std.AsetPtrAllocator* _Al, CAset** _Ptr, CAset** _Val) {
		var _Constructed = false;
		try {
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal static void AssignAsetPointer(std.AsetPtrAllocator* _Al, CAset** _Ptr, CAset** _Val) {
		if (_Ptr != null) {
			*_Ptr = *_Val;
		}
	}

	internal static CMaterial** ForwardMaterialPointer(CMaterial** _Val) {
		return _Val;
	}

	/// <summary>
	/// Guarded copy for material slots, with the allocator type that
	/// ConstructMaterialPointerGuarded does not use.
	/// </summary>
	internal static void ConstructMaterialPointer(std.MaterialPtrAllocator* _Al, CMaterial** _Ptr, CMaterial** _Val) {
		var _Constructed = false;
		try {
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal static void AssignMaterialPointer(std.MaterialPtrAllocator* _Al, CMaterial** _Ptr, CMaterial** _Val) {
		if (_Ptr != null) {
			*_Ptr = *_Val;
		}
	}

	internal static CpreClean** ForwardPreCleanPointer(CpreClean** _Val) {
		return _Val;
	}

	/// <summary>
	/// Guarded copy for pre-clean slots.
	/// </summary>
	internal static void ConstructPreCleanPointer(std.PreCleanPtrAllocator* _Al, CpreClean** _Ptr, CpreClean** _Val) {
		var _Constructed = false;
		try {
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal static void AssignPreCleanPointer(std.PreCleanPtrAllocator* _Al, CpreClean** _Ptr, CpreClean** _Val) {
		if (_Ptr != null) {
			*_Ptr = *_Val;
		}
	}

	internal static CPinParams** ForwardPinParamsPointer(CPinParams** _Val) {
		return _Val;
	}

	/// <summary>
	/// Guarded copy for pin parameter slots.
	/// </summary>
	internal static void ConstructPinParamsPointer(std.PinParamsPtrAllocator* _Al, CPinParams** _Ptr, CPinParams** _Val) {
		var _Constructed = false;
		try {
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}

	internal static void AssignPinParamsPointer(std.PinParamsPtrAllocator* _Al, CPinParams** _Ptr, CPinParams** _Val) {
		if (_Ptr != null) {
			*_Ptr = *_Val;
		}
	}

	internal static CPadParams** ForwardPadParamsPointer(CPadParams** _Val) {
		return _Val;
	}

	/// <summary>
	/// Guarded copy for pad parameter slots; a null _Ptr returns at once without writing anything.
	/// </summary>
	internal static void ConstructPadParamsPointer(std.PadParamsPtrAllocator* _Al, CPadParams** _Ptr, CPadParams** _Val) {
		var _Constructed = false;
		try {
			if (_Ptr == null) {
				_Constructed = true;
				return;
			}
			*_Ptr = *_Val;
			_Constructed = true;
		}
		finally {
			if (!_Constructed) {
				delete(_Ptr, _Ptr);
			}
		}
	}
}
