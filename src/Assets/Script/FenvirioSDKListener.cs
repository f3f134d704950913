using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using System;

using static Fenvirio.FenvirioSDK;
using NETWORK;
using NETWORK.Protocol;

///////////////////////////////////////////
//APP정의
//APP_CP_ACTOZSDK
//활성화 일때만 Fenvirio SDK 연결됨
//////////////////////////////////////////
#if APP_CP_ACTOZSDK
public class FenvirioSDKListener : MonoBehaviour, FenvirioSDKInterface
{
#region Properties
    public static int LoginType = 0;
    public static bool IsLogin = false;
    public static bool isGuest = false;
    public static bool isFenvirio = false;
    public static string pushToken = string.Empty;
#endregion

#region implements
    public void onUnityPause(string result)
    {
        CpDebug.Log("FenvirioSDKListener : onUnityPause()");
        CpDebug.Log("result : " + result.ToString());
    }

    public void onRequestPermissionsResult(int requestCode, bool permissionGranted)
    {
        CpDebug.Log("FenvirioSDKListener : onRequestPermissionsResult()");
        CpDebug.Log("resultCode : " + requestCode);
        CpDebug.Log("permissionGranted : " + permissionGranted);
    }

    public void LauncherClassOnCreate()
    {
        CpDebug.Log("FenvirioSDKListener : LauncherClassOnCreate()");
        Fenvirio.FenvirioSDK.Metaps.initMetaps("YOUR_METAPS_APP_ID");
    }

    public void LauncherClassOnStart()
    {
        CpDebug.Log("FenvirioSDKListener : LauncherClassOnStart()");
        Fenvirio.FenvirioSDK.Metaps.startMetaps();
    }

    public void LauncherClassOnStop()
    {
        CpDebug.Log("FenvirioSDKListener : LauncherClassOnStop()");
        Debug.Log("FenvirioSDKListener : LauncherClassOnStop()");
        Fenvirio.FenvirioSDK.Metaps.stopMetaps();
    }

    public void onChangeLanguageSuccess()
    {
        CpDebug.Log("FenvirioSDKListener : onChangeLanguageSuccess");
    }

    public void onAuthInitSuccess(bool guest, bool fenvirio)
	{
        CpDebug.Log("FenvirioSDKListener : onAuthInitSuccess");
        CpDebug.Log("guest : " + guest);
        CpDebug.Log("fenvirio : " + fenvirio);
        isGuest = guest;
        isFenvirio = fenvirio;

        if (isGuest == true || isFenvirio == false)
        {
            Fenvirio.FenvirioSDK.Auth.checkAutoLogin();
        }
    }

    public void onInitAuthFailed()
    {
        if(!Publisher.m_bConvertAccount)
        { 
            CpUI_Patch.Show(true, 7, false);
        }
    }

    public void onLoginSuccess(string sessionToken, string extendToken, int userType)
    {
        CpDebug.Log("FenvirioSDKListener : onLoginSuccess");
        Publisher.m_bFenvirioLogin = true;

        CpUI_Patch.Show(true, 5, false);

        Publisher.Fenvirio_SessionToken = sessionToken;
        Publisher.UserType = userType.ToString();

        IsLogin = true;

        CpDebug.Log("userType : " + userType);

        if (userType == 1) { LoginType = 1; }
        else if (userType == 2) { LoginType = 2; }
        else if (userType == 3) { LoginType = 3; }
        else if (userType == 4) { LoginType = 4; }
    }

    public void onReboot(string sessionToken, string extendToken, int userType)
    {
        CpDebug.Log("ActoziOSListener : onReboot");
        CpDebug.Log("userType : " + userType);

        IsLogin = true;

        if (userType == 1) { LoginType = 1; }
        else if (userType == 2) { LoginType = 2; }
        else if (userType == 3) { LoginType = 3; }
        else if (userType == 4) { LoginType = 4; }

        if (Publisher.m_bConvertAccount)
        {
            User.SessionToken = sessionToken;
            Publisher.UserType = userType.ToString();

            USER_ACCOUNT_CHANGE_REQ_C_TO_S send = new USER_ACCOUNT_CHANGE_REQ_C_TO_S(true);
            send.byUserType = Convert.ToByte(userType.ToString());
            Net.Send(LINE.GAME, MSGT.USER, (UInt16)USER_MSG.ACCOUNT_CHANGE_REQ, send);
        }
        else
        {
            Fenvirio.FenvirioSDK.Auth.initAuth();
        }
    }

