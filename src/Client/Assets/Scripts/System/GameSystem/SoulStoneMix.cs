using NETWORK;
using NETWORK.Protocol;

// 영혼석 합성 : 재료 영혼석 Def.SOUL_STONE_MIX_MATERIAL_CNT 개로 새 영혼석 하나.
public class SoulStoneMix
{
	public static void RecvSoulStoneMix(ref SOUL_STONE_MIX_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;

		// 재료는 인벤에서 지운다
		for (int i = 0; i < recv.aMaterialSerial.Length; ++i)
		{
			if (recv.aMaterialSerial[i] == 0)
				continue;
			CItem stone = User.GetSoulStone(recv.aMaterialSerial[i], eFromType.Inven);
			if (stone == null)
				continue;
			DB.Delete_NewKey(recv.aMaterialSerial[i].ToString());
			stone.Init();
		}

		// 합성된 영혼석
		User.AddSoulStone(new ITEM_DATA(recv.SoulStone), true);

		if (InvenItem.IsShow())
			InvenItem.m_CpUI_InvenItem.UpdateUI();
		if (CpUI_SoulScroll.IsShow())
			CpUI_SoulScroll.m_This.UpdateUI();
	}
}
