using System.Collections.Generic;
public static class FBPrepFile { public static List<FBPrepFeature> read(string p){return null;} public static void write(string p, List<FBPrepFeature> b, bool c){} }
public unsafe partial class fbprep { protected System.Drawing.Bitmap getFeatureIcon(FBPrepFeatureTypes t){return featIcon;} }
