using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Native struct of the program's C++ half: a model read from an FEA input deck. It stays
/// unmanaged for the CfeaModel** the form keeps, so the deck reading is a static method.
/// </summary>
public unsafe struct CfeaModel
{
	private static readonly string[] elementCards = { "CTRIA3", "CQUAD4", "CTETRA", "CPENTA", "CHEXA" };

	/// <summary>
	/// The components of a Nastran bulk data deck: the property ids of its element cards, in the
	/// order first seen. Small-field (8-character fields) and free-field (comma) cards; comments
	/// and other cards are skipped. Throws with the file and line on a missing file or a bad id.
	/// </summary>
	public static List<string> readComponentIds(string deckPath)
	{
		if (!File.Exists(deckPath))
			throw new FileNotFoundException("The FEA input deck " + deckPath + " does not exist.", deckPath);
		List<string> ids = new List<string>();
		int lineNumber = 0;
		foreach (string line in File.ReadLines(deckPath)) {
			lineNumber++;
			// "$" starts a comment anywhere on a card line.
			string card = line.Split('$')[0];
			string[] fields;
			if (card.IndexOf(',') >= 0)
				fields = card.Split(',');
			else
				fields = new string[] { smallField(card, 0), smallField(card, 1), smallField(card, 2) };
			if (fields.Length < 2 || Array.IndexOf(elementCards, fields[0].Trim().ToUpperInvariant()) == -1) continue;
			// Nastran takes the element id for a blank property id.
			string pid = fields.Length > 2 && fields[2].Trim().Length > 0 ? fields[2].Trim() : fields[1].Trim();
			int id;
			if (!int.TryParse(pid, out id) || id <= 0)
				throw new FormatException(deckPath + ", line " + lineNumber + ": \"" + pid + "\" is not a property id.");
			if (!ids.Contains(id.ToString())) ids.Add(id.ToString());
		}
		return ids;
	}

	private static string smallField(string card, int index)
	{
		int start = index * 8;
		return start < card.Length ? card.Substring(start, Math.Min(8, card.Length - start)) : "";
	}
}
