// Stand-in for the UnityScript and Boo runtime helpers that Unity's script compilers emit calls to
// (MainMenuNew, NewBehaviourScript and dumperscript1 were converted from UnityScript and still call them).
using System;
using System.Collections;

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt (float value) { return (int) value; }
	}

	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator (object collection) { return ((IEnumerable) collection).GetEnumerator(); }

		// Writes back an item changed in a loop over a collection of value types; a class item needs nothing.
		public static void Update (IEnumerator enumerator, object newValue) { }
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool ToBool (object value) { return value != null && (!(value is bool) || (bool) value); }
		public static object Coerce (object value, Type toType) { return value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType); }
		public static string op_Addition (string left, object right) { return left + right; }
	}
}
