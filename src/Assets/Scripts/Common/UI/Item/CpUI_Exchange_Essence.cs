/*
 * Runs a multi-step essence exchange window: the player picks one essence to receive from four
 * candidates, sets a quantity, confirms, sends the request and sees the result. The step is kept
 * in m_Type, and every transition goes through Show(true, step), which sets the type and then
 * calls UpdateUI to switch panels and fill slots, then UpdateUI_KW to fill texts. The static
 * fields are the state shared across steps: the candidate list, the source and target essences,
 * and the count pair. That pair always moves in a 3-to-2 ratio. The server reply re-enters through
 * RecvExchangeEssence, which opens the result step.
 */
using UnityEngine;
using NETWORK;
using NETWORK.Protocol; 


class CpUI_Exchange_Essence : MonoBehaviour
{

	// 여기 올라가는 아이템들은 에센스 아이템이 들어간다.

	// 기본 박스
	public GameObject	m_goBox;
	
	// 문구
	public UILabel		m_ulSelectTitle;
	public UILabel		m_ulSelectDesc;

	public UILabel		m_ulInputDesc;
	public UILabel		m_ulInputNum;
	public UILabel		m_ulInputEssenceNum1;
	public UILabel		m_ulInputEssenceNum2;
	public UILabel		m_ulInputBtnChange;
	public UILabel		m_ulInputBtnCancle;

	public UILabel		m_ulCheckDesc;
	public UILabel		m_ulCheckBtnOk;
	public UILabel		m_ulCheckBtnCancle;
	public UILabel		m_ulCheckEssenceNum1;
	public UILabel		m_ulCheckEssenceNum2;

	public UILabel		m_ulResultDesc;
	public UILabel		m_ulResultBtnOk;
	public UILabel		m_ulResultEssenceNum1;

	// 단계별 창
	public GameObject	m_goSelct;
	public GameObject	m_goInput;
	public GameObject	m_goCheck;
	public GameObject	m_goResult;

	// 선택쪽 변경 전 아이템 4개
	public CpUI_ItemSlot[] m_aSelectItem = new CpUI_ItemSlot[4];

	// 물약(입력) 변경될 아이템
	public CpUI_ItemSlot[] m_aInputItem = new CpUI_ItemSlot[2];

	// 체크 변경될 아이템
	public CpUI_ItemSlot[] m_aCheckItem = new CpUI_ItemSlot[2];

	// 결과 변경 된 아이템
	public CpUI_ItemSlot[] m_aResultItem = new CpUI_ItemSlot[1];

	// 타입
	private eExChageType m_Type;

	// 에센스 수 
	private int m_nCount;

	/// <summary>
	/// Single live instance. It is set when the prefab is instantiated and cleared by Show(false),
	/// so a null value means the window is closed.
	/// </summary>
	static public CpUI_Exchange_Essence	m_This = null;

	static public CItem[] m_aEssence = new CItem[4];	// 교환 가능한 에센스 목록
	static public CItem m_SelectEssence = null;			// 선택된 에센스
	static public CItem m_ChageEssence = null;			// 변경될 에센스

	/// <summary>
	/// Number of source essences spent. It is kept a multiple of 3 by the +/- and max/min buttons,
	/// and Show(false) resets it to 3.
	/// </summary>
	static int m_nChangeEssenceCount = 3;	// 물약 수 ( 물약    )
	/// <summary>
	/// Number of target essences received. It is kept at two thirds of the spent count, with 2 as
	/// the default.
	/// </summary>
	static int m_nResultEssenceCount = 2;	// 교환될 에센스 ( 변궁된 에센스 )


