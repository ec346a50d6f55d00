// Stand-in for UnityScript's runtime library (Boo.Lang): the scripts import the namespace and call nothing
// from it. A namespace reaches another assembly only with a type in it, hence the empty internal class.
namespace Boo.Lang.Runtime
{
	internal static class RuntimeServices
	{
	}
}
