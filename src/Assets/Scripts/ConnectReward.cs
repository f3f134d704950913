/*
 * Client side of a timed connection reward. RecvServerTimeRes derives the seconds since the last
 * reward from server time, and a negative result becomes the -1 flag. SendConnectRewardTakeReq
 * checks the local count cap before asking the server. The response stores the new reward time and
 * count. If the -1 flag is set, it then shows an error and stops. Otherwise it maps the result
 * code to a message and refreshes the tray counter.
 */
using UnityEngine;
using System;
using NETWORK;
using NETWORK.Protocol;

public class ConnectReward
{
    /// <summary>
    /// Server time minus the last reward time, in the same units as those fields; set to -1 when
    /// the server time is earlier, which makes the take response stop early.
    /// </summary>
    public static long m_tFlowTime;

	public static void RecvServerTimeRes( ref SERVER_TIME_RES_S_TO_C recv )
	{
		m_tFlowTime = User.m_tCurServerTime - User.data.tLastConnectReward;
		
		if( m_tFlowTime < 0 )
			m_tFlowTime = -1;
	}

    public static void SendConnectRewardTakeReq()
    {
		// At the cap the request is not sent and the full-count message appears, matching the
		// server's RES_CONNECTION_REWARD_FULLCOUNT reply.
		if( User.data.nConnectRewardCnt >= Def.CONNECTREWARD_MAX_CNT )
        {
            MsgBox.Open( eMsgBoxType.OneButton, KW.Get( "STR_CONNECT_REWARD_04" ), KW.Get( "STR_CONNECT_REWARD_00" ),
						 eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default"	, -1, -1, "default", 
						 eGrade.CNT );
			return;
		}

		CONNECTREWARD_TAKE_REQ_C_TO_S send = new CONNECTREWARD_TAKE_REQ_C_TO_S( true );
        Net.Send(LINE.GAME, MSGT.USER, (ushort)USER_MSG.CONNECTREWARD_TAKE_REQ, send);
    }

