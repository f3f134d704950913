/*
 * Runs the in-game shop. Init sorts store table rows into per-tab lists, and UI callbacks copy the
 * chosen row into m_StoreData. That row then passes subscription, time, inventory and balance
 * checks before either a payment SDK call (cash goods) or a store request packet to the game
 * server. The Recv methods handle server replies: they overwrite balances, flags and period times,
 * then open reward or confirmation UI. 11-pull results sit in m_aGacha and are shown one per
 * ProcShowGacha11Unit call, with m_nGachaIdx as the shared cursor. Several methods confirm on a
 * first call and act on a second call made while MsgBox.bShow is still true.
 */
using System.Collections.Generic;
using NETWORK;
using Protocol = NETWORK.Protocol;
using UnityEngine;

//상점
public class Store
{
	/// <summary>
	/// One list per store tab, 13 in all, filled by Init. Everywhere else it is indexed by
	/// (int)CpUI_Store.m_UIState, so that value must stay below 13.
	/// </summary>
	public static List<CStoreData>[] m_aItem = new List<CStoreData>[13];//상점 데이터

	/// <summary>
	/// Holds whatever CpUI_Store.Show returned. Most entry points treat null as "store not open"
	/// and return early.
	/// </summary>
	public static CpUI_Store m_CpUI_Store			= null;
	public static CpUI_Store_FriendList m_CpUI_Store_FriendList	= null;
	public static CpUI_Store_Gift m_CpUI_Store_Gift = null;

	/// <summary>
	/// Eleven reward slots for an 11-pull, filled by RecvUseStoreGacha11Res. A slot whose wIdx is 0
	/// counts as empty and is skipped when results are shown.
	/// </summary>
	public static Protocol.REWARD[] m_aGacha		= null; // 뽑기 보상
	
	/// <summary>
	/// Cursor into m_aGacha for the next reward to show. -1 means nothing is pending, and 0 to 10
	/// points at a slot. RecvUseStoreGachaRes resets it to -1, which cancels any unfinished 11-pull
	/// display.
	/// </summary>
	public static int m_nGachaIdx					= -1;
	/// <summary>
	/// Index into User.FriendList. SelectFriendFromFriendList sets it and ShowGiftBox reads it, so
	/// it must be set before the gift box opens.
	/// </summary>
	public static int m_nFriendIndex				= -1;
	public static int m_nRecvStep					= 0;	// 주문중 요청 단계

	/// <summary>
	/// Last received item, unit or card and its table row. The reward UI reads these after
	/// RecvUseStoreGachaRes, ProcShowGacha11Unit or ProcShowEventUnit fills them.
	/// </summary>
	public static Protocol.ITEM_DATA m_ItemData	= null;
	public static CItemData m_ItemTbl				= null;
	
	public static Protocol.UNIT_DATA m_UnitData	= null;
	public static CUnitData m_UnitTbl				= null;

	public static Protocol.CARD_DATA m_CardData	= null;
	public static CItemData m_CardTbl				= null;

	public static CItem m_ResetItem				= null;

	/// <summary>
	/// The store row currently being bought or gifted. The selection methods set it. SendUseStore,
	/// InvenCheck and RecvUseStoreRes read it, and SendUseStore and SendUseGaChaReq can swap it for
	/// a different row before the purchase goes out.
	/// </summary>
	public static CStoreData m_StoreData			= null;

	public static string[] m_strStorePrice			= new string[40];
	public static string m_strNationCode			= string.Empty;
	/// <summary>
	/// Passed as the price argument of the SDK pay call for non-subscription cash goods.
	/// </summary>
	public static string m_strNStorePrice			= string.Empty;

	/// <summary>
	/// Store index of the gacha row actually bought; SendUseGaChaReq derives it from the tapped box
	/// and the pull count.
	/// </summary>
	public static int m_nCurBuyGacha				= 0;
	/// <summary>
	/// Help text key and title of a row, set by StoreHelp just before m_CpUI_Store.StoreHelp runs.
	/// </summary>
	public static string m_strHelp					= string.Empty;
	public static string m_strTitle					= string.Empty;
	public static CItem m_BaseItem					= new CItem();

	/// <summary>
	/// Must run before anything indexes m_aItem or m_aGacha, because it creates the 11 reward slots
	/// and the 13 tab lists. Each table row goes into the list whose index equals its estore value.
	/// Within a list, rows keep the dictionary's enumeration order.
	/// </summary>
	public static void Init()
	{
		m_aGacha = new Protocol.REWARD[11];
		for(int i = 0; i < 11; ++i)
			m_aGacha[i] = new Protocol.REWARD(true);
			
		for(int i=0; i<13; ++i)
			m_aItem[i] = new List<CStoreData>();

		// Tbl에서 상점 리스트 뽑어내기.
		Dictionary<int, CStoreData>.Enumerator em = StoreTbl.m_mapData.GetEnumerator();
		// Walks the enumerator by count, so each iteration makes exactly one MoveNext before
		// reading Current.
		for(int i=0;i<StoreTbl.m_mapData.Count;i++)
		{
			em.MoveNext();

			// Rows whose estore is negative or 13 and above have no tab list and are dropped; for
			// example, an estore of 13 is skipped.
			if((int)em.Current.Value.estore < 0)continue;
			if((int)em.Current.Value.estore >=13 )continue;

			m_aItem[(int)em.Current.Value.estore].Add(em.Current.Value);
		}
	}

	/// <summary>
	/// True only while the store window reference is held, i.e. between Show(true) and Show(false).
	/// </summary>
	public static bool IsShow()
	{
		if(m_CpUI_Store == null)
			return false;

		return true;
	}
	
	/// <summary>
	/// When opening, the GHero, GItem, GCard and GPet tabs refresh mileage data first, so the
	/// window is built with current values. When closing, the help box and friend list are hidden
	/// first. The store window reference is assigned last from CpUI_Store.Show, so closing stores
	/// that method's return value.
	/// </summary>
	public static void Show(bool bShow, int nState = 0)
	{
		if(bShow)
		{
			switch((eStore)nState)
			{
			case eStore.GHero:
			case eStore.GItem:
			case eStore.GCard:
			case eStore.GPet:
				UpdateMileageInfo();
				break;
			}
		}
		else
		{
			CpUI_HelpMsgBox.Show(false);
			m_CpUI_Store_FriendList = CpUI_Store_FriendList.Show(false);
		}

		m_CpUI_Store = CpUI_Store.Show(bShow, nState);
	}

