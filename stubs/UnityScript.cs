// Stand-in for UnityScript's runtime library: the game's scripts import UnityScript.Lang and use
// nothing in it, so the namespace holds one placeholder type.
namespace UnityScript.Lang
{
	static class Placeholder
	{
	}
}