    public void onLogoutSuccess()
    {
        CpDebug.Log("FenvirioSDKListener : onLogoutSuccess");
        IsLogin = false;

        Publisher.m_bConvertAccount = false; //계정전환 플래그 초기화
        Publisher.m_bFirstLogin = false;

        SceneMgr.ChangeScene(eScene.Lobby, eUI.Patch, true, 7);

        if (ControlTbl.IsLoaded)
        {
            Net.Connect(LINE.LOGIN, ControlTbl.IP, ControlTbl.IP, 10000, new Network.ConnectCallback(Net.ConnectCallback));
        }
        Fenvirio.FenvirioSDK.Core.setUserInfo(string.Empty, string.Empty, 0, 0, string.Empty);
    }

    public void onFailure(string resultCode)
    {
        CpDebug.Log("FenvirioSDKListener : onFailure");
        CpDebug.Log("resultCode : " + resultCode);

		if (!Publisher.m_bConvertAccount)
		{
			CpUI_Patch.Show(true, 7, false);
		} 
    }

    public void onAgreementClosed()
    {
        CpDebug.Log("FenvirioSDKListener : onAgreementClosed");
    }

    public void onWebViewClosed()
    {
        CpDebug.Log("FenvirioSDKListener : onWebViewClosed");
    }

    public void onMoveInGame(string promotionLink)
    {
        CpDebug.Log("FenvirioSDKListener : onMoveInGame");
        CpDebug.Log("promotionLink : " + promotionLink);
    }

    public void closeFullBannerUser(string bannerType)
    {
        CpDebug.Log("FenvirioSDKListener : closeFullBannerUser");
        CpDebug.Log("bannerType : " + bannerType);

        Publisher.m_bFullBaner = false;

        Time.timeScale = 1.0f;

        if (CpUI_TrayUserInfo.m_This != null)
            CpUI_TrayUserInfo.m_This.m_BoxCollider.SetActive(false);

        if (CpUI_LobbyEx.m_This != null)
            CpUI_LobbyEx.m_This.m_BoxCollider.SetActive(false);
		
        if (!Publisher.m_bFirstLogin)
        {
            Fenvirio.FenvirioSDK.InGameSP.showNoticeWebView();	
            Publisher.m_bFirstLogin = true;
        }
    }

    public void closeFullBannerNothing(string bannerType)
    {
        CpDebug.Log("FenvirioSDKListener : closeFullBannerNothing");
        CpDebug.Log("bannerType : " + bannerType);

        Publisher.m_bFullBaner = false;

        Time.timeScale = 1.0f;

        if (CpUI_TrayUserInfo.m_This != null)
            CpUI_TrayUserInfo.m_This.m_BoxCollider.SetActive(false);		

        if (CpUI_LobbyEx.m_This != null)
            CpUI_LobbyEx.m_This.m_BoxCollider.SetActive(false);
		
        if (!Publisher.m_bFirstLogin)
        {
            Fenvirio.FenvirioSDK.InGameSP.showNoticeWebView();	
            Publisher.m_bFirstLogin = true;
        }
    }

    public void onFloatingSuccess()
    {
        CpDebug.Log("FenvirioSDKListener : onFloatingSuccess");
    }

    public void onFloatingFailure()
    {
        CpDebug.Log("FenvirioSDKListener : onFloatingFailure");
    }

    public void exitApplication()
    {
        CpDebug.Log("FenvirioSDKListener : exitApplication");

        Application.Quit();
    }

    public void onExitPopupDismissed()
    {
        CpDebug.Log("FenvirioSDKListener : onExitPopupDismissed");
    }

