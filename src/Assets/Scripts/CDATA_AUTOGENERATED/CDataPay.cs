using UnityEngine;
using LitJson;

public struct PAY_DATA
{
    public string szFriendName;    // 선물 받는 유저명
    public string szUserName;

    public int nCheckManualProcess;
    public int nMarketId;
    public int nPlatformId;
    public int nGameId;
    public int nPayMarketId;
    public int nProductType;        // 결재품 타입(1. 구글,3.T스토어,4.올레,5.U+,... 02.26 확인)
    public byte byIsTestPay;     // 테스트 결제여부 (test/op 서버에서 사용, op_r1은 항상 '0') -> 사용 안함

    public string szProductId;      // 결재 상품 ID
    public string szAppCode;       // 호출변수 #(01.20 id 확인)
    public string szTrackingCode;  // 트랙킹 코드(S, I. K...)
    public string szOptionResult;
    public string szOrderId;   // 서버와 통신시 필요한 주문번호
    public string strReceipt;

    /// <summary>
    /// A struct's default constructor would leave these strings null; this one sets every string to
    /// empty and every number to zero, whatever bool is passed.
    /// </summary>
    public PAY_DATA(bool b)
    {
        szFriendName = string.Empty;
        szUserName   = string.Empty;
        nCheckManualProcess = 0;
        nMarketId = 0;
        nPlatformId = 0;
        nGameId = 0;
        nPayMarketId = 0;
        nProductType = 0;        // 결재품 타입(1. 구글,3.T스토어,4.올레,5.U+,... 02.26 확인)
        byIsTestPay = 0;    // 테스트 결제여부 (test/op 서버에서 사용, op_r1은 항상 '0')

        szProductId = string.Empty;      // 결재 상품 ID
        szAppCode = string.Empty;       // 호출변수 #(01.20 id 확인)
        szTrackingCode = string.Empty;  // 트랙킹 코드(S, I. K...)
        szOptionResult = string.Empty;
        szOrderId = string.Empty;
        strReceipt = string.Empty;
    }
}
