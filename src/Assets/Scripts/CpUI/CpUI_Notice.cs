using UnityEngine;

// 공지 화면. 공지 종류: 점검 시간 자동 공지(Auto), 운영자 공지(Manual).
public class CpUI_Notice : MonoBehaviour
{
	public enum eNoticeType
	{
		Auto,
		Manual,
	}
}
