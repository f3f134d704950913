// Stand-in for UnityEngine.Material: a blank placeholder material holding its textures and colour.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		readonly Dictionary<string, Texture> m_dicTexture = new Dictionary<string, Texture>();
		public Shader shader;
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = Vector2.one;

		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { shader = source.shader; color = source.color; name = source.name; m_dicTexture = new Dictionary<string, Texture>(source.m_dicTexture); }
		internal Material() { }

		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public void SetTexture(string propertyName, Texture texture) { m_dicTexture[propertyName] = texture; }
		public Texture GetTexture(string propertyName) { Texture t; m_dicTexture.TryGetValue(propertyName, out t); return t; }
		public bool HasProperty(string propertyName) { return propertyName == "_Color" || propertyName == "_MainTex" || m_dicTexture.ContainsKey(propertyName); }
	}
}