    public void GameLogOut()
    {
        StartCoroutine(LogOut());
    }

    public IEnumerator LogOut()
    {
        LOGOUT_REQ_C_TO_S send = new LOGOUT_REQ_C_TO_S(true);
        Net.Send(LINE.GAME, MSGT.USER, (UInt16)USER_MSG.LOGOUT_REQ, send);

        yield return new WaitForSeconds(1.0f);

        Application.Quit();
    }
#endregion

#region Store
    public static void onPayRequest(string payInfo)
    {
        CpDebug.Log("FenvirioSDKListener : onPayRequest");
        CpDebug.Log("payInfo : " + payInfo);

        CpDebug.Log("[onPayRequest]" + payInfo); 
		char[] delimiterChars = { '[', ']' };  
        
        string json = payInfo.TrimStart(delimiterChars);
        JsonData ret = JsonMapper.ToObject(json);

		User.PayData.szFriendName = string.Empty;		
        User.PayData.szUserName = User.data.chName;
        User.PayData.nGameId = 95;
        User.PayData.nMarketId = Convert.ToInt32(ret["marketId"].ToString());
        CpDebug.Log("marketId : " + User.PayData.nPayMarketId);
        User.PayData.nPlatformId = 0;
        User.PayData.nPayMarketId = Convert.ToInt32(ret["marketId"].ToString());
        CpDebug.Log("payMarkerId : " + User.PayData.nPayMarketId);
        User.PayData.nProductType = Convert.ToInt32(ret["productType"].ToString());
        CpDebug.Log("productType : " + User.PayData.nProductType);
        User.PayData.nCheckManualProcess = Convert.ToInt32(ret["checkManualProcess"].ToString());	
        CpDebug.Log("CheckManualProcess : " + User.PayData.nCheckManualProcess);
        User.PayData.byIsTestPay = Convert.ToByte(ret["isTestPay"].ToString());
        CpDebug.Log("isTestPay : " + User.PayData.byIsTestPay);
        User.PayData.szProductId = ret["productId"].ToString();
        CpDebug.Log("productId : " + User.PayData.szProductId);
        User.PayData.szAppCode = ret["appCode"].ToString();
        CpDebug.Log("appCode : " + User.PayData.szAppCode);
        User.PayData.szTrackingCode = ret["trackingCode"].ToString(); ;
        CpDebug.Log("trackingCode : " + User.PayData.szTrackingCode);
        User.PayData.szOrderId = ret["orderId"].ToString(); ;
        CpDebug.Log("orderId : " + User.PayData.szOrderId);

        if (User.PayData.szOrderId == string.Empty)
        {
            User.PayData.szOrderId = "test_" + User.data.chName + "_" + string.Format(" {0}.{1}.{2}.{3}:{4}:{5}:{6}",
                                        DateTime.Now.Year.ToString(),
                                        DateTime.Now.Month.ToString("D2"),
                                        DateTime.Now.Day.ToString("D2"),
                                        DateTime.Now.Hour.ToString("D2"),
                                        DateTime.Now.Minute.ToString("D2"),
                                        DateTime.Now.Second.ToString("D2"),
                                        DateTime.Now.Millisecond.ToString("D2")); 

            User.m_szOrderIdForTestReceipt = User.PayData.szOrderId;
        }

        User.PayData.strReceipt = ret["receipt"].ToJson();
        CpDebug.Log("receipt : " + User.PayData.strReceipt);

        User.PayData.szOptionResult = string.Empty;

        PAY_REQ_C_TO_S send = new PAY_REQ_C_TO_S(true);
			
		send.bySendIdx = 0;
		send.byEndIdx = (byte)((float)(User.PayData.strReceipt.Length / (float)1000)); 		
		int nSendLength = User.PayData.strReceipt.Length;
        if (nSendLength >= 1000)
        {
            nSendLength = 1000;
        }
		send.szReceipt = User.PayData.strReceipt.Substring(send.bySendIdx * (int)1000,nSendLength);


        CpDebug.Log("send.byEndIdx : " + send.byEndIdx);
        CpDebug.Log("send.szReceipt 00 : " + send.szReceipt.Length);
		
        Net.Send(LINE.GAME, MSGT.STORE, (UInt16)STORE_MSG.PAY_REQ, send);

    }

