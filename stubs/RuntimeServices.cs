// Stand-in for Boo's runtime (Boo.Lang.Runtime), which no registry serves: only what the scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// UnityScript's string + int.
		public static string op_Addition(string left, int right) => left + right;
	}
}
