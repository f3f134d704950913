using NETWORK;
using NETWORK.Protocol;

// 아이템 여러 개 분해 (최대 Def.ITEM_DISMANTLE_SIZE 개). 분해로 얻는 것은 서버가 ADD_* 로 따로 보낸다.
public class ItemDismantle
{
	public static void RecvItemDismantle(ref ITEM_DISMANTLE_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;

		// 분해한 아이템을 인벤에서 지운다
		for (int i = 0; i < recv.aItemSerial.Length; ++i)
		{
			if (recv.aItemSerial[i] == 0)
				continue;
			CItem item = User.GetItem(recv.aItemSerial[i]);
			if (item == null)
				continue;
			DB.Delete_NewKey(recv.aItemSerial[i].ToString());
			User.RemoveItem(item, item.m_Data.nCount);
		}

		if (InvenItem.IsShow())
			InvenItem.m_CpUI_InvenItem.UpdateUI();
	}
}
