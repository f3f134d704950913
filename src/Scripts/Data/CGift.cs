//
// CGift
// 선물함의 선물 하나
//
public class CGift
{
	public long			Serial;
	public string		strName;
	public string		strSender;
	public string		strTitle;
	public int			nCount;
	public ushort		wIndex;			// 아이템/유닛 번호
	public int			rewardtype;		// eRewardType
	public eGiftType	giftType;
	public long			date;
	public long			tTimeLift;		// 남은 시간
}
