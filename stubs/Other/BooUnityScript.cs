// Stands in for the Boo and UnityScript runtime helpers (Boo.Lang.Runtime.RuntimeServices, UnityScript.Lang.UnityBuiltins).
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// UnityScript "+" with a string operand: concatenation, null as empty.
		public static string op_Addition(string a, object b) => a + Convert.ToString(b, CultureInfo.InvariantCulture);
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		// The leading integer of the text (optional sign, then digits); 0 when there is none.
		public static int parseInt(string s)
		{
			s = (s ?? "").Trim();
			int i = s.Length > 0 && (s[0] == '-' || s[0] == '+') ? 1 : 0, n = 0;
			for (; i < s.Length && char.IsDigit(s[i]); i++) n = n * 10 + (s[i] - '0');
			return s.StartsWith("-") ? -n : n;
		}
		public static int parseInt(float f) => (int)f;
	}
}