	/// <summary>
	/// Before the friend picker opens, checks the user's balance against the cost of the row
	/// selected in the current tab. For example, a Gem row costing 300 with 250 gems shows the gem
	/// message and returns. Cash and any other money type skip the check.
	/// </summary>
	public static void ShowFriendList(bool bShow)
	{
		int nUIIdx = (int)CpUI_Store.m_nCurrDataIdx;

		switch(m_aItem[(int)CpUI_Store.m_UIState][nUIIdx].emoney)
		{
		case eMoneyType.Gem:
			if(User.data.nGem < m_aItem[(int)CpUI_Store.m_UIState][nUIIdx].fCost)
			{
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MESSAGE_27_6"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				return;
			}
			break;
			
		case eMoneyType.Gold:
			if(User.data.nMoney < m_aItem[(int)CpUI_Store.m_UIState][nUIIdx].fCost)
			{
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("HT_FRIEND_7_24"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				return;
			}
			break;

		case eMoneyType.GP:
			if(User.data.nGp < m_aItem[(int)CpUI_Store.m_UIState][nUIIdx].fCost)
			{
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MESSAGE_27_7"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				return;
			}
			break;
		
		case eMoneyType.HeroCoin:
			if(User.data.nHCoin < m_aItem[(int)CpUI_Store.m_UIState][nUIIdx].fCost)
			{
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MESSAGE_27_5"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				return;
			}
			break;
		}

		// Saving the row into m_StoreData is what later lets ShowGiftBox name the goods and pick
		// the icon.
		CStoreData storeTbl = m_aItem[(int)CpUI_Store.m_UIState][CpUI_Store.m_nCurrDataIdx];
		if(storeTbl == null)
			return;

		m_StoreData = storeTbl;
		m_CpUI_Store_FriendList = CpUI_Store_FriendList.Show(bShow);
	}

	/// <summary>
	/// Builds the gift confirmation box. It needs m_StoreData and m_nFriendIndex set beforehand.
	/// The grade stays CNT and the icon comes from the store row unless the row is an item whose
	/// item table entry exists. The confirm button issues GI_SendGift.
	/// </summary>
	public static void ShowGiftBox(bool bShow, eStoreUIState nState)
	{
		eGrade eGradeValue = eGrade.CNT;

		string strIcon = "default";
		if(m_StoreData.itemType == eRewardType.Item)
		{
			CItemData itemTblData = ItemTbl.GetData(m_StoreData.GachaCode);
			if(itemTblData != null)
			{
				eGradeValue = (eGrade)itemTblData.nGrade;
				strIcon = itemTblData.iconResCode;
			}
		}
		else
			strIcon = m_StoreData.IconCode;

		// The message text is formatted with the chosen friend's name, so
		// User.FriendList[m_nFriendIndex] must be valid here.
		MsgBox.Open(eMsgBoxType.ConfirmItem_TwoBtn, string.Format(KW.Get("STR_MESSAGE_27_33"), User.FriendList[m_nFriendIndex].data.szFriendName),
			m_StoreData.Name[(int)Main.m_eLanguage], eCmd.GI_SendGift, eCmd.CloseMsgBox, 
			"default", "default", "default", -1, -1, strIcon, eGradeValue);
	}

	/// <summary>
	/// GetDataIdx turns the tapped list row into an index into User.FriendList. A null entry logs
	/// and stops before any box opens.
	/// </summary>
	public static void SelectFriendFromFriendList(int nIndex)
	{
		m_nFriendIndex = m_CpUI_Store_FriendList.m_CpUIList.GetDataIdx(nIndex);

		if(User.FriendList[m_nFriendIndex] == null)
		{
			CpDebug.Log("큰일남 FriendList 잘못된 인덱스");
			return;
		}

		// Hiding the picker goes through ShowFriendList, so its balance check runs again before
		// the list is closed.
		ShowFriendList(false);
		ShowGiftBox(true, eStoreUIState.Confirm_UI);
	}

    /// <summary>
    /// Called when a reward screen is dismissed. A pending 11-pull result is shown first. Only once
    /// none remain is the reward UI hidden and the tutorial's Gacha_Unit_3 step started, and only
    /// if steps 0 to 2 are already done. With the store closed, queued event units are shown next.
    /// The list is refreshed at the end in every case.
    /// </summary>
    public static void CloseStoreReward()
    {
		if(ProcShowGacha11Unit() == false)
		{
			CpUI_Store_Reward.Show(false, eRewardType.CNT);

			if(!Tutorial.CheckTutorial(eTutorial_0.Gacha_Unit_3) && Tutorial.CheckTutorial(eTutorial_0.Gacha_Unit_0) &&
				Tutorial.CheckTutorial(eTutorial_0.Gacha_Unit_1) && Tutorial.CheckTutorial(eTutorial_0.Gacha_Unit_2))
				Tutorial.StartTutorial(eTutorial_0.Gacha_Unit_3);
		}

		// Event units are only shown when the store window is gone, so they never appear over the
		// store.
		if(m_CpUI_Store == null)
		{
			if(ProcShowEventUnit() == false)
			{
				CpUI_Store_Reward.Show(false, eRewardType.CNT);
			}
		}

        CpUI_Store.UpdateList();
    }

	/// <summary>
	/// The first press skips the running reward effect. Only when UpdateUi_Effect_Skip reports
	/// nothing left to skip does the reward screen close.
	/// </summary>
	public static void ProcSkipStoreResult()
	{
		if( CpUI_Store_Reward.UpdateUi_Effect_Skip() == false )
		{
			CloseStoreReward();
		}
	}

	/// <summary>
	/// Rewrites an internal product id into the id the current market expects before it goes to the
	/// SDK. One market id gets its own numeric ids and every other market gets the second table. An
	/// id listed in neither switch comes back unchanged.
	/// </summary>
	public static string ConvertPID(string StorePid)
	{
		// The market id is read from the SDK manager instance, so that instance must exist before
		// any cash purchase.
		FenvirioCommon.GameMarketId id = FenvirioSDKAndroidManager.instance.MarketId;

		if (id == FenvirioCommon.GameMarketId.ONE_STORE)
        {
	        switch (StorePid)
	        {
		        case "com.fenvirio.gca.1":
			        StorePid = "0910034803";
			        break;
		        case "com.fenvirio.gca.2":
			        StorePid = "0910034804";
			        break;
		        case "com.fenvirio.gca.3":
			        StorePid = "0910034805";
			        break;
		        case "com.fenvirio.gca.4":
			        StorePid = "0910034806";
			        break;
		        case "com.fenvirio.gca.5":
			        StorePid = "0910034807";
			        break;
		        case "com.fenvirio.gca.6":
			        StorePid = "0910034808";
			        break;
		        case "com.fenvirio.gca.7":
			        StorePid = "0910034809";
			        break;
		        case "com.fenvirio.gca.8":
			        StorePid = "0910034810";
			        break;
		        case "com.fenvirio.gca.9":
			        StorePid = "0910034811";
			        break;
		        case "com.fenvirio.gca.10":
			        StorePid = "0910034812";
			        break;
		        case "com.fenvirio.gca.11":
			        StorePid = "0910034813";
			        break;
		        case "com.fenvirio.gca.12":
			        StorePid = "0910034814";
			        break;
		        case "com.fenvirio.gca.13":
			        StorePid = "0910034815";
			        break;
		        case "com.fenvirio.gca.14":
			        StorePid = "0910034816";
			        break;
		        case "com.fenvirio.gca.15":
			        StorePid = "0910034817";
			        break;
		        case "com.fenvirio.gca.16":
			        StorePid = "0910036187";
			        break;
		        case "com.fenvirio.gca.17":
			        StorePid = "0000000000";
			        break;
					case "com.fenvirio.gca.18":
					StorePid = "0910038489";
					break;
					case "com.fenvirio.gca.19":
					StorePid = "0910042553";
					break;
					case "com.fenvirio.gca.20":
					StorePid = "0910042554";
					break;
					case "com.fenvirio.gca.21":
					StorePid = "0910042687";
					break;
					case "com.fenvirio.gca.22":
					StorePid = "0910042688";
					break;
					case "com.fenvirio.gca.23":
					StorePid = "0910042689";
					break;
					case "com.fenvirio.gca.26":
						StorePid = "0910045877";
						break;
					case "com.fenvirio.gca.27":
						StorePid = "0910046257";
						break;
					case "com.fenvirio.gca.29":
						StorePid = "0910054306";
						break;
					case "com.fenvirio.gca.30":
						StorePid = "0910054307";
						break;
					case "com.fenvirio.gca.31":
						StorePid = "0910054308";
						break;
					case "com.fenvirio.gca.35":
						StorePid = "0910054653";
						break;
					case "com.fenvirio.gca.32":
						StorePid = "0910054654";
						break;

					case "com.fenvirio.gca.36":
						StorePid = "0910059758";
						break;
					case "com.fenvirio.gca.37":
						StorePid = "0910059763";
						break;
					case "com.fenvirio.gca.38":
						StorePid = "0910059764";
						break;
					case "com.fenvirio.gca.39":
						StorePid = "0910059765";
						break;
					case "com.fenvirio.gca.40":
						StorePid = "0910060433";
						break;
			}
	        // This branch returns here, so the second table is never applied to this market's ids.
	        return StorePid;
        }

        switch (StorePid)
        {
           case "com.fenvirio.gca.1":
               StorePid = "com.lorvatia.gca.0";
               break;
           case "com.fenvirio.gca.2":
               StorePid = "com.lorvatia.gca.2";
               break;
           case "com.fenvirio.gca.3":
               StorePid = "com.lorvatia.gca.3";
               break;
           case "com.fenvirio.gca.4":
               StorePid = "com.lorvatia.gca.4";
               break;
           case "com.fenvirio.gca.5":
               StorePid = "com.lorvatia.gca.5";
               break;
           case "com.fenvirio.gca.6":
               StorePid = "com.lorvatia.gca.6";
               break;
           case "com.fenvirio.gca.7":
               StorePid = "com.lorvatia.gca.7";
               break;
           case "com.fenvirio.gca.8":
               StorePid = "com.lorvatia.gca.8";
               break;
           case "com.fenvirio.gca.9":
               StorePid = "com.lorvatia.gca.9";
               break;
           case "com.fenvirio.gca.10":
               StorePid = "com.lorvatia.gca.10";
               break;
           case "com.fenvirio.gca.11":
               StorePid = "com.lorvatia.gca.11";
               break;
           case "com.fenvirio.gca.12":
               StorePid = "com.lorvatia.gca.12";
               break;
           case "com.fenvirio.gca.13":
               StorePid = "com.lorvatia.gca.13";
               break;
           case "com.fenvirio.gca.14":
               StorePid = "com.lorvatia.gca.14";
               break;
           case "com.fenvirio.gca.15":
               StorePid = "com.lorvatia.gca.15";
               break;
           case "com.fenvirio.gca.16":
               StorePid = "com.lorvatia.gca.16";
               break;
           case "com.fenvirio.gca.17":
               StorePid = "com.lorvatia.gca.17";
               break;
	       case "com.fenvirio.gca.18":
			   StorePid = "com.lorvatia.gca.18";
			   break;
	       case "com.fenvirio.gca.19":
			   StorePid = "com.lorvatia.gca.19";
			   break;
			case "com.fenvirio.gca.20":
				StorePid = "com.lorvatia.gca.20";
				break;
			case "com.fenvirio.gca.21":
				StorePid = "com.lorvatia.gca.21";
				break;
			case "com.fenvirio.gca.22":
				StorePid = "com.lorvatia.gca.22";
				break;
			case "com.fenvirio.gca.23":
				StorePid = "com.lorvatia.gca.41";
				break;
			case "com.fenvirio.gca.26":
				StorePid = "com.lorvatia.gca.26";
				break;
			case "com.fenvirio.gca.27":
				StorePid = "com.lorvatia.gca.27";
				break;
			case "com.fenvirio.gca.29":
				StorePid = "com.lorvatia.gca.29";
				break;
			case "com.fenvirio.gca.30":
				StorePid = "com.lorvatia.gca.30";
				break;
			case "com.fenvirio.gca.31":
				StorePid = "com.lorvatia.gca.31";
				break;
			case "com.fenvirio.gca.35":
				StorePid = "com.lorvatia.gca.35";
				break;
			case "com.fenvirio.gca.32":
				StorePid = "com.lorvatia.gca.32";
				break;

					case "com.fenvirio.gca.36":
						StorePid = "com.lorvatia.gca.36";
						break;
					case "com.fenvirio.gca.37":
						StorePid = "com.lorvatia.gca.37";
						break;
					case "com.fenvirio.gca.38":
						StorePid = "com.lorvatia.gca.38";
						break;
					case "com.fenvirio.gca.39":
						StorePid = "com.lorvatia.gca.39";
						break;
					case "com.fenvirio.gca.40":
						StorePid = "com.lorvatia.gca.40";
						break;
		}

		return StorePid;
	}
	
	///상점 페이지에서 구매 요청.
	public static void SendUseStore(int nValue)
	{
		if(m_StoreData != null)
		{
			if(m_StoreData.emoney == eMoneyType.Cash)
			{
                // These three codes form one cash bundle, and nValue chooses which row is actually
                // bought: 0 gives PaStore09, 1 gives PaStore10, 2 gives PaStore11. Any other value
                // keeps the current row.
                if(m_StoreData.Code == "PaStore09" || m_StoreData.Code == "PaStore10" || m_StoreData.Code == "PaStore11")
				{
					if(nValue == 1)
					{
						m_StoreData = StoreTbl.GetData("PaStore10");
					}
					else if(nValue == 0)
					{
						m_StoreData = StoreTbl.GetData("PaStore09");
					}
					else if(nValue == 2)
					{
						m_StoreData = StoreTbl.GetData("PaStore11");
					}
				}

				// The payment module is initialised before each subscribe or pay call.
				Fenvirio.FenvirioSDK.Pay.initPay();

				if(m_StoreData.estore == eStore.Subscrible )
				{
					Fenvirio.FenvirioSDK.Pay.subscribe(ConvertPID(m_StoreData.ProductID), "");
				}
				else
				{
					Fenvirio.FenvirioSDK.Pay.pay(ConvertPID(m_StoreData.ProductID), m_strNStorePrice, "");
				}

				// Reports the first localized name, one unit, the currency mapped from the user's
				// nation code and the table cost.
				Partytrack.sendPayment(m_StoreData.Name[0], 1, GetNationType(), m_StoreData.fCost);
                
			}
			else
			{	
				Protocol.USE_STORE_REQ_C_TO_S packet = new Protocol.USE_STORE_REQ_C_TO_S(true);
				// The store index is narrowed to ushort, so an nIdx of 65536 or more wraps to a
				// different value.
				packet.wStoreIdx = (ushort)m_StoreData.nIdx;

				if(nValue == 4)
					packet.nTimeType = nValue;
				else
					packet.nTimeType = nValue;

				// Refresh-store purchases also carry the tab and slot currently chosen in
				// RefreshStore, so those must be set before this call.
				if(m_StoreData.estore == eStore.Refresh)
				{
					packet.nRefreshStoreTabIdx = (int)RefreshStore.m_Type;
					packet.nRefreshStoreItemIdx = RefreshStore.m_nBuyIdx;
				}

				Net.Send(LINE.GAME, Protocol.MSGT.STORE, (byte)Protocol.STORE_MSG.USE_STORE_REQ, packet);
			}
		}
		else
			CpDebug.Log("Store::SendUseStore() - m_StoreData is Null ");

	}

	// UI에서 구매버튼 클릭 신호.
	public static void SelectStore(int nUIIdx, int nValue)
	{
		// Only forwards nValue to the command handler while the store window is open.
		if(m_CpUI_Store == null)
			return;

		CpCmd.Cmd_UseStore(nValue);
	}

	/// <summary>
	/// Tutorial purchase in two steps, always on the first row of the current tab. With no message
	/// box open, it shows the price confirmation, whose confirm button issues Tuto_Gacha, and may
	/// start tutorial step Gacha_Unit_2. Called again while the box is open, it closes the box and
	/// sends the request with nValue 4.
	/// </summary>
	public static void SendUseStore_Tuto(int nUIIdx)
	{
		// 상점 UI에서 호출함
		if(m_CpUI_Store == null)
		{
			CpDebug.Log("SendUseStoreReq");
			return;
		}
		int nDataIdx = 0;
		// The first row is taken regardless of which UI row was passed in.
		CStoreData storeTbl = m_aItem[(int)CpUI_Store.m_UIState][nDataIdx];
		if(storeTbl == null)
			return;

		m_StoreData = storeTbl;

		CItemData itemTblData = null;
		// 구매확인
		if(MsgBox.bShow == false)
		{
			eGrade eGradeValue = eGrade.CNT;
			string strIcon = "default";
			if(storeTbl.itemType == eRewardType.Item)
			{
				itemTblData = ItemTbl.GetData(m_StoreData.GachaCode);
				if(itemTblData != null)
				{
					eGradeValue = (eGrade)itemTblData.nGrade;
					strIcon = itemTblData.iconResCode;
				}
			}
			else
				strIcon = m_StoreData.IconCode;
				
			// The box shows the item table name when an item row was found, otherwise the store
			// row's name in the current language.
			MsgBox.Open(eMsgBoxType.Price, KW.Get("STR_MESSAGE_27_16"), 
						itemTblData == null ? m_aItem[(int)CpUI_Store.m_UIState][nDataIdx].Name[(int)Main.m_eLanguage] : itemTblData.aName[(int)Main.m_eLanguage],
						eCmd.Tuto_Gacha, eCmd.CloseMsgBox,
						"default", "default", "default", -1, -1, strIcon, eGradeValue);
			if(!Tutorial.CheckTutorial(eTutorial_0.Gacha_Unit_2) && Tutorial.CheckTutorial(eTutorial_0.Gacha_Unit_0) && Tutorial.CheckTutorial(eTutorial_0.Gacha_Unit_1))
				Tutorial.StartTutorial(eTutorial_0.Gacha_Unit_2);
		}
		else
		{
			// 구매하기
			MsgBox.Close(false);			
			// The value 4 is passed straight into SendUseStore and, for non-cash rows, ends up as
			// the packet's nTimeType.
			nUIIdx = 4; // free
			SendUseStore(nUIIdx);
		}
	}

	//상점에서 뽑기 요청 메세지 성공 했고 이어 결과 메세지(ResSotreGacha) 받으면 보이는 UI
	public static void SendUseGaChaReq(int nValue)
	{
		// 상점 UI가 아니면 실패.
		if(m_CpUI_Store == null)
			return;
		//확인.
		if(m_StoreData == null)
			return;

		//한번 뽑기 냐 11연 뽑기 냐.
		switch((eStoreRandomBox)m_StoreData.nIdx)
		{
		case eStoreRandomBox.Hero:
			if(nValue == 10) //지명
				m_nCurBuyGacha = (int)eStoreRandomBox.Hero_Select_Gacha;
			else if(nValue == 11) //11연
				m_nCurBuyGacha = (int)eStoreRandomBox.Hero_11_Gacha;
			else 		
				m_nCurBuyGacha = m_StoreData.nIdx;
			break;
		case eStoreRandomBox.Item:
			if(nValue == 10)    //지명
				m_nCurBuyGacha = (int)eStoreRandomBox.Item_Select_Gacha;
			else if(nValue == 11) //11연
				m_nCurBuyGacha = (int)eStoreRandomBox.Item_11_Gacha;
			else 		
				m_nCurBuyGacha = m_StoreData.nIdx;
			break;

			case eStoreRandomBox.Card:
			if(nValue == 10)    //지명
				m_nCurBuyGacha = (int)eStoreRandomBox.Card_Select_Gacha;
			else if(nValue == 11) //11연
				m_nCurBuyGacha = (int)eStoreRandomBox.Card_11_Gacha;
			else 		
				m_nCurBuyGacha = m_StoreData.nIdx;
			break;

			case eStoreRandomBox.HeroCoin:
			if(nValue == 10)    //지명
				m_nCurBuyGacha = (int)eStoreRandomBox.HeroCoin_Select_Gacha;
			else if(nValue == 11) //11연
				m_nCurBuyGacha = (int)eStoreRandomBox.HeroCoin_11_Gacha;
			else 		
				m_nCurBuyGacha = m_StoreData.nIdx;
			break;

			default:
			m_nCurBuyGacha = m_StoreData.nIdx;
			break;
		}

		// From here on, the swapped-in row drives the checks and the purchase, not the row the
		// user tapped.
		CStoreData storeTbl = StoreTbl.GetData(m_nCurBuyGacha);
		m_StoreData = storeTbl;

		//메세지 선택 창 닫기.
		if(CpUI_Store_Gacha.IsShow())
			CpUI_Store_Gacha.Show(false, (int)eStore.Gacha);

		// Inven 체크
		if(InvenCheck(storeTbl) == false)
			return;

		//돈 체크.
		switch(storeTbl.emoney)
		{
		case eMoneyType.Gem:
			if(User.data.nGem < storeTbl.fCost)
			{
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MESSAGE_27_6"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				return;
			}
			break;
		case eMoneyType.HeroCoin:
			if(User.data.nHCoin < storeTbl.fCost)
			{
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MESSAGE_27_5"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				return;
			}
			break;
		}
		
		// 구매확인
		if(MsgBox.bShow == false)
		{
			CItemData itemTblData = null;
			eGrade eGradeValue = eGrade.CNT;
			string strIcon = "default";
			if(m_StoreData.itemType == eRewardType.Item)
			{
				itemTblData = ItemTbl.GetData(m_StoreData.GachaCode);
				if(itemTblData != null)
				{
					eGradeValue = (eGrade)itemTblData.nGrade;
					// Unlike ShowGiftBox, item rows here keep the store row's icon, and the item
					// table only supplies the grade and name.
					strIcon = m_StoreData.IconCode ;
				}
			}
			else
				strIcon = m_StoreData.IconCode;
				
			if(m_StoreData != null)
				MsgBox.Open(eMsgBoxType.Price, KW.Get("STR_MESSAGE_27_16"), itemTblData == null ? storeTbl.Name[(int)Main.m_eLanguage] : itemTblData.aName[(int)Main.m_eLanguage],
						eCmd.UseStore, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, strIcon, eGradeValue);
		}
	}

	/// <summary>
	/// Main buy-button handler for store rows. It picks the row, stores it in m_StoreData, then
	/// runs the subscription, time and inventory gates in that order; any failure shows its own
	/// message and stops. nValue 1 is the free path and sends at once. Every other value checks the
	/// balance, then opens the price confirmation. On the subscription tab it opens the help popup
	/// instead.
	/// </summary>
	public static void SendUseStoreReq(int nUIIdx, int nValue)
	{
		// 상점 UI에서 호출함
		if(m_CpUI_Store == null)
			return;

		int nDataIdx = 0;
		// Converts the tapped UI row into an index into the current tab's list.
		nDataIdx = m_CpUI_Store.m_CpUIList.GetDataIdx(nUIIdx);
		CStoreData storeTbl;

		// 주간 정기 상점 우측 무료(레드버튼) 클릭시 ID 1개 넘겨준 상품 가져옴
		if(CpUI_Store.m_UIState == eStore.GHero || CpUI_Store.m_UIState == eStore.GItem ||
			CpUI_Store.m_UIState == eStore.GCard) 
		{
            if (nValue == 2)
            {
                {
                    // On the GHero, GItem and GCard tabs, nValue 2 buys the table row one index
                    // after the listed one. For example, a listed row with nIdx 50 resolves to row
                    // 51.
                    storeTbl = StoreTbl.GetData(m_aItem[(int)CpUI_Store.m_UIState][nDataIdx].nIdx + 1);
                }
            }
            else
            {
                storeTbl = m_aItem[(int)CpUI_Store.m_UIState][nDataIdx];
            }         
		}
		else
		{
			storeTbl = m_aItem[(int)CpUI_Store.m_UIState][nDataIdx];
		}

		if(storeTbl == null)
			return;

        // Set before the checks because InvenCheck reads m_StoreData.estore to choose pet or unit
        // slots.
        m_StoreData = storeTbl;
		if (CheckSubscribe(storeTbl) == false)
			return;
		if(TimeCheck(storeTbl) == false)
		return;
		// Inven 체크
		if(InvenCheck(storeTbl) == false)
			return;

		// 무료.
		if (nValue == 1)
		{
			SendUseStore(nValue);
		}
		else
		{
			// 돈 체크.
			if (CheckMoney(storeTbl) == false)
				return;

			// 구매확인
			if (MsgBox.bShow == false && CpUI_Store.m_UIState != eStore.Subscrible)
			{
				CItemData itemTblData = null;
				eGrade eGradeValue = eGrade.CNT;
				string strIcon = "default";
				if (storeTbl.itemType == eRewardType.Item)
				{
					itemTblData = ItemTbl.GetData(m_StoreData.GachaCode);
					if (itemTblData != null)
					{
						eGradeValue = (eGrade)itemTblData.nGrade;
						strIcon = m_StoreData.IconCode;
					}
				}
				else
					strIcon = m_StoreData.IconCode;

				if (m_StoreData != null)
				{
					string MsgString = string.Empty;

					// Package-like free types get the package confirmation text; every other row
					// gets the generic purchase text.
					switch ((eFreeType)m_StoreData.nTimeType)
					{
						case eFreeType.Period:
						case eFreeType.First:
						case eFreeType.LevelUp:
						case eFreeType.PowerUp:
						case eFreeType.Happiness:
						case eFreeType.Substance:
						case eFreeType.Month:
						case eFreeType.UpdatePack:
						case eFreeType.HeroFirst:
						case eFreeType.HeroSecond:
						case eFreeType.HeroThird:
						case eFreeType.NewComer:
						case eFreeType.Awake1:
						case eFreeType.Event:
						case eFreeType.Awake2:
						case eFreeType.Awake3:
						case eFreeType.Change:
							MsgString = KW.Get("STR_MSG_PACKAGE04");
							break;
						default:
							MsgString = KW.Get("STR_MESSAGE_27_16");
							break;
					}
					MsgBox.Open(eMsgBoxType.Price, MsgString,
						itemTblData == null ? storeTbl.Name[(int)Main.m_eLanguage] : itemTblData.aName[(int)Main.m_eLanguage],
						eCmd.UseStore, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, strIcon, eGradeValue);
				}
			}
			else if (MsgBox.bShow == false && CpUI_Store.m_UIState == eStore.Subscrible)
			{
				// The popup gets the selected row's distance from PaStore09's index. For example,
				// if PaStore09 has nIdx 200 and the row has 202, it passes 2.
				CpUI_HelpMsgBox.Show(true, (int)eStringTable.SUBSCRIBE_USE_POPUP_TITLE, storeTbl.nIdx - StoreTbl.GetData("PaStore09").nIdx);
			}
		}
	}

	/// <summary>
	/// Handles the server's store purchase reply. Result-specific updates run first: period times,
	/// subscription flags, level-up pack flags. Any pending payment record is then deleted. If
	/// m_StoreData is set, a sound, a confirmation box and an analytics event follow, and an open
	/// package window is closed last.
	/// </summary>
	static public void RecvUseStoreRes(ref Protocol.USE_STORE_RES_S_TO_C recv)
	{
		// 서버에서 온 에러 코드 확인.
		switch((Protocol.NET_RESULT)recv.nResult)
		{
			case Protocol.NET_RESULT.RES_STORE_PERIOD:
				// Copies all ePeriodIndex.CNT period end times, which TimeCheck and CanBuy read
				// later.
				for(int i = 0; i < (int)ePeriodIndex.CNT; ++i)
				{
					User.m_aPeriodTime[i] = recv.aPeriodTime[i];
				}
				if(m_CpUI_Store != null)
					m_CpUI_Store.UpdateUIPeriod();
				break;
			case Protocol.NET_RESULT.RES_STORE_SUBSCRIBE:
				// Gacha types 12 to 16 mark the first to fifth subscription as owned, so
				// CheckSubscribe blocks buying them again; other values set no flag.
				switch(recv.nGachaType)
				{
					case 12:
						m_bFirstProduct = true;
						break;
					case 13:
						m_bSecendProduct = true;
						break;
					case 14:
						m_bThirdProduct = true;
						break;
					case 15:
						m_bFourthProduct = true;
						break;
					case 16:
						m_bFifthProduct = true;
						break;
				}
				
				if(m_CpUI_Store != null)
					m_CpUI_Store.UpdateUIPeriod();

				if(CpUI_HelpMsgBox.m_This != null)
					CpCmd.Cmd_HelpClose();
				break;
			case Protocol.NET_RESULT.RES_STORE_LV_UP_PACK_0:
				User.data.byLvUpPack_0 = 1;
				if(CpUI_Quest.IsShow())
					CpUI_Quest.Show(true, (int)CpUI_Quest.m_UIState);
				break;
			case Protocol.NET_RESULT.RES_STORE_LV_UP_PACK_1:
				User.data.byLvUpPack_1 = 1;
				if(CpUI_Quest.IsShow())
					CpUI_Quest.Show(true, (int)CpUI_Quest.m_UIState);
				break;
			
		}
		// A pending test receipt takes priority: its order id is cleared and the delete call gets
		// an empty string. Otherwise a non-empty PayData order id is deleted. With neither set,
		// nothing is deleted.
		if(User.m_szOrderIdForTestReceipt != null && !User.m_szOrderIdForTestReceipt.Equals(string.Empty) )
        {
            CpDebug.Log("m_szOrderIdForTestReceipt: " + User.m_szOrderIdForTestReceipt.ToString());
            CpDebug.Log("FenvirioSDK.Pay.deletePayInfo(null)");
			User.m_szOrderIdForTestReceipt = string.Empty;
			Fenvirio.FenvirioSDK.Pay.deletePayInfo(string.Empty);
		}
        else if (User.PayData.szOrderId != null && !User.PayData.szOrderId.Equals(string.Empty))
		{
            CpDebug.Log("User.PayData.szOrderId: " + User.PayData.szOrderId.ToString());
            CpDebug.Log("FenvirioSDK.Pay.deletePayInfo(User.PayData.szOrderId)");
            Fenvirio.FenvirioSDK.Pay.deletePayInfo(User.PayData.szOrderId);
			CpDebug.Log("deletePayInfo ::::: " + User.PayData.szOrderId);
		}

		// 다이아 산 거 구매 확인 처리.
		if(m_StoreData != null)
		{
			eGrade eGradeValue = eGrade.CNT;
		
			string strIcon = "default";

			//돌려 받은 보상 받은 것 슬롯에 업데이트.
			if(recv.reward.byType == (byte)eRewardType.Item)
			{
				CItemData itemTblData = ItemTbl.GetData(m_StoreData.GachaCode);
				if(itemTblData != null)
				{
					// acquired item
					if(itemTblData.itemType == eItemType.ApPotion ||
						itemTblData.itemType == eItemType.SpPotion)
					{
						eGradeValue = (eGrade)itemTblData.nGrade;
						strIcon = m_StoreData.IconCode;
					}
					else
					{
						eGradeValue = (eGrade)itemTblData.nGrade;
						strIcon = itemTblData.iconResCode;
					}
				}
			}
			else
				strIcon = m_StoreData.IconCode;

			SoundMgr.PlayUIEffectSound("Shop_Buy", 0f, 1f, -1f, eLoadType.AssetBundle);

			// Guild store purchases use their own box type, with the row's fValue passed as an
			// integer argument.
			if (m_StoreData.estore == eStore.Guild)
			{
				//길드 상점 구매는 따로
				MsgBox.Open(eMsgBoxType.GuildStoreConfirmItem, KW.Get("STR_GUILD85"),
					m_StoreData.Name[(int)Main.m_eLanguage], eCmd.CloseMsgBox, eCmd.CloseMsgBox,
					"default", "default", "default", (int)m_StoreData.fValue, -1, strIcon, eGradeValue);
			}
			else
			{
				MsgBox.Open(eMsgBoxType.ConfirmItem, KW.Get("STR_MESSAGE_27_17"),
					m_StoreData.Name[(int)Main.m_eLanguage], eCmd.CloseMsgBox, eCmd.CloseMsgBox,
					"default", "default", "default", -1, -1, strIcon, eGradeValue);
			}

			//OMG 로그 남기기.
			if(m_StoreData.emoney == eMoneyType.Cash)
			{
				if(m_StoreData.estore == eStore.Subscrible)
					Fenvirio.FenvirioSDK.Metaps.trackPurchase(m_StoreData.ProductID, m_StoreData.fCost, "KRW");
				else
				    Fenvirio.FenvirioSDK.Metaps.trackPurchase(m_StoreData.ProductID, m_StoreData.fCost, GetPriceCode());
			}
			else
			{
				switch(m_StoreData.emoney)
				{
				case eMoneyType.Gem:
						Fenvirio.FenvirioSDK.Metaps.trackSpend("Gem", m_StoreData.Name[1], (int)m_StoreData.fCost);
						break;
				case eMoneyType.Gold:
						Fenvirio.FenvirioSDK.Metaps.trackSpend("Gold", m_StoreData.Name[1], (int)m_StoreData.fCost);
						break;
				case eMoneyType.GP:
						Fenvirio.FenvirioSDK.Metaps.trackSpend("GP", m_StoreData.Name[1], (int)m_StoreData.fCost);
						break;
				case eMoneyType.GuildCoin:
						Fenvirio.FenvirioSDK.Metaps.trackSpend("GuildCoin", m_StoreData.Name[1], (int)m_StoreData.fCost);
						break;
				case eMoneyType.HeroCoin:
						Fenvirio.FenvirioSDK.Metaps.trackSpend("HeroCoin", m_StoreData.Name[1], (int)m_StoreData.fCost);
						break;
				}
			}
		}

		// With the package window open, package types 0 to 2 get their goal flag set to 1 before
		// the window closes; higher types only close it.
		if(Package.m_CpUI_Package != null)
		{
			if( (int)Package.m_PackageData.Type < 3)
				User.data.aStorePackage[(int)Package.m_PackageData.Type].byGoal = 1;
			Package.Show(false);
		}
	}

	/// <summary>
	/// Handles a single gacha result. It closes the gacha picker, updates mileage, takes the three
	/// free-pull timestamps from the server, cancels any pending 11-pull display, adds the reward,
	/// builds the data the reward UI reads, then overwrites the spent currency and refreshes the
	/// tray. The mileage refresh dereferences m_CpUI_Store, so the store must be open.
	/// </summary>
	static public void RecvUseStoreGachaRes(ref Protocol.USE_STORE_GACHA_RES_S_TO_C recv)
	{
		// 상점가차창 닫기.
		if(CpUI_Store_Gacha.IsShow())
			CpUI_Store_Gacha.Show(false, (int)eStore.Gacha);

		User.data.nMileage = recv.nMileage;
		UpdateMileageInfo();
		m_CpUI_Store.UpdateUI_Mileage();

		//가차에서 쓰는 타입 시간은 유닛 상자, 아이템 상자, 카드 상자 별로 가지고 있음.
		//그래서 여기서 받은 타입에 따라 시간을 설정해 준다.
		User.data.tLastStoreFreeUnit = recv.tLastStoreFreeUnit;
		User.data.tLastStoreFreeItem = recv.tLastStoreFreeItem;
		User.data.tLastStoreFreeCard = recv.tLastStoreFreeCard;

		m_nGachaIdx = -1;

		//돌려 받은 보상 받은 것 슬롯에 업데이트.
		User.AddReward(new Protocol.REWARD(recv.Gacha));
		switch((eRewardType)recv.Gacha.byType)
		{
		case eRewardType.Unit:
			Protocol.UNIT_DATA unit = new Protocol.UNIT_DATA(true);
			unit.byLevel = 1;
			unit.wIdx = recv.Gacha.wIdx;
			unit.Serial = recv.Gacha.Serial;
			unit.tDate = recv.Gacha.tDate;
			m_UnitData = unit;
			m_UnitTbl = UnitTbl.GetData((int)unit.wIdx);
			// 캐릭터 리소스 다운로드 처리.
			if(null == m_UnitTbl)
				return;
			UnitResMgr.GetData(m_UnitTbl.ResCode);

			// Tab 0, GHero and GPet open the reward screen directly; other tabs play the buy sound
			// first and then open the same screen.
			if((int)CpUI_Store.m_UIState == 0 || CpUI_Store.m_UIState == eStore.GHero || CpUI_Store.m_UIState == eStore.GPet)
				CpUI_Store_Reward.Show(true, eRewardType.Unit);
			else
			{
				SoundMgr.PlayUIEffectSound("Shop_Buy", 0f, 1f, -1f, eLoadType.AssetBundle);
				CpUI_Store_Reward.Show(true, eRewardType.Unit);
			}
			break;
		case eRewardType.Item:
			Protocol.ITEM_DATA item = new Protocol.ITEM_DATA(true);
			item.wIdx = recv.Gacha.wIdx;
			item.Serial = recv.Gacha.Serial;
			item.nCount = recv.Gacha.nCnt;
			item.bLock[0] = recv.Gacha.byLock[0];
			item.bLock[1] = recv.Gacha.byLock[1];
			item.tDate = recv.Gacha.tDate;
			m_ItemData = item;
			m_ItemTbl = ItemTbl.GetData(item.wIdx);
			// Outside tab 0 and GItem, items get a sound and a confirmation box instead of the
			// reward screen.
			if((int)CpUI_Store.m_UIState == 0 || CpUI_Store.m_UIState == eStore.GItem)
				CpUI_Store_Reward.Show(true, eRewardType.Item);
			else
			{
				SoundMgr.PlayUIEffectSound("Shop_Buy", 0f, 1f, -1f, eLoadType.AssetBundle);

				MsgBox.Open(
					eMsgBoxType.ConfirmItem,
					KW.Get("STR_MESSAGE_27_17")
					, m_ItemTbl.aName[(int)Main.m_eLanguage]
					, eCmd.CloseMsgBox
					, eCmd.CloseMsgBox
					, "default", "default", "default", -1, -1, m_ItemTbl.iconResCode, (eGrade)m_ItemTbl.nGrade);
			}
			break;

		case eRewardType.Card:
			Protocol.CARD_DATA Card = new Protocol.CARD_DATA(true);

			Card.wIdx = recv.Gacha.wIdx;
			Card.Serial = recv.Gacha.Serial;
			Card.tDate = recv.Gacha.tDate;
			m_CardData = Card;
			m_CardTbl = ItemTbl.GetData(Card.wIdx);

			// Cards open the reward screen only on tab 0 or GCard; on other tabs nothing is shown.
			if((int)CpUI_Store.m_UIState == 0 || CpUI_Store.m_UIState == eStore.GCard)
				CpUI_Store_Reward.Show(true, eRewardType.Card);
			break;
		}

		//-- 사용자 화폐 갱신
		switch((eMoneyType)recv.byCostType)
		{
		case eMoneyType.Gold:
			User.data.nMoney = recv.nCostValue;
			break;
		case eMoneyType.Gem:
			User.data.nGem = recv.nCostValue;
			break;
		case eMoneyType.GP:
			User.data.nGp = recv.nCostValue;
			break;
		case eMoneyType.HeroCoin:
			User.data.nHCoin = recv.nCostValue;
			break;
		}

		CpUI_TrayUserInfo.UpdateUI_UserInfo();
		CpDebug.Log("RecvUseStoreUnitRes");
	}

	// 가 차 11 연
	static public void RecvUseStoreGacha11Res(ref Protocol.USE_STORE_GACHA_11_RES_S_TO_C recv)
	{
		CpDebug.Log("RecvUseStoreUnit11Res");
		// 상점가차창 닫기.
		if(CpUI_Store_Gacha.IsShow())
			CpUI_Store_Gacha.Show(false, (int)eStore.Gacha);

		for(int i = 0; i < 11; ++i)
		{
			//돌려 받은 보상 받은 것 슬롯에 업데이트.
			User.AddReward(new Protocol.REWARD(recv.aGacha[i]));

			// Clearing first means a slot left empty by this result cannot keep a reward from an
			// earlier pull.
			m_aGacha[i].Init();
			if(recv.aGacha[i].wIdx == 0x0)
				continue;
			//돌려 받은 보상 받은 것 슬롯에 업데이트.
			m_aGacha[i] = new Protocol.REWARD(recv.aGacha[i]);
		}

		m_nGachaIdx = 0;

		ProcShowGacha11Unit();

		//-- 사용자 화폐 갱신
		switch((eMoneyType)recv.byCostType)
		{
		case eMoneyType.Gold:
			User.data.nMoney = recv.nCostValue;
			break;
		case eMoneyType.Gem:
			User.data.nGem = recv.nCostValue;
			break;
		case eMoneyType.GP:
			User.data.nGp = recv.nCostValue;
			break;
		case eMoneyType.HeroCoin:
			User.data.nHCoin = recv.nCostValue;
			break;
		}

		User.data.nMileage = recv.nMileage;
		UpdateMileageInfo();
		m_CpUI_Store.UpdateUI_Mileage();

		CpUI_TrayUserInfo.UpdateUI_UserInfo();
	}

	/// <summary>
	/// Shows the next stored 11-pull result and advances the cursor. It returns false when the
	/// cursor is outside 0 to 10, meaning nothing is pending. The scan starts at the cursor and
	/// stops at the first slot with a non-zero wIdx. For example, with slots 0 and 1 empty and
	/// cursor 0, slot 2 is shown and the cursor becomes 3. After slot 10 the cursor becomes -1.
	/// </summary>
	public static bool ProcShowGacha11Unit()
	{
		if(m_nGachaIdx < 0 || m_nGachaIdx >= 11)
			return false;
		
		for(int i = m_nGachaIdx; i < 11; ++i)
		{
			if(m_aGacha[i].wIdx == 0)
				continue;
			
			m_nGachaIdx = i;			
			break;
		}

		switch((eRewardType)m_aGacha[m_nGachaIdx].byType)
		{
		case eRewardType.Unit:
			Protocol.UNIT_DATA unit = new Protocol.UNIT_DATA(true);
			unit.byLevel = 1;
			unit.wIdx = m_aGacha[m_nGachaIdx].wIdx;
			unit.Serial = m_aGacha[m_nGachaIdx].Serial;
			unit.tDate = m_aGacha[m_nGachaIdx].tDate;
			m_UnitData = unit;
			m_UnitTbl = UnitTbl.GetData((int)unit.wIdx);
			// A unit without a table row shows nothing, but the cursor still advances and the
			// method still returns true.
			if(m_UnitTbl != null)
			{
				UnitResMgr.GetData(m_UnitTbl.ResCode);
				// Hiding before showing resets the reward screen, so consecutive results replay
				// their display.
				CpUI_Store_Reward.Show(false, eRewardType.CNT);
				CpUI_Store_Reward.Show(true, eRewardType.Unit);
			}
			break;
		case eRewardType.Item:
			Protocol.ITEM_DATA item = new Protocol.ITEM_DATA(true);
			item.wIdx = m_aGacha[m_nGachaIdx].wIdx;
			item.Serial = m_aGacha[m_nGachaIdx].Serial;
			item.nCount = m_aGacha[m_nGachaIdx].nCnt;
			item.bLock[0] = m_aGacha[m_nGachaIdx].byLock[0];
			item.bLock[1] = m_aGacha[m_nGachaIdx].byLock[1];
			item.tDate = m_aGacha[m_nGachaIdx].tDate;
			m_ItemData = item;
			m_ItemTbl = ItemTbl.GetData(item.wIdx);
			CpUI_Store_Reward.Show(false, eRewardType.CNT);
			CpUI_Store_Reward.Show(true, eRewardType.Item);
				break;
		case eRewardType.Card:
			Protocol.CARD_DATA card = new Protocol.CARD_DATA(true);
			card.wIdx = m_aGacha[m_nGachaIdx].wIdx;
			card.Serial = m_aGacha[m_nGachaIdx].Serial;
			card.tDate = m_aGacha[m_nGachaIdx].tDate;
			m_CardData = card;
			m_CardTbl = ItemTbl.GetData(card.wIdx);
			CpUI_Store_Reward.Show(false, eRewardType.CNT);
			CpUI_Store_Reward.Show(true, eRewardType.Card);
			break;
		}
		
		// The cursor moves past the slot just shown, so the next call resumes the scan one slot
		// later.
		++m_nGachaIdx;
		if(m_nGachaIdx >= 11)
			m_nGachaIdx = -1;

		return true;
	}

	/// <summary>
	/// Reports whether any free pull in tab list 0 is ready. For Unit, Item and Card free types,
	/// the ready time is a fixed base DateTime plus (last free use + cooldown) seconds, compared
	/// with DateTime.Now. For example, last use 1000 and cooldown 600 means ready 1600 seconds
	/// after the base. It returns true at the first ready row.
	/// </summary>
	public static bool EnableFreeItem()
	{
		bool bEnaleFreeItem = false;

		System.DateTime LastUseTime;
		System.TimeSpan RemainTime;

		int nType = 0;

		for(int i = 0; i < m_aItem[nType].Count; i++)
		{
			switch((eFreeType)m_aItem[nType][i].nTimeType)
			{
			// 유닛 뽑기 무료 쿨타임.
			case eFreeType.Unit: //유닛상자
				LastUseTime = new System.DateTime(1970, 1, 1, 9, 0, 0).AddSeconds((User.data.tLastStoreFreeUnit + m_aItem[nType][i].tCoolTime));
				// Zero or negative remaining time counts as ready.
				RemainTime = LastUseTime - System.DateTime.Now;

				if(RemainTime <= System.TimeSpan.Zero)
					bEnaleFreeItem = true;
				break;
			case eFreeType.Item: //아이템 뽑기
				LastUseTime = new System.DateTime(1970, 1, 1, 9, 0, 0).AddSeconds((User.data.tLastStoreFreeItem + m_aItem[nType][i].tCoolTime));
				RemainTime = LastUseTime - System.DateTime.Now;

				if(RemainTime <= System.TimeSpan.Zero)
					bEnaleFreeItem = true;
				break;
			case eFreeType.Card: //카드상자
				LastUseTime = new System.DateTime(1970, 1, 1, 9, 0, 0).AddSeconds((User.data.tLastStoreFreeCard + m_aItem[nType][i].tCoolTime));
				RemainTime = LastUseTime - System.DateTime.Now;

				if(RemainTime <= System.TimeSpan.Zero)
					bEnaleFreeItem = true;
				break;
			default:
				break;
			}
			
			if(bEnaleFreeItem)
				break;
		}

		return bEnaleFreeItem;
	}

	/// 돈 체크.
	static public bool CheckMoney(CStoreData storetbl)
	{
		switch(storetbl.emoney)
		{
		case eMoneyType.Gem:
			if(User.data.nGem < storetbl.fCost)
			{
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MESSAGE_27_6"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				return false;
			}
			break;
			
		case eMoneyType.Gold:
			if(User.data.nMoney < storetbl.fCost)
			{
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("HT_FRIEND_7_24"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				return false;
			}
			break;

		case eMoneyType.GP:
			if(User.data.nGp < storetbl.fCost)
			{
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MESSAGE_27_7"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				return false;
			}
			break;
		
		case eMoneyType.HeroCoin:
			if(User.data.nHCoin < storetbl.fCost)
			{
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MESSAGE_27_5"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				return false;
			}
			break;
		case eMoneyType.GuildCoin:
			if(User.data.nGuildCoin < storetbl.fCost)
			{
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_GUILDSTORE04"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				return false;
			}
			break;
		}
		return true;
	}

	// 인벤토리 공간 확인
	static public bool InvenCheck(CStoreData storeTbl)
	{
		switch(storeTbl.itemType)
		{		
		case eRewardType.Item:
			int nCnt = 1;

			if(User.GetEmptyItemSlotCnt() < nCnt)
			{
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_ERRUNEQUIP"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				return false;
			}
			break;

		case eRewardType.Card:
			// A single card is counted against item slots, with a card-specific message.
			int nCardCnt = 1;

			if(User.GetEmptyItemSlotCnt() < nCardCnt)
			{
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_ERRUNEQUIPCARD"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				return false;
			}
			break;

		case eRewardType.Unit:
			int nUnitCnt = 1;

			// The pet check reads m_StoreData rather than the argument, so callers set m_StoreData
			// to this row first.
			if(m_StoreData.estore == eStore.GPet)
			{
				if(User.GetEmptyPetSlotCnt() < nUnitCnt)
				{
					MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_ERPET"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
					return false;
				}
			}
			else if(User.GetEmptyUnitSlotCnt() < nUnitCnt)
			{
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_ERRUNUIT"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				return false;
			}
			break;
			
		case eRewardType.Gacha:
		case eRewardType.Gacha_11:
			CGachaData gachaData = GachaTbl.GetData(storeTbl.GachaCode);
			if(gachaData == null)
				return false;
				
            CRandBoxData randBoxData = RandBoxTbl.GetData(gachaData.aGacha[0].Code);
			if(randBoxData == null)
				return false;

			int nGachaCnt = 1;
			if(storeTbl.itemType == eRewardType.Gacha_11)
				nGachaCnt = 11;

			switch(randBoxData.aReward[0].rewardType)
			{
			case eRewardType.Unit:
				if(m_StoreData.estore == eStore.GPet)
				{
					if(User.GetEmptyPetSlotCnt() < nGachaCnt)
					{
						MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_ERPET"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
						return false;
					}
				}
				else if(User.GetEmptyUnitSlotCnt() < nGachaCnt)
				{
					MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_ERRUNUIT"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
					return false;
				}
				break;
				
			case eRewardType.Item:
				if(User.GetEmptyItemSlotCnt() < nGachaCnt)
				{
					MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_ERRUNEQUIP"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
					return false;
				}
				break;

			case eRewardType.Card:
				// Card gacha counts GetEmptySlotCnt, unlike the single card path above, which
				// counts item slots.
				if(User.GetEmptySlotCnt() < nGachaCnt)
				{
					MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_ERRUNEQUIPCARD"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
					return false;
				}
				break;

			default:
				return false;
			}
			break;
		}
		return true;
	}

	// 사용 가능 시간 체크
	static public bool TimeCheck(CStoreData storeTbl)
	{
		if(storeTbl.itemType == eRewardType.Period || storeTbl.itemType == eRewardType.Package)
		{
			double dPeriodTime = 0;
			switch((eFreeType)storeTbl.nTimeType)
			{
			case eFreeType.LevelUp:
				dPeriodTime = User.m_aPeriodTime[(int)ePeriodIndex.LevelUp];
				break;
			case eFreeType.PowerUp:
				dPeriodTime = User.m_aPeriodTime[(int)ePeriodIndex.PowerUp];
				break;
			case eFreeType.Happiness:
				dPeriodTime = User.m_aPeriodTime[(int)ePeriodIndex.Happiness];
				break;
			case eFreeType.Month:
				dPeriodTime = User.m_aPeriodTime[(int)ePeriodIndex.Month];
				break;
			case eFreeType.Substance:
				dPeriodTime = User.m_aPeriodTime[(int)ePeriodIndex.Substance];
				break;
			case eFreeType.Period:
			case eFreeType.PremiumPeriod:
				if(User.m_aPeriodTime[0] >= User.m_aPeriodTime[7])
					dPeriodTime = User.m_aPeriodTime[0];
				else
					dPeriodTime = User.m_aPeriodTime[7];
				break;
			}

			// Both sides add seconds to the same base, so the result is simply dPeriodTime minus
			// m_CurServerTime in seconds.
			System.TimeSpan RemainTime = new System.DateTime(1970, 1, 1, 9, 0, 0).AddSeconds(dPeriodTime) - new System.DateTime(1970, 1, 1, 9, 0, 0).AddSeconds(Party.m_CurServerTime);

			switch((eFreeType)storeTbl.nTimeType)
			{
			case eFreeType.Period:
			case eFreeType.PremiumPeriod:
				if(RemainTime.Days > 1)
				{
					MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_PACKAGE03"), storeTbl.Name[(int)Main.m_eLanguage], eCmd.CloseMsgBox, eCmd.CloseMsgBox);
					return false;
				}
				break;
			default:
				if(RemainTime.TotalSeconds > 0)
				{
					MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_PACKAGE03"), storeTbl.Name[(int)Main.m_eLanguage], eCmd.CloseMsgBox, eCmd.CloseMsgBox);
					return false;
				}
				break;
			}
		}

		return true;
	}

	/// <summary>
	/// Shows the next queued event unit. An empty queue clears m_bEventUnit and returns false.
	/// Otherwise the front entry becomes m_UnitTbl, the unit reward screen opens and the entry is
	/// removed. A null front entry returns false and stays queued. m_UnitData is left as it was.
	/// </summary>
	public static bool ProcShowEventUnit()
	{
		if(m_aEventUnitTbl.Count <= 0)
		{
			m_bEventUnit = false;
			return false;
		}

		m_UnitTbl = m_aEventUnitTbl[0];
		if(m_UnitTbl == null)
			return false;

		if(m_UnitTbl != null)
		{
			CpUI_Store_Reward.Show(false, eRewardType.CNT);
			CpUI_Store_Reward.Show(true, eRewardType.Unit);
			m_aEventUnitTbl.RemoveAt(0);
		}
		return true;
	}

	/// <summary>
	/// Queue read front-first by ProcShowEventUnit; entries are removed only after being shown.
	/// </summary>
	public static List<CUnitData> m_aEventUnitTbl = new List<CUnitData>();
	public static bool	m_bEventUnit = false;
	
	/// <summary>
	/// Takes the help text key and localized title from the tapped row, then asks the store window
	/// to show help. It dereferences m_CpUI_Store, so the store must be open.
	/// </summary>
	public static void StoreHelp(int nIdx, int nValue)
	{
		int nDataIdx = 0;
		nDataIdx = m_CpUI_Store.m_CpUIList.GetDataIdx(nIdx);
		CStoreData storeTbl = m_aItem[(int)CpUI_Store.m_UIState][nDataIdx];
		if(storeTbl == null)
			return;

		m_strHelp = storeTbl.strKWCode; 
		m_strTitle = storeTbl.Name[(int)Main.m_eLanguage];
		
		m_CpUI_Store.StoreHelp(nValue);
	}

	/// <summary>
	/// Shows the connecting overlay with a 10.0f argument and asks the server for subscription
	/// status; RecvCheckSubscribeRes hides the overlay.
	/// </summary>
	public static void SendCheckSubscribeReq()
	{
		Connecting.Show(true, 10.0f);

		Protocol.CHECK_SUBSCRIBE_REQ_C_TO_S packet = new Protocol.CHECK_SUBSCRIBE_REQ_C_TO_S(true);

		Net.Send(LINE.GAME, Protocol.MSGT.STORE, (byte)Protocol.STORE_MSG.CHECK_SUBSCRIBE_REQ, packet);
	}

	/// <summary>
	/// Each status byte maps 0 to false and 1 to true; any other byte leaves the flag unchanged.
	/// The store then refreshes at the First state if it is the current UI, otherwise it is opened
	/// there. Period display and store packages are updated after that.
	/// </summary>
	public static void RecvCheckSubscribeRes(ref Protocol.CHECK_SUBSCRIBE_RES_S_TO_C recv)
	{
		Connecting.Show(false);

		if(recv.byFirstProduct == 0)
			m_bFirstProduct = false;
		else if(recv.byFirstProduct == 1)
			m_bFirstProduct = true;

		if(recv.bySecendProduct == 0)
			m_bSecendProduct = false;
		else if(recv.bySecendProduct == 1)
			m_bSecendProduct = true;

		if(recv.byThirdProduct == 0)
			m_bThirdProduct = false;
		else if(recv.byThirdProduct == 1)
			m_bThirdProduct = true;

		if(recv.byFourthProduct == 0)
			m_bFourthProduct = false;
		else if(recv.byFourthProduct == 1)
			m_bFourthProduct = true;

		if(recv.byFifthProduct == 0)
			m_bFifthProduct = false;
		else if(recv.byFifthProduct == 1)
			m_bFifthProduct = true;

		m_bCheckSubscribe = true;
		
		if(UIMgr.CurUIState == eUI.Store && m_CpUI_Store != null)
			m_CpUI_Store.UpdateUI((int)eStoreUIState.First);
		else
			UIMgr.Show(eUI.Store, (int)eStoreUIState.First, true, 0);

		if(m_CpUI_Store != null)
			m_CpUI_Store.UpdateUIPeriod();

		Package.Set_StorePackage();
	}

	/// <summary>
	/// Blocks buying a subscription row whose matching ownership flag is set. Non-subscription rows
	/// and unlisted free types always pass.
	/// </summary>
	public static bool CheckSubscribe(CStoreData storetbl)
	{
        if (storetbl.estore == eStore.Subscrible)
        {
            switch ((eFreeType)storetbl.nTimeType)
            {
                case eFreeType.FirstSubscribe:
                    if (m_bFirstProduct)
                    {
                        MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_PACKAGE03"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
                        return false;
                    }
                    break;
                case eFreeType.SecendSubscribe:
                    if (m_bSecendProduct)
                    {
                        MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_PACKAGE03"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
                        return false;
                    }
                    break;
                case eFreeType.ThirdSubscribe:
                    if (m_bThirdProduct)
                    {
                        MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_PACKAGE03"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
                        return false;
                    }
                    break;
                case eFreeType.FourthSubscribe:
                    if (m_bFourthProduct)
                    {
                        MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_PACKAGE03"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
                        return false;
                    }
                    break;
                case eFreeType.FifthSubscribe:
                    if (m_bFifthProduct)
                    {
                        MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_PACKAGE03"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
                        return false;
                    }
                    break;
            }
        }

		return true;
	}

	/// <summary>
	/// Set once RecvCheckSubscribeRes has applied a server reply.
	/// </summary>
	public static bool m_bCheckSubscribe = false;
	/// <summary>
	/// All five flags start true, so every subscription row is blocked until a status reply or a
	/// purchase result clears them.
	/// </summary>
	public static bool m_bFirstProduct = true;
	public static bool m_bSecendProduct = true;
	public static bool m_bThirdProduct = true;
	public static bool m_bFourthProduct = true;
	public static bool m_bFifthProduct = true;

	/// <summary>
	/// Buys the level-up package for the open quest tab, but only if its bought flag is still 0 and
	/// its fixed table row exists. The same number is passed as nValue. For non-cash rows
	/// SendUseStore writes it into the packet's nTimeType. RecvUseStoreRes sets the bought flag
	/// when the server confirms.
	/// </summary>
	public static void BuyLvUpPackage()
	{
		if(CpUI_Quest.m_UIState == CpUI_Quest.eUIState.LvUpPack_0)
		{
			if(User.data.byLvUpPack_0 != 0)
				return;

			CStoreData storeTbl = StoreTbl.GetData(139);
			if(storeTbl == null)
				return;
			m_StoreData = storeTbl;
			SendUseStore(139);
		}
		else if(CpUI_Quest.m_UIState == CpUI_Quest.eUIState.LvUpPack_1)
		{
			if(User.data.byLvUpPack_1 != 0)
				return;

			CStoreData storeTbl = StoreTbl.GetData(661);
			if(storeTbl == null)
				return;
			m_StoreData = storeTbl;
			SendUseStore(661);
		}
	}

	// 국가 코드에 해당하는 통화 코드를 반환한다
	public static string GetNationType()
	{
		switch(User.m_chNationCode)
		{
		case "AD": return "EUR";
		case "AE": return "AED";
		case "AF": return "AFN";
		case "AG": return "XCD";
		case "AI": return "XCD";
		case "AL": return "ALL";
		case "AM": return "AMD";
		case "AN": return "NON";
		case "AO": return "AOA";
		case "AQ": return "NON";
		case "AR": return "ARS";
		case "AS": return "USD";
		case "AT": return "EUR";
		case "AU": return "AUD";
		case "AW": return "AWG";
		case "AX": return "NON";
		case "AZ": return "AZN";
		case "BA": return "BAM";
		case "BB": return "BBD";
		case "BD": return "BDT";
		case "BE": return "EUR";
		case "BF": return "XOF";
		case "BG": return "BGN";
		case "BH": return "BHD";
		case "BI": return "BIF";
		case "BJ": return "XOF";
		case "BL": return "EUR";
		case "BM": return "BMD";
		case "BN": return "BND";
		case "BO": return "BOB";
		case "BQ": return "USD";
		case "BR": return "BRL";
		case "BS": return "BSD";
		case "BT": return "BTN";
		case "BV": return "NOK";
		case "BW": return "BWP";
		case "BY": return "BYR";
		case "BZ": return "BZD";
		case "CA": return "CAD";
		case "CC": return "AUD";
		case "CD": return "CDF";
		case "CF": return "XAF";
		case "CG": return "XAF";
		case "CH": return "CHF";
		case "CI": return "XOF";
		case "CK": return "NZD";
		case "CL": return "CLP";
		case "CM": return "XAF";
		case "CN": return "CNY";
		case "CO": return "COP";
		case "CR": return "CRC";
		case "CS": return "CSK";
		case "CU": return "CUP";
		case "CV": return "CVE";
		case "CW": return "ANG";
		case "CX": return "AUD";
		case "CY": return "EUR";
		case "CZ": return "CZK";
		case "DE": return "EUR";
		case "DJ": return "DJF";
		case "DK": return "DKK";
		case "DM": return "XCD";
		case "DO": return "DOP";
		case "DZ": return "DZD";
		case "EC": return "USD";
		case "EE": return "EUR";
		case "EG": return "EGP";
		case "EH": return "NON";
		case "ER": return "ERN";
		case "ES": return "EUR";
		case "ET": return "ETB";
		case "EU": return "EUR";
		case "FI": return "EUR";
		case "FJ": return "FJD";
		case "FK": return "FKP";
		case "FM": return "USD";
		case "FO": return "DKK";
		case "FR": return "EUR";
		case "GA": return "XAF";
		case "GB": return "GBP";
		case "GD": return "XCD";
		case "GE": return "GEL";
		case "GF": return "NON";
		case "GG": return "GBP";
		case "GH": return "GHS";
		case "GI": return "GIP";
		case "GL": return "DKK";
		case "GM": return "GMD";
		case "GN": return "GNF";
		case "GP": return "EUR";
		case "GQ": return "XAF";
		case "GR": return "EUR";
		case "GS": return "GBP";
		case "GT": return "GTQ";
		case "GU": return "USD";
		case "GW": return "XOF";
		case "GY": return "GYD";
		case "HK": return "HKD";
		case "HM": return "AUD";
		case "HN": return "HNL";
		case "HR": return "HRK";
		case "HT": return "USD";
		case "HU": return "HUF";
		case "ID": return "IDR";
		case "IE": return "EUR";
		case "IL": return "ILS";
		case "IM": return "GBP";
		case "IN": return "INR";
		case "IO": return "GBP";
		case "IQ": return "IQD";
		case "IR": return "IRR";
		case "IS": return "ISK";
		case "IT": return "EUR";
		case "JE": return "GBP";
		case "JM": return "JMD";
		case "JO": return "JOD";
		case "JP": return "JPY";
		case "KE": return "KES";
		case "KG": return "KGS";
		case "KH": return "KHR";
		case "KI": return "AUD";
		case "KM": return "KMF";
		case "KN": return "XCD";
		case "KP": return "KPW";
		case "KR": return "KRW";
		case "KW": return "KWD";
		case "KY": return "KYD";
		case "KZ": return "KZT";
		case "LA": return "LAK";
		case "LB": return "LBP";
		case "LC": return "XCD";
		case "LI": return "CHF";
		case "LK": return "LKR";
		case "LR": return "LRD";
		case "LS": return "LSL";
		case "LT": return "EUR";
		case "LU": return "EUR";
		case "LV": return "EUR";
		case "LY": return "LYD";
		case "MA": return "MAD";
		case "MC": return "EUR";
		case "MD": return "MDL";
		case "ME": return "EUR";
		case "MF": return "NON";
		case "MG": return "MGA";
		case "MH": return "USD";
		case "MK": return "MKD";
		case "ML": return "XOF";
		case "MM": return "THB";
		case "MN": return "MNT";
		case "MO": return "HKD";
		case "MP": return "USD";
		case "MQ": return "EUR";
		case "MR": return "MRO";
		case "MS": return "XCD";
		case "MT": return "EUR";
		case "MU": return "MMK";
		case "MV": return "MVR";
		case "MW": return "MWK";
		case "MX": return "MXN";
		case "MY": return "MYR";
		case "MZ": return "MZN";
		case "NA": return "NAD";
		case "NC": return "XPF";
		case "NE": return "XOF";
		case "NF": return "AUD";
		case "NG": return "NGN";
		case "NI": return "NIO";
		case "NL": return "EUR";
		case "NO": return "NOK";
		case "NP": return "NPR";
		case "NR": return "AUD";
		case "NU": return "NZD";
		case "NZ": return "NZD";
		case "OM": return "OMR";
		case "PA": return "PAB";
		case "PE": return "PEN";
		case "PF": return "XPF";
		case "PG": return "PGK";
		case "PH": return "PHP";
		case "PK": return "PKR";
		case "PL": return "PLN";
		case "PM": return "EUR";
		case "PN": return "NZD";
		case "PR": return "USD";
		case "PS": return "ILS";
		case "PT": return "EUR";
		case "PW": return "USD";
		case "PY": return "PYG";
		case "QA": return "QAR";
		case "RE": return "EUR";
		case "RO": return "RON";
		case "RS": return "RSD";
		case "RU": return "RUB";
		case "RW": return "RWF";
		case "SA": return "SAR";
		case "SB": return "SBD";
		case "SC": return "SCR";
		case "SD": return "SDG";
		case "SE": return "SEK";
		case "SG": return "BND";
		case "SH": return "SHP";
		case "SI": return "EUR";
		case "SJ": return "NON";
		case "SK": return "EUR";
		case "SL": return "SLL";
		case "SM": return "EUR";
		case "SN": return "XOF";
		case "SO": return "SOS";
		case "SR": return "SRD";
		case "SS": return "SSP";
		case "ST": return "STD";
		case "SV": return "USD";
		case "SX": return "ANG";
		case "SY": return "SYP";
		case "SZ": return "SZL";
		case "TC": return "USD";
		case "TD": return "XAF";
		case "TF": return "NON";
		case "TG": return "XOF";
		case "TH": return "THB";
		case "TJ": return "TJS";
		case "TK": return "NZD";
		case "TL": return "USD";
		case "TM": return "TMT";
		case "TN": return "TND";
		case "TO": return "TOP";
		case "TP": return "NON";
		case "TR": return "TRY";
		case "TT": return "TTD";
		case "TV": return "AUD";
		case "TW": return "TWD";
		case "TZ": return "TZS";
		case "UA": return "UAH";
		case "UG": return "UGX";
		case "UM": return "NON";
		case "US": return "USD";
		case "UY": return "UYU";
		case "UZ": return "UZS";
		case "VA": return "EUR";
		case "VC": return "XCD";
		case "VE": return "VEF";
		case "VG": return "USD";
		case "VI": return "USD";
		case "VN": return "VND";
		case "VU": return "VUV";
		case "WF": return "XPF";
		case "WS": return "WST";
		case "YE": return "YER";
		case "YT": return "EUR";
		case "YU": return "YUM";
		case "ZA": return "ZAR";
		case "ZM": return "ZMW";
		case "ZW": return "USD";
		default: return "USD";
		}
	}

	/// <summary>
	/// Null returns false. A Period or Package row whose free type has its own one-time period slot
	/// is unavailable once that slot's stored value is 1 or more. Every other row is buyable.
	/// </summary>
	public static bool CanBuy(CStoreData goods)
	{
		if(goods == null)
			return false;

		if(goods.itemType == eRewardType.Period || goods.itemType == eRewardType.Package)
		{
			int nPeriodIndex = -1;

			switch ((eFreeType)goods.nTimeType)
			{			
			case eFreeType.First: nPeriodIndex = (int)ePeriodIndex.First; break;
			case eFreeType.UpdatePack: nPeriodIndex = (int)ePeriodIndex.UpdatePack; break;
			case eFreeType.HeroFirst: nPeriodIndex = (int)ePeriodIndex.HeroFirst; break;
			case eFreeType.HeroSecond: nPeriodIndex = (int)ePeriodIndex.HeroSecond; break;
			case eFreeType.HeroThird: nPeriodIndex = (int)ePeriodIndex.HeroThird; break;
			case eFreeType.NewComer: nPeriodIndex = (int)ePeriodIndex.NewComer; break;
			case eFreeType.Awake1: nPeriodIndex = (int)ePeriodIndex.Awake1; break;
			case eFreeType.Event: nPeriodIndex = (int)ePeriodIndex.Event; break;
			case eFreeType.Awake2: nPeriodIndex = (int)ePeriodIndex.Awake2; break;
			case eFreeType.Awake3: nPeriodIndex = (int)ePeriodIndex.Awake3; break;
			case eFreeType.Change: nPeriodIndex = (int)ePeriodIndex.Change; break;
			}
			
			if(nPeriodIndex != -1 && User.m_aPeriodTime[nPeriodIndex] >= 1)
					return false;
		}

		return true;
	}

	/// <summary>
	/// Sort comparison: buyable rows come before unbuyable ones, two unbuyable rows compare equal,
	/// and two buyable rows are ordered by ascending nIdx. For example, a buyable nIdx 40 sorts
	/// before a buyable nIdx 12 only if 12 is unbuyable.
	/// </summary>
	public static int Sort_List_Vaild(CStoreData lhs, CStoreData rhs)
	{
		if(!CanBuy(lhs) && !CanBuy(rhs))
			return 0;
		else if(CanBuy(lhs) && !CanBuy(rhs))
			return -1;
		else if(!CanBuy(lhs) && CanBuy(rhs))
			return 1;

		return lhs.nIdx < rhs.nIdx ? -1 : 1;
	}

	/// <summary>
	/// Always returns "USD", whatever the user's nation code.
	/// </summary>
	public static string GetPriceCode()
	{
		return "USD";
	}

	#region Mileage
	/// <summary>
	/// Walks mileage steps 1, 2, 3 and so on until a step is missing. It keeps the highest step
	/// whose threshold the user's mileage reaches and the first step above it. For example,
	/// thresholds 100, 300 and 600 with mileage 350 give possible 300 and next 600. Mileage below
	/// the first threshold leaves possible null; mileage past the last leaves next null.
	/// </summary>
	public static void UpdateMileageInfo()
	{
		m_possibleMileageData = null;
		m_nextMileageData = null;
		int nMileageStep = 0;
		while(true) {
			nMileageStep++;

			CMileageData mileageData = MileageTbl.GetData(nMileageStep);
			if(mileageData == null) break;

			if(mileageData.nMileage <= User.data.nMileage) {
				m_possibleMileageData = mileageData;
			} else {
				m_nextMileageData = mileageData;
				break;
			}
		}
	}

	/// <summary>
	/// Works in two steps. With no box open, it shows either a "not enough mileage" box or a
	/// confirmation worded by the reached step's wIdx 1, 2 or 3; the confirmation issues
	/// ML_GetGift. Called again while the box is open, it sends the gift request.
	/// </summary>
	public static void Get_MileageGift()
	{
		if(MsgBox.bShow == false)
		{
			if(m_possibleMileageData == null) {
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MILEAGE_18"),
					KW.Get("STR_MILEAGE_11"),
					eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				return;
			}

			string messageString = "STR_MILEAGE_14";
			switch(m_possibleMileageData.wIdx) {
				case 1:
					messageString = KW.Get("STR_MILEAGE_14");
					break;
				case 2:
					messageString = KW.Get("STR_MILEAGE_13");
					break;
				case 3:
					messageString = KW.Get("STR_MILEAGE_12");
					break;
			}

			MsgBox.Open(eMsgBoxType.TwoButton, messageString,
				KW.Get("STR_MILEAGE_11"),
				eCmd.ML_GetGift, eCmd.CloseMsgBox);
		}
		else
		{
			Protocol.MILEAGE_GIFT_REQ_C_TO_S packet = new Protocol.MILEAGE_GIFT_REQ_C_TO_S(true);
			Net.Send(LINE.GAME, Protocol.MSGT.USER, Protocol.USER_MSG.MILEAGE_GIFT_REQ, packet);
		}
	}

	/// <summary>
	/// On success, mileage is reset to 0 locally and the step data recomputed, so the next gift
	/// needs the full threshold again. It dereferences m_CpUI_Store, so the store must be open.
	/// Failure only logs.
	/// </summary>
	public static void RecvMileageGift(ref Protocol.MILEAGE_GIFT_RES_S_TO_C recv)
	{
		if(recv.nResult == (int)Protocol.NET_RESULT.RES_SUCCESS)
		{
			User.data.nMileage = 0;
			UpdateMileageInfo();
			m_CpUI_Store.UpdateUI_Mileage();
		}
		else
		{
			Debug.Log("[BUG] MILEAGE_GIFT_RES_S_TO_C RES_FAILED");
		}
	}

	/// <summary>
	/// Filled by UpdateMileageInfo: the highest reached step (null if none) and the next step to
	/// reach (null after the last).
	/// </summary>
	public static CMileageData m_possibleMileageData = null;
	public static CMileageData m_nextMileageData = null;
	#endregion
}
