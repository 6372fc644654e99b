// Stand-in for UnityScript's runtime library (UnityScript.Lang): only parseFloat, which pausemenu calls.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static float parseFloat(int value) { return value; }
	}
}