	// 오픈
	static public void Show( bool bShow, int nValue = 0, int nEssence = 0 )
	{
		// Closing resets the counts and selections right away. The fade and shrink then play while
		// CpDestroy removes the object after 0.4 seconds.
		if( !bShow )
		{
			if( m_This == null ){ return;}

			m_nChangeEssenceCount = 3;
			m_nResultEssenceCount = 2;
			
			m_SelectEssence = null;
			m_ChageEssence = null;

			TweenAlpha.Begin(m_This.gameObject, 0.2f, 0.0f);

			TweenScale ts;
			ts = TweenScale.Begin(m_This.m_goBox, 0.2f, new Vector3(0f, 0f, 0f));
			ts.from = new Vector3(1f, 1f, 1f);
			ts.method = UITweener.Method.EaseOut;



			CpDestroy.Begin(m_This.gameObject, 0.4f);
			
			// m_This is cleared at once rather than after the destroy delay, so a Show(true)
			// during the fade-out builds a fresh window.
			m_This = null;

			return;
		}

		if( m_This == null )
		{
			// The prefab is loaded from an asset bundle. It is placed under the normal UI root at
			// z = -15, starting transparent and scaled to 0.2 before the tweens grow it in.
			GameObject obj = ResourceMgr.Instantiate( "UI", "ExchangeEssence", eLoadType.AssetBundle );
			obj.transform.parent = UIMgr.UINormal.transform;
			obj.transform.localScale = Vector3.one;
			obj.transform.localPosition = new Vector3( 0, 0, -15 );
			m_This = obj.GetComponent<CpUI_Exchange_Essence>();
			if( m_This == null ){
				CpDebug.Log( "CpUI_QuestMent 없음 Prefabs/UI/ExchangeEssence" );
				return;
			}
			obj.SetActive( true );


			obj.GetComponent<UIPanel>().alpha = 0;
			TweenAlpha.Begin(obj, 0.2f, 1.0f);

			TweenScale ts;
			ts = TweenScale.Begin(m_This.m_goBox, 0.2f, new Vector3(1f, 1f, 1f));
			ts.from = new Vector3(0.2f, 0.2f, 0.2f);
			ts.method = UITweener.Method.EaseOut;
		}

		m_This.m_Type = (eExChageType)nValue;
		m_This.UpdateUI();
		// UpdateUI can call Show(false) when the data it needs is missing, and that nulls m_This.
		// This check stops the text update from running on a closed window.
		if( m_This == null ){ return;}
		m_This.UpdateUI_KW();
	}

