using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The one reader and writer of the .fbprep format, shared by Open, Save, the imports and the
/// run's temporary file. Blocks are "TYPE name", "key = value" lines and "END"; the FEA_MODEL
/// block comes first; "$" lines are comments. A deactivated feature has "ACTIVE = 0". A value of
/// several lines is written as the same key on consecutive lines and read back joined by CRLF,
/// the line break of the panels' text boxes and grids.
/// </summary>
public static class FBPrepFile
{
	private const string activeKey = "ACTIVE";

	public static List<FBPrepFeature> read(string path)
	{
		if (!File.Exists(path))
			throw new FileNotFoundException("The file " + path + " does not exist.", path);
		using (StreamReader reader = new StreamReader(path))
			return read(reader, path);
	}

	/// <summary>
	/// Reads blocks from reader; source names the file in the error messages.
	/// </summary>
	public static List<FBPrepFeature> read(TextReader reader, string source)
	{
		List<FBPrepFeature> blocks = new List<FBPrepFeature>();
		HashSet<string> names = new HashSet<string>();
		FBPrepFeature block = null;
		string lastKey = null;
		string line;
		int lineNumber = 0;
		while ((line = reader.ReadLine()) != null) {
			lineNumber++;
			string text = line.Trim();
			if (text.Length == 0 || text.StartsWith("$")) continue;
			if (block == null) {
				block = readHeader(text, source, lineNumber);
				if ((blocks.Count == 0) != (block.type == FBPrepFeatureTypes.FEA_MODEL))
					throw malformed(source, lineNumber, "the FEA_MODEL block must come first, and only once");
				if (block.type != FBPrepFeatureTypes.FEA_MODEL && !names.Add(block.name))
					throw malformed(source, lineNumber, "a second feature is named \"" + block.name + "\"");
				lastKey = null;
			} else if (text == "END") {
				blocks.Add(block);
				block = null;
			} else {
				int equals = text.IndexOf('=');
				if (equals <= 0)
					throw malformed(source, lineNumber, "expected \"key = value\" or END");
				string key = text.Substring(0, equals).Trim();
				string value = text.Substring(equals + 1).Trim();
				if (key == activeKey) {
					if (value != "0" && value != "1")
						throw malformed(source, lineNumber, "ACTIVE must be 0 or 1");
					block.isActive = value == "1";
				} else if (key == lastKey) {
					block.values[key] += "\r\n" + value;
				} else {
					block.values[key] = value;
				}
				lastKey = key;
			}
		}
		if (block != null)
			throw malformed(source, lineNumber, "the block \"" + block.name + "\" has no END");
		if (blocks.Count == 0)
			throw malformed(source, lineNumber, "no FEA_MODEL block; this is not a session file");
		return blocks;
	}

	public static void write(string path, List<FBPrepFeature> blocks, bool writeInstructionalComment)
	{
		using (StreamWriter writer = new StreamWriter(path)) {
			if (writeInstructionalComment) {
				writer.WriteLine("$ Rapid Connect session (FBPrep info) file.");
				writer.WriteLine("$ Each block: a line \"TYPE name\", then \"key = value\" lines, then END.");
				writer.WriteLine("$ The FEA input deck's block (FEA_MODEL) comes first; ACTIVE = 0 marks a");
				writer.WriteLine("$ deactivated feature. Lines starting with $ are comments.");
			}
			foreach (FBPrepFeature block in blocks) {
				writer.WriteLine(block.type + " " + block.name);
				if (!block.isActive) writer.WriteLine(activeKey + " = 0");
				foreach (KeyValuePair<string, string> value in block.values)
					foreach (string valueLine in (value.Value ?? "").Replace("\r\n", "\n").Split('\n'))
						writer.WriteLine(value.Key + " = " + valueLine);
				writer.WriteLine("END");
			}
		}
	}

	private static FBPrepFeature readHeader(string text, string source, int lineNumber)
	{
		int space = text.IndexOfAny(new char[] { ' ', '\t' });
		string typeName = space < 0 ? text : text.Substring(0, space);
		string name = space < 0 ? "" : text.Substring(space + 1).Trim();
		FBPrepFeatureTypes type;
		// Enum.TryParse also takes numbers, which no session holds.
		if (!Enum.IsDefined(typeof(FBPrepFeatureTypes), typeName) || !Enum.TryParse(typeName, out type) || type == FBPrepFeatureTypes.NO_FEATURE)
			throw malformed(source, lineNumber, "\"" + typeName + "\" is not a feature type");
		if (name.Length == 0)
			throw malformed(source, lineNumber, "the block has no name");
		return new FBPrepFeature(name, type);
	}

	private static FormatException malformed(string source, int lineNumber, string what)
	{
		return new FormatException(source + ", line " + lineNumber + ": " + what + ".");
	}
}
