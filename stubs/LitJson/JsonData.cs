// Replacement for LitJson's JsonData: a node of a parsed JSON text, read by key or index.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace LitJson
{
	public class JsonData
	{
		private readonly JsonNode m_Node;

		public JsonData(JsonNode node)
		{
			m_Node = node;
		}

		public JsonData this[string key]
		{
			get
			{
				JsonNode child = (m_Node as JsonObject)?[key];
				if (child == null && !(m_Node is JsonObject obj && obj.ContainsKey(key)))
					throw new System.Collections.Generic.KeyNotFoundException(key);
				return new JsonData(child);
			}
		}

		public JsonData this[int index]
		{
			get { return new JsonData(((JsonArray)m_Node)[index]); }
		}

		public string ToJson()
		{
			return m_Node == null ? "null" : m_Node.ToJsonString();
		}

		public override string ToString()
		{
			if (m_Node == null)
				return string.Empty;
			if (m_Node is JsonValue value && value.GetValueKind() == JsonValueKind.String)
				return value.GetValue<string>();
			return m_Node.ToJsonString();
		}
	}
}
