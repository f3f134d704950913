using UnityEngine;

// 보상 칸 (빠른 전투 보상 목록의 칸).
public class CpUI_RewardSlot : MonoBehaviour
{
}
