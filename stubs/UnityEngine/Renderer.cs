// Stand-ins for UnityEngine.Renderer and MeshRenderer: their materials are blank placeholders.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		Material[] m_aMaterial;

		public Material material
		{
			get { return materials[0]; }
			set { m_aMaterial = new Material[] { value }; }
		}
		public Material[] materials
		{
			get { if (m_aMaterial == null) m_aMaterial = new Material[] { new Material { name = name } }; return (Material[])m_aMaterial.Clone(); }
			set { m_aMaterial = (Material[])value.Clone(); }
		}
	}

	public class MeshRenderer : Renderer { }
}