	// 오픈되었나?
	static public bool IsShow() {
		if( m_This == null ){
			return false;
		}

		return true;
	}
	/// <summary>
	/// 갱신 
	/// Enable 처리
	/// </summary>
	public void UpdateUI()
	{
		// Each case first fades and shrinks whichever of the other three step panels is active,
		// handing its deactivation to CpTweenCmd.Active with a 0.3 second argument. It then pops
		// in the step's own panel if that panel is hidden, fills its item slots and closes the
		// window if the required essences are absent.
		switch( m_Type )
		{
			case eExChageType.ECT_SELECT:	// 에센스 선택
				if( m_goInput.activeSelf ) {
					TweenAlpha.Begin(m_goInput, 0.2f, 0.0f);
					TweenScale ts;
					ts = TweenScale.Begin(m_goInput, 0.2f, new Vector3(0f, 0f, 0f));
					ts.from = new Vector3(1f, 1f, 1f);
					ts.method = UITweener.Method.EaseOut;

					CpTweenCmd.Active( m_This.gameObject, m_goInput, false, 0.3f, false );
				}
				if( m_goCheck.activeSelf ) {
					TweenAlpha.Begin(m_goCheck, 0.2f, 0.0f);
					TweenScale ts;
					ts = TweenScale.Begin(m_goCheck, 0.2f, new Vector3(0f, 0f, 0f));
					ts.from = new Vector3(1f, 1f, 1f);
					ts.method = UITweener.Method.EaseOut;

					CpTweenCmd.Active( m_This.gameObject, m_goCheck, false, 0.3f, false );
				}
				if( m_goResult.activeSelf ) {
					TweenAlpha.Begin(m_goResult, 0.2f, 0.0f);
					TweenScale ts;
					ts = TweenScale.Begin(m_goResult, 0.2f, new Vector3(0f, 0f, 0f));
					ts.from = new Vector3(1f, 1f, 1f);
					ts.method = UITweener.Method.EaseOut;

					CpTweenCmd.Active( m_This.gameObject, m_goResult, false, 0.3f, false );
				}
				if( m_goSelct.activeSelf == false ) {
					m_goSelct.SetActive( true );
					TweenAlpha tween = TweenAlpha.Begin(m_goSelct, 0.2f, 1.0f);
					tween.from = 0.0f;

					TweenScale ts;
					ts = TweenScale.Begin(m_goSelct, 0.2f, new Vector3(1f, 1f, 1f));
					ts.from = new Vector3(0.2f, 0.2f, 0.2f);
					ts.method = UITweener.Method.EaseOut;
				}

				// The loop runs over the four select slots and reads m_aEssence at the same index,
				// so both arrays must hold at least four entries. Any candidate without table data
				// closes the whole window.
				for( int i = 0; i < m_aSelectItem.Length; ++i )
				{
					if( m_aEssence[i].m_Tbl == null ) {
						Show( false );
						return;
					}
					m_aSelectItem[i].UpdateData( m_aEssence[i] );
				}

				break;
			
			
			case eExChageType.ECT_INPUT:	// 에센스 입력
				if( m_goSelct.activeSelf ) {
					TweenAlpha.Begin(m_goSelct, 0.2f, 0.0f);
					TweenScale ts;
					ts = TweenScale.Begin(m_goSelct, 0.2f, new Vector3(0f, 0f, 0f));
					ts.from = new Vector3(1f, 1f, 1f);
					ts.method = UITweener.Method.EaseOut;

					CpTweenCmd.Active( m_This.gameObject, m_goSelct, false, 0.3f, false );
				}
				if( m_goCheck.activeSelf ) {
					TweenAlpha.Begin(m_goCheck, 0.2f, 0.0f);
					TweenScale ts;
					ts = TweenScale.Begin(m_goCheck, 0.2f, new Vector3(0f, 0f, 0f));
					ts.from = new Vector3(1f, 1f, 1f);
					ts.method = UITweener.Method.EaseOut;

					CpTweenCmd.Active( m_This.gameObject, m_goCheck, false, 0.3f, false );
				}
				if( m_goResult.activeSelf ) {
					TweenAlpha.Begin(m_goResult, 0.2f, 0.0f);
					TweenScale ts;
					ts = TweenScale.Begin(m_goResult, 0.2f, new Vector3(0f, 0f, 0f));
					ts.from = new Vector3(1f, 1f, 1f);
					ts.method = UITweener.Method.EaseOut;

					CpTweenCmd.Active( m_This.gameObject, m_goResult, false, 0.3f, false );
				}
				if( m_goInput.activeSelf == false ) {
					m_goInput.SetActive( true );
					TweenAlpha tween = TweenAlpha.Begin(m_goInput, 0.2f, 1.0f);
					tween.from = 0.0f;

					TweenScale ts;
					ts = TweenScale.Begin(m_goInput, 0.2f, new Vector3(1f, 1f, 1f));
					ts.from = new Vector3(0.2f, 0.2f, 0.2f);
					ts.method = UITweener.Method.EaseOut;
				}

				// The input and check steps need both the source essence and the target essence.
				// The result step below needs only the target.
				if( m_SelectEssence == null || m_ChageEssence == null ) {
					Show( false );
					return;
				}
				m_aInputItem[0].UpdateData( m_SelectEssence );
				m_aInputItem[1].UpdateData( m_ChageEssence );

				break;
			
			
			case eExChageType.ECT_CHECK:	// 에센스 확인
				if( m_goSelct.activeSelf ) {
					TweenAlpha.Begin(m_goSelct, 0.2f, 0.0f);
					TweenScale ts;
					ts = TweenScale.Begin(m_goSelct, 0.2f, new Vector3(0f, 0f, 0f));
					ts.from = new Vector3(1f, 1f, 1f);
					ts.method = UITweener.Method.EaseOut;

					CpTweenCmd.Active( m_This.gameObject, m_goSelct, false, 0.3f, false );
				}
				if( m_goInput.activeSelf ) {
					TweenAlpha.Begin(m_goInput, 0.2f, 0.0f);
					TweenScale ts;
					ts = TweenScale.Begin(m_goInput, 0.2f, new Vector3(0f, 0f, 0f));
					ts.from = new Vector3(1f, 1f, 1f);
					ts.method = UITweener.Method.EaseOut;

					CpTweenCmd.Active( m_This.gameObject, m_goInput, false, 0.3f, false );
				}
				if( m_goResult.activeSelf ) {
					TweenAlpha.Begin(m_goResult, 0.2f, 0.0f);
					TweenScale ts;
					ts = TweenScale.Begin(m_goResult, 0.2f, new Vector3(0f, 0f, 0f));
					ts.from = new Vector3(1f, 1f, 1f);
					ts.method = UITweener.Method.EaseOut;

					CpTweenCmd.Active( m_This.gameObject, m_goResult, false, 0.3f, false );
				}
				if( m_goCheck.activeSelf == false ) {
					m_goCheck.SetActive( true );
					TweenAlpha tween = TweenAlpha.Begin(m_goCheck, 0.2f, 1.0f);
					tween.from = 0.0f;

					TweenScale ts;
					ts = TweenScale.Begin(m_goCheck, 0.2f, new Vector3(1f, 1f, 1f));
					ts.from = new Vector3(0.2f, 0.2f, 0.2f);
					ts.method = UITweener.Method.EaseOut;
				}

				if( m_SelectEssence == null || m_ChageEssence == null ) {
					Show( false );
					return;
				}
				m_aCheckItem[0].UpdateData( m_SelectEssence );
				m_aCheckItem[1].UpdateData( m_ChageEssence );

				break;
			
			
			case eExChageType.ECT_RESULT:	// 에센스 확인 결과
				if( m_goSelct.activeSelf ) {
					TweenAlpha.Begin(m_goSelct, 0.2f, 0.0f);
					TweenScale ts;
					ts = TweenScale.Begin(m_goSelct, 0.2f, new Vector3(0f, 0f, 0f));
					ts.from = new Vector3(1f, 1f, 1f);
					ts.method = UITweener.Method.EaseOut;

					CpTweenCmd.Active( m_This.gameObject, m_goSelct, false, 0.3f, false );
				}
				if( m_goInput.activeSelf ) {
					TweenAlpha.Begin(m_goInput, 0.2f, 0.0f);
					TweenScale ts;
					ts = TweenScale.Begin(m_goInput, 0.2f, new Vector3(0f, 0f, 0f));
					ts.from = new Vector3(1f, 1f, 1f);
					ts.method = UITweener.Method.EaseOut;

					CpTweenCmd.Active( m_This.gameObject, m_goInput, false, 0.3f, false );
				}
				if( m_goCheck.activeSelf ) {
					TweenAlpha.Begin(m_goCheck, 0.2f, 0.0f);
					TweenScale ts;
					ts = TweenScale.Begin(m_goCheck, 0.2f, new Vector3(0f, 0f, 0f));
					ts.from = new Vector3(1f, 1f, 1f);
					ts.method = UITweener.Method.EaseOut;

					CpTweenCmd.Active( m_This.gameObject, m_goCheck, false, 0.3f, false );
				}
				if( m_goResult.activeSelf == false ) {
					m_goResult.SetActive( true );
					TweenAlpha tween = TweenAlpha.Begin(m_goResult, 0.2f, 1.0f);
					tween.from = 0.0f;

					TweenScale ts;
					ts = TweenScale.Begin(m_goResult, 0.2f, new Vector3(1f, 1f, 1f));
					ts.from = new Vector3(0.2f, 0.2f, 0.2f);
					ts.method = UITweener.Method.EaseOut;
				}

				if( m_ChageEssence == null ) {
					Show( false );
					return;
				}
				m_aResultItem[0].UpdateData( m_ChageEssence );

				break;

		}
	}

