// Stand-in for UnityEngine.Shader: a named placeholder.
namespace UnityEngine
{
	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}
}
