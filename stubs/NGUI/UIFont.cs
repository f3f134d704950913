// Stand-in for NGUI's UIFont: a bitmap font asset. Art is not loaded, so a font is a blank placeholder.
using UnityEngine;

public class UIFont : MonoBehaviour
{
}