    public void onPaySuccess(string payInfo)
    {
        CpDebug.Log("FenvirioSDKListener : onPaySuccess");
        CpDebug.Log("payInfo : " + payInfo);
        CpDebug.Log("[onPaySuccess]" + payInfo);

        JsonData ret = JsonMapper.ToObject(payInfo);
        
		User.PayData.szFriendName = string.Empty;		
        User.PayData.szUserName = User.data.chName;
        User.PayData.nGameId = 95;
        User.PayData.nMarketId = Convert.ToInt32(ret["payMarketId"].ToString());
        CpDebug.Log("payMarkerId : " + User.PayData.nPayMarketId);
        User.PayData.nPlatformId = 0;
        User.PayData.nPayMarketId = Convert.ToInt32(ret["payMarketId"].ToString());
        CpDebug.Log("payMarkerId : " + User.PayData.nPayMarketId);
        User.PayData.nProductType = Convert.ToInt32(ret["productType"].ToString());
        CpDebug.Log("productType : " + User.PayData.nProductType);
        User.PayData.nCheckManualProcess = Convert.ToInt32(ret["checkManualProcess"].ToString());	
        CpDebug.Log("CheckManualProcess : " + User.PayData.nCheckManualProcess);
        User.PayData.byIsTestPay = Convert.ToByte(ret["isTestPay"].ToString());
        CpDebug.Log("isTestPay : " + User.PayData.byIsTestPay);
        User.PayData.szProductId = ret["productId"].ToString();
        CpDebug.Log("productId : " + User.PayData.szProductId);
        User.PayData.szAppCode = ret["appCode"].ToString();
        CpDebug.Log("appCode : " + User.PayData.szAppCode);
        User.PayData.szTrackingCode = ret["trackingCode"].ToString(); ;
        CpDebug.Log("trackingCode : " + User.PayData.szTrackingCode);
        User.PayData.szOrderId = ret["orderId"].ToString(); ;
        CpDebug.Log("orderId : " + User.PayData.szOrderId);

        if (User.PayData.szOrderId == string.Empty)
        {
            User.PayData.szOrderId = "test_" + User.data.chName + "_" + string.Format(" {0}.{1}.{2}.{3}:{4}:{5}:{6}",
                                        DateTime.Now.Year.ToString(),
                                        DateTime.Now.Month.ToString("D2"),
                                        DateTime.Now.Day.ToString("D2"),
                                        DateTime.Now.Hour.ToString("D2"),
                                        DateTime.Now.Minute.ToString("D2"),
                                        DateTime.Now.Second.ToString("D2"),
                                        DateTime.Now.Millisecond.ToString("D2")); 
			
			User.m_szOrderIdForTestReceipt = User.PayData.szOrderId;
        }

        User.PayData.strReceipt = ret["receipt"].ToJson();
        CpDebug.Log("receipt : " + User.PayData.strReceipt);

        User.PayData.szOptionResult = string.Empty;

        PAY_REQ_C_TO_S send = new PAY_REQ_C_TO_S(true);
			
		send.bySendIdx = 0;
		send.byEndIdx = (byte)((float)(User.PayData.strReceipt.Length / (float)1000)); 		
 		int nSendLength = User.PayData.strReceipt.Length;
        if (nSendLength >= 1000)
        {
            nSendLength = 1000;
        }
		send.szReceipt = User.PayData.strReceipt.Substring(send.bySendIdx * (int)1000,nSendLength);


        CpDebug.Log("send.byEndIdx : " + send.byEndIdx);
        CpDebug.Log("send.szReceipt 00 : " + send.szReceipt.Length);
		
        Net.Send(LINE.GAME, MSGT.STORE, (UInt16)STORE_MSG.PAY_REQ, send);
    }

