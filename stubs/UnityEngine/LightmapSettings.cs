// Stand-in for UnityEngine.LightmapSettings / LightmapData / RenderSettings: a scene's lighting, kept as set.
namespace UnityEngine
{
	public static class LightmapSettings
	{
		public static LightmapData[] lightmaps { get; set; }
	}

	public sealed class LightmapData { }

	public static class RenderSettings
	{
		public static Color ambientLight { get; set; }
	}
}