    public static void RecvConnectRewardTakeRes( ref CONNECTREWARD_TAKE_RES_S_TO_C recv )
    {
        // Stored before any check, so even the early-return paths keep the server's time and
        // count.
        User.data.tLastConnectReward = recv.tLastConnectRewardTime;
        User.data.nConnectRewardCnt = recv.nCoinnectRewardCnt;

        // Returning here skips the result message and the tray update at the end.
        if (m_tFlowTime < 0 && !MsgBox.bShow)
        {
            MsgBox.Open(eMsgBoxType.OneButton, "Server Time Error", KW.Get("STR_CONNECT_REWARD_00"),
                         eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default",
                         eGrade.CNT);
            return;
        }

        switch (recv.nResult)
        {
            case (Int32)NET_RESULT.RES_CONNECTION_REWARD_SUCCESS:
				// The reward item must exist in the client item table; if missing, an error is
				// shown and the tray is not refreshed.
				CItemData itemInfo = ItemTbl.GetData( recv.szRewardCode );
                if (itemInfo == null)
                {
                    if (!MsgBox.bShow)
                    {
                        MsgBox.Open(eMsgBoxType.OneButton, "Client Item Data Error", KW.Get("STR_CONNECT_REWARD_00"),
                                     eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default",
                                     eGrade.CNT);
                    }
                    return;
                }

				SoundMgr.PlayUIEffectSound( "Shop_Buy" );
                string str = string.Empty;
		        // Fills the reward text with the item name in the current language and the reward
		        // count.
		        str = string.Format( KW.Get( "STR_CONNECT_REWARD_03" ), itemInfo.aName[(int)Main.m_eLanguage], 
				                                 recv.nRewardCnt );
                if (!MsgBox.bShow)
                {
                    MsgBox.Open(eMsgBoxType.ConfirmItem, str, KW.Get("STR_CONNECT_REWARD_00"),
                                 eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", recv.nRewardCnt, -1, 
								 itemInfo.iconResCode, (eGrade)itemInfo.nGrade);
                }
                break;

            case (Int32)NET_RESULT.RES_CONNECTION_REWARD_NOTTIME:
				CItemData itemInfoN = ItemTbl.GetData( recv.szRewardCode );
				if( itemInfoN == null )
				{
                    MsgBox.Open(eMsgBoxType.OneButton, "Client Item Data Error", KW.Get("STR_CONNECT_REWARD_00"),
                                 eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default",
                                 eGrade.CNT);
                    return;
				}
				
				// The reward time is the last reward plus CONNECTREWARD_TAKE_TIME seconds. The
				// current time is the login server time plus whole seconds elapsed on the client
				// since login. Both use the same base DateTime, so only their difference matters.
				System.DateTime rewardTime = new System.DateTime(1970, 1, 1, 9, 0, 0).AddSeconds((double)(User.data.tLastConnectReward + Def.CONNECTREWARD_TAKE_TIME));
                System.DateTime curTime = new System.DateTime(1970, 1, 1, 9, 0, 0).AddSeconds((double)(User.m_tLoginServerTime + ((long)Time.realtimeSinceStartup - User.m_tLoginClientTime)));
		        System.TimeSpan differ = rewardTime - curTime;
                string notstr = string.Empty;
                // TimeSpan.Minutes is only the minute part. A wait of 3 min 20 s uses
                // STR_CONNECT_REWARD_01 with 3 and 20, and 45 s uses STR_CONNECT_REWARD_02 with
                // 45. Both also show the rewards left, max minus taken, and the item name.
                if (differ.Minutes > 0)
                {
                    notstr = string.Format(KW.Get("STR_CONNECT_REWARD_01"), differ.Minutes, differ.Seconds, Def.CONNECTREWARD_MAX_CNT
                                                                            - User.data.nConnectRewardCnt, Def.CONNECTREWARD_MAX_CNT, 
							                                                itemInfoN.aName[(int)Main.m_eLanguage]);
                }
                else
                {
                    notstr = string.Format(KW.Get("STR_CONNECT_REWARD_02"), differ.Seconds, Def.CONNECTREWARD_MAX_CNT
                                                                            - User.data.nConnectRewardCnt, Def.CONNECTREWARD_MAX_CNT, 
							                                                itemInfoN.aName[(int)Main.m_eLanguage]);
                }
                if (!MsgBox.bShow)
                {
                    MsgBox.Open(eMsgBoxType.ConfirmItem, notstr, KW.Get("STR_CONNECT_REWARD_00"),
                                 eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", recv.nRewardCnt, -1,
								 itemInfoN.iconResCode, (eGrade)itemInfoN.nGrade);
                }
                break;

            // The server reports the cap as reached even if the local count allowed the request.
            case (Int32)NET_RESULT.RES_CONNECTION_REWARD_FULLCOUNT:
                if (!MsgBox.bShow)
                {
                    MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_CONNECT_REWARD_04"), KW.Get("STR_CONNECT_REWARD_00"),
                                 eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", 
                                 eGrade.CNT);
                }
                break;

            case (Int32)NET_RESULT.RES_CONNECTION_REWARDTBL_ERROR:
                if (!MsgBox.bShow)
                {
                    MsgBox.Open(eMsgBoxType.OneButton, "Server Reward Data Error", KW.Get("STR_CONNECT_REWARD_00"),
                                 eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", 
                                 eGrade.CNT);
                }
                break;

            case (Int32)NET_RESULT.RES_CONNECTION_ITEMTBL_ERROR:
                if (!MsgBox.bShow)
                {
                    MsgBox.Open(eMsgBoxType.OneButton, "Server Item Data Error", KW.Get("STR_CONNECT_REWARD_00"),
                                 eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", 
                                 eGrade.CNT);
                }
                break;
        }

        // Reached for every result that did not return early, including codes with no case.
        CpUI_TrayUserInfo.UpdateUI_ConnectReward();
    }
}