    public void onPayFailed(string error)
    {
        CpDebug.Log("FenvirioSDKListener : onPayFailed");
        CpDebug.Log("error : " + error);

        JsonData  error_code = JsonMapper.ToObject(error);
        int errcode = Convert.ToInt32(error_code["errorcode"].ToString());
        switch (errcode)
        {
            case 1:
            {
                MsgBox.Open(eMsgBoxType.OneButton, string.Empty, KW.Get("STR_SUBSCRIBE_MSG04"), eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT);
                break;
            }
            case 200:
            {
                MsgBox.Open(eMsgBoxType.OneButton, string.Empty, KW.Get("STR_SUBSCRIBE_MSG05"), eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT);
                break;
            }
            case 201:
            {
                MsgBox.Open(eMsgBoxType.OneButton, string.Empty, KW.Get("STR_SUBSCRIBE_MSG06"), eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT);
                break;
            }
			case 202:
            {
                MsgBox.Open(eMsgBoxType.OneButton, string.Empty, KW.Get("STR_SUBSCRIBE_MSG07"), eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT);
                break;
            }
            case 203:
            {
                MsgBox.Open(eMsgBoxType.OneButton, string.Empty, KW.Get("STR_SUBSCRIBE_MSG08"), eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT);
                break;
            }
            case 204:
            {
                MsgBox.Open(eMsgBoxType.OneButton, string.Empty, KW.Get("STR_SUBSCRIBE_MSG09"), eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT);
                break;
            }
            case 205:
            {
                MsgBox.Open(eMsgBoxType.OneButton, string.Empty, KW.Get("STR_SUBSCRIBE_MSG10"), eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT);
                break;
            }
            case 1000:
            {
                MsgBox.Open(eMsgBoxType.OneButton, string.Empty, KW.Get("STR_SUBSCRIBE_MSG11"), eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT);
                break;
            }
        }
    }

