namespace Ixdalor.Core.Models;

// Maps listed names onto the private-use characters that stand in for characters a POSIX peer
// may use but Windows file names may not.
public static class MountNames
{
	public static string Listed(string name, bool posix)
	{
		if (!posix) return name;
		var sb = new System.Text.StringBuilder(name.Length + 2);
		for (var i = 0; i < name.Length; i++)
		{
			var c = name[i];
			// Characters already in the mapped range, and the escape itself, get the escape prefix
			// so they stay distinct from mapped ones.
			if ((c >= PuaMangleBase + 1 && c <= PuaMangleBase + 0x29) || c == Escape) sb.Append(Escape).Append(c);
			else sb.Append(SfmCharacter(c, i == name.Length - 1) ?? c);
		}
		return sb.ToString();
	}

	private static System.Nullable<char> SfmCharacter(char c, bool last)
	{
		// For example, 0x01 becomes U+F001 and ':' becomes U+F022.
		if (c >= 1 && c <= MaxBlockBase) return (char)(PuaMangleBase + c); // the control-character block
		// A trailing space or dot is mapped because Windows drops it from file names; elsewhere it
		// is kept.
		if ((c == ' ' || c == '.') && !last) return null; // space and dot are only mapped at the very end
		var i = SfmPunctuation.IndexOf(c);
		// Punctuation maps from 0x20 up in string order, so the string's order must not change.
		return i < 0 ? null : (char)(PuaMangleBase + SfmFirstPunctuation + i);
	}

	const char Escape = '\uF02B';
	const int PuaMangleBase = 0xf000;
	const int MaxBlockBase = 0x1f;
	const string SfmPunctuation = "\"*:<>?\\| .";
	const int SfmFirstPunctuation = 0x20;
}
