// Stand-in for the engine's script runtime (namespace UnityScript.Lang), which can't be had here:
// only what CollectGuiInfo calls. Reading a member by name hands on to Boo.Lang's runtime.
namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		// Reads a field or property by name, private ones too.
		public static object GetProperty(object target, string name)
		{
			return Boo.Lang.Runtime.RuntimeServices.GetProperty(target, name);
		}
	}

	public static class UnityBuiltins
	{
		public static int parseInt(float value)
		{
			return (int)value;
		}
	}
}