	/// <summary>
	/// 텍스트 갱신
	/// </summary>
	public void UpdateUI_KW()
	{
		// Sets localized text for the active step only. In the input step the result count is
		// written to two labels (m_ulInputEssenceNum2 and m_ulInputNum), and the counts are
		// re-rendered every time the +/- buttons change them.
		switch( m_Type )
		{
			case eExChageType.ECT_SELECT:	// 에센스 선택
				Utility.SetTextWithFont( m_ulSelectTitle, KW.Get("STR_CHANGEATTRIBUTE02"), true, true);
				Utility.SetTextWithFont( m_ulSelectDesc, KW.Get("STR_MSG_CHANGEATTRIBUTE01"), true, true);
				break;
			
			
			case eExChageType.ECT_INPUT:	// 에센스 입력
				Utility.SetTextWithFont( m_ulInputDesc,		KW.Get("STR_MSG_CHANGEATTRIBUTE02"), true, true);
				Utility.SetTextWithFont( m_ulInputBtnChange, KW.Get("STR_CHANGEATTRIBUTE00"), true, true);
				Utility.SetTextWithFont( m_ulInputBtnCancle, KW.Get("STR_CANCLE"), true, true);

				Utility.SetTextWithFont( m_ulInputEssenceNum1, m_nChangeEssenceCount.ToString(), true, true);
				Utility.SetTextWithFont( m_ulInputEssenceNum2, m_nResultEssenceCount.ToString(), true, true);

				Utility.SetTextWithFont( m_ulInputNum, m_nResultEssenceCount.ToString(), true, true);
				break;
			
			
			case eExChageType.ECT_CHECK:	// 에센스 확인
				Utility.SetTextWithFont( m_ulCheckDesc,			KW.Get("STR_MSG_CHANGEATTRIBUTE03"), true, true);
				Utility.SetTextWithFont( m_ulCheckBtnCancle,	KW.Get("STR_CANCLE"), true, true);
				Utility.SetTextWithFont( m_ulCheckBtnOk,		KW.Get("STR_OK"), true, true);
				Utility.SetTextWithFont( m_ulCheckEssenceNum1,	m_nChangeEssenceCount.ToString(), true, true);
				Utility.SetTextWithFont( m_ulCheckEssenceNum2,	m_nResultEssenceCount.ToString(), true, true);

				break;			
			
			
			case eExChageType.ECT_RESULT:	// 에센스 확인 결과
				Utility.SetTextWithFont( m_ulResultDesc, KW.Get("STR_MSG_CHANGEATTRIBUTE04"), true, true);
				Utility.SetTextWithFont( m_ulResultBtnOk,		KW.Get("STR_OK"), true, true);
				Utility.SetTextWithFont( m_ulResultEssenceNum1,	m_nResultEssenceCount.ToString(), true, true);

				break;
		}
	}

