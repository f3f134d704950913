// Stand-in for the UnityEngine.UI namespace: a game file imports it without using any of its types.
namespace UnityEngine.UI
{
	internal static class NamespaceHolder { }
}
