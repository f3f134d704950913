// Replacement for LitJson (not served by NuGet): only what the game calls, handing on to System.Text.Json.
using System.Text.Json.Nodes;

namespace LitJson
{
	public static class JsonMapper
	{
		public static JsonData ToObject(string json)
		{
			return new JsonData(JsonNode.Parse(json));
		}
	}
}
