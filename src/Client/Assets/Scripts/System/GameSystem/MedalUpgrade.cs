using NETWORK;
using NETWORK.Protocol;

// 메달 강화 (화면 CpUI_MedalUpgrade) : 재료 메달을 써서 메달을 강화한다.
public class MedalUpgrade
{
	public static void RecvItemUpgrade(ref MEDAL_UPGRADE_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;

		// 재료 메달은 지운다 (메달 삭제는 Serial 로)
		for (int i = 0; i < recv.aMatSerial.Length; ++i)
		{
			if (recv.aMatSerial[i] == 0)
				continue;
			CItem medal = User.GetMedal(recv.aMatSerial[i]);
			if (medal == null)
				continue;
			DB.Delete_NewKey(recv.aMatSerial[i].ToString());
			medal.Init();
		}

		// 강화된 메달
		User.AddMedal(new ITEM_DATA(recv.Medal), false);
		User.data.nMoney = recv.nMoney;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
		CpUI_MedalUpgrade.Show(true);
	}
}