    public void onProductInfoResult(string productInfo)
    {
        CpDebug.Log("FenvirioSDKListner - onProductInfoResult : " + productInfo);
        
        JsonData price_info = JsonMapper.ToObject(productInfo);

        if (productInfo.Contains("com.lorvatia.gca.0"))
        {
            Store.m_strStorePrice[0] = price_info["com.lorvatia.gca.0"]["price"].ToString();
            Store.m_strStorePrice[1] = price_info["com.lorvatia.gca.2"]["price"].ToString();
            Store.m_strStorePrice[2] = price_info["com.lorvatia.gca.3"]["price"].ToString();
            Store.m_strStorePrice[3] = price_info["com.lorvatia.gca.4"]["price"].ToString();
            Store.m_strStorePrice[4] = price_info["com.lorvatia.gca.5"]["price"].ToString();
            Store.m_strStorePrice[5] = price_info["com.lorvatia.gca.6"]["price"].ToString();
            Store.m_strStorePrice[6] = price_info["com.lorvatia.gca.7"]["price"].ToString();
            Store.m_strStorePrice[7] = price_info["com.lorvatia.gca.8"]["price"].ToString();
            Store.m_strStorePrice[8] = price_info["com.lorvatia.gca.9"]["price"].ToString();
            Store.m_strStorePrice[9] = price_info["com.lorvatia.gca.10"]["price"].ToString();
            Store.m_strStorePrice[10] = price_info["com.lorvatia.gca.11"]["price"].ToString();
            Store.m_strStorePrice[11] = price_info["com.lorvatia.gca.12"]["price"].ToString();
            Store.m_strStorePrice[12] = price_info["com.lorvatia.gca.13"]["price"].ToString();
            Store.m_strStorePrice[13] = price_info["com.lorvatia.gca.14"]["price"].ToString();
            Store.m_strStorePrice[14] = price_info["com.lorvatia.gca.15"]["price"].ToString();
            Store.m_strStorePrice[15] = price_info["com.lorvatia.gca.16"]["price"].ToString();
            Store.m_strStorePrice[16] = price_info["com.lorvatia.gca.17"]["price"].ToString();
            Store.m_strStorePrice[17] = price_info["com.lorvatia.gca.18"]["price"].ToString();
            Store.m_strStorePrice[18] = price_info["com.lorvatia.gca.19"]["price"].ToString();
            Store.m_strStorePrice[19] = price_info["com.lorvatia.gca.20"]["price"].ToString();
        }
        else
        {
            Store.m_strStorePrice[20] = price_info["com.lorvatia.gca.21"]["price"].ToString();
            Store.m_strStorePrice[21] = price_info["com.lorvatia.gca.22"]["price"].ToString();
            Store.m_strStorePrice[22] = price_info["com.lorvatia.gca.41"]["price"].ToString();
            Store.m_strStorePrice[26] = price_info["com.lorvatia.gca.27"]["price"].ToString();
            Store.m_strStorePrice[27] = price_info["com.lorvatia.gca.29"]["price"].ToString();
            Store.m_strStorePrice[28] = price_info["com.lorvatia.gca.30"]["price"].ToString();
            Store.m_strStorePrice[29] = price_info["com.lorvatia.gca.31"]["price"].ToString();
            Store.m_strStorePrice[30] = price_info["com.lorvatia.gca.35"]["price"].ToString();
            Store.m_strStorePrice[31] = price_info["com.lorvatia.gca.32"]["price"].ToString();
            Store.m_strStorePrice[32] = price_info["com.lorvatia.gca.36"]["price"].ToString();
            Store.m_strStorePrice[33] = price_info["com.lorvatia.gca.37"]["price"].ToString();
            Store.m_strStorePrice[34] = price_info["com.lorvatia.gca.38"]["price"].ToString();
            Store.m_strStorePrice[35] = price_info["com.lorvatia.gca.39"]["price"].ToString();
            Store.m_strStorePrice[36] = price_info["com.lorvatia.gca.40"]["price"].ToString();
        }
    }
#endregion

#region PUSH
    public void onPushSuccess(string pushToken, bool isGetPush)
    {
        if (FenvirioSDKListener.pushToken != string.Empty)
        {
            return;
        }

        CpDebug.Log("FenvirioSDKListener : onPushSuccess");
        CpDebug.Log("pushToken : " + pushToken);
        CpDebug.Log("isGetPush : " + isGetPush);

        Push.updateFenvirioPush(pushToken, isGetPush);
        FenvirioSDKListener.pushToken = pushToken;

        UPDATE_REGISTRATIONID_REQ_C_TO_S send = new UPDATE_REGISTRATIONID_REQ_C_TO_S(true);
        send.szRegistrationId = FenvirioSDKListener.pushToken;
        CpDebug.Log("send.szRegistrationId::::::" + send.szRegistrationId);
        Net.Send(LINE.GAME, MSGT.USER, (UInt16)USER_MSG.REGISTRATION_ID_REQ, send);
    }

    public void onPushReceived(string data)
    {
        CpDebug.Log("FenvirioSDKListener : onPushReceive");
        CpDebug.Log("data : " + data);
    }

    public void onPushFailed(int nResult)
    {

    }
#endregion

#region Naver Cafe
    public void showedNaverCafe()
    {
        Debug.Log("FenvirioSDKListener : showedNaverCafe");
    }

    public void closedNaverCafe()
    {
        Debug.Log("FenvirioSDKListener : closedNaverCafe");
    }

    public void joinedNaverCafeMember()
    {
        Debug.Log("FenvirioSDKListener : joinedNaverCafeMember");
    }

    public void postedArticleAtMenu(int menuId)
    {
        Debug.Log("FenvirioSDKListener : postedArticleAtMenu ");
        Debug.Log("menuId : " + menuId);
    }

    public void postedCommentAtArticle(int articleId)
    {
        Debug.Log("FenvirioSDKListener : postedCommentAtArticle");
        Debug.Log("articleId : " + articleId);
    }
#endregion
}
#endif //#if APP_CP_ACTOZSDK