	/// <summary>
	/// 변경될 에센스 선택
	/// </summary>
	/// <param name="nValue">변경될 에센스</param>
	static public void SelectEssence( int nValue ) {
		// nValue indexes the four-entry candidate array, so it must be in the range 0 to 3. Only
		// the target essence is set here; the source essence is not changed.
		m_ChageEssence = m_aEssence[nValue];
	}

	/// <summary>
	/// +- 버튼 처리
	/// </summary>
	/// <param name="nValue"></param>
	static public void EssenceCountChange( int nValue )
	{
		// 예외
		if( m_This == null || m_SelectEssence == null || m_ChageEssence == null ) {
			return;
		}

		int nAddResultNum = 0;			// 에센스 증감 량
		int nAddChageNum = 0;				// 물약 증감 량

		// PLUS and MINUS change the counts by 3 and 2 through the deltas checked below. MAX and
		// MIN assign the counts directly and leave both deltas at 0.
		switch( (eExChangeBtn)nValue )
		{

			case eExChangeBtn.EC_PLUS:
				nAddResultNum = 2;
				nAddChageNum = 3;
				break;

			case eExChangeBtn.EC_MINUS:
				nAddResultNum = -2;
				nAddChageNum = -3;
				break;

			case eExChangeBtn.EC_MAX:
			{
					// Uses the largest whole number of trades the held amount allows. For example,
					// with 10 held, nAddValue = 3, giving 9 spent and 6 received. With fewer than
					// 3 held, both counts become 0, and the positive check below then returns
					// before the labels refresh.
					int nAddValue =( m_SelectEssence.m_Data.nCount / 3 );
					m_nChangeEssenceCount = nAddValue * 3;
					m_nResultEssenceCount = nAddValue * 2;
				}
				break;

			case eExChangeBtn.EC_MIN:
				m_nChangeEssenceCount = 3;
				m_nResultEssenceCount = 2;
				break;
		}


		// 에센스 갯수의 한계 체크
		if( m_SelectEssence.m_Data.nCount < ( m_nChangeEssenceCount + nAddChageNum ) ) {
			return;
		}
		// Pressing MINUS at the minimum would give 2-2 = 0 received, so the counts never drop
		// below 3/2 by this path.
		if( ( m_nResultEssenceCount + nAddResultNum ) <= 0 ) {
			return;
		}

		// 증감적용
		m_nChangeEssenceCount += nAddChageNum;
		m_nResultEssenceCount += nAddResultNum;

		m_This.UpdateUI_KW();
	}

