/*
 * Holds one friend entry (protocol record, comment, type and leader unit); Init resets all four
 * and leaves type as CNT.
 */
using UnityEngine;
using NETWORK;
using NETWORK.Protocol;

public class CFriend
{
	public NETWORK.Protocol.FRIEND_DATA		data;
	public string							strComment;							// 코멘트
	public eFriendType						type;

	public CUnitInfo						LeaderUnit = new CUnitInfo();			// 팀장정보

	public CFriend(){}
	
	public void Init()
	{		
		data.Init();
		strComment		= string.Empty;

		LeaderUnit.Init();
		type = eFriendType.CNT;
	}
};
