// Stand-in for UnityScript's runtime library: only the builtin that the scripts call.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		// The whole part of the number, the fraction dropped towards zero.
		public static int parseInt(float value) { return (int)value; }
	}
}