	/// <summary>
	/// 에센스 변경 신청
	/// </summary>
	static public void SendExchangeEssenceReq()
	{
		// 에센스가 선택되지 않았다.
		if( m_SelectEssence.m_Tbl == null || m_ChageEssence.m_Tbl == null ) {
			return;
		}

		// The connecting indicator is shown with a 5 second argument before sending.
		// RecvExchangeEssence hides it when the reply arrives.
		Connecting.Show( true, 5f, false ) ;
		EXCHANGE_ESSENCE_REQ_C_TO_S req = new EXCHANGE_ESSENCE_REQ_C_TO_S(true);
		// The counts are narrowed to ushort for the packet. The source and target are identified
		// by their table wIdx values.
		req.ChangeEssence.wCnt = (ushort)m_nChangeEssenceCount;
		req.wChangedEssenceCount = (ushort)m_nResultEssenceCount;
		req.wChangeIdx = m_SelectEssence.m_Tbl.wIdx;
		req.wChangedEssenceIdx = m_ChageEssence.m_Tbl.wIdx;
		
		Net.Send(LINE.GAME, MSGT.USER, USER_MSG.EXCHANGE_ESSENCE_REQ, req);
	}

	/// <summary>
	/// 에센스 변경 응답
	/// </summary>
	static public void RecvExchangeEssence()
	{
		// A reply that arrives after the window has closed is ignored. In that case the connecting
		// indicator is not hidden here either.
		if( m_This == null ) {
			return;
		}
		
		// Hides the connecting indicator, then moves the window to the result step, which shows
		// the target essence and the received count.
		Connecting.Show( false, 10.0f, false ) ;
		Show( true, (int)eExChageType.ECT_RESULT );
	}

	/// <summary>
	/// 에센스 선택
	/// </summary>
	/// <param name="nValue"></param>
	static public void EssenceSelect( int nValue )
	{
		if( m_This == null ) {
			return;
		}

		SelectEssence( nValue );
		// Moves to the input step once the target is stored. The third argument of Show is passed
		// the chosen index.
		Show( true, (int)eExChageType.ECT_INPUT, nValue );
	}

	/// <summary>
	/// 체크창 
	/// </summary>
	static public void EssenceChageCheck()
	{
		if( m_This == null ) {
			return;
		}

		// Moves to the confirmation step. The request itself is sent by SendExchangeEssenceReq,
		// not here.
		Show( true, (int)eExChageType.ECT_CHECK );
	}

}
