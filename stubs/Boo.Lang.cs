// Stand-in for Boo.Lang's runtime (not served by NuGet): the one operator ScriptsMenu calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Joins a string and a value into text, as Boo's + does.</summary>
		public static string op_Addition(string left, object right) => left + right;
	}
}
