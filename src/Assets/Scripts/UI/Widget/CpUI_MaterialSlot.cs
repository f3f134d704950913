using UnityEngine;

// 재료 칸: 눌렀을 때 재료를 넣거나(Add) 빼기(Delete).
public class CpUI_MaterialSlot : MonoBehaviour
{
	public enum eClickState
	{
		Delete,
		Add,
	}
}
