// Stand-in for UnityEngine.Texture: a blank placeholder (art is not loaded).
namespace UnityEngine
{
	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}
}
