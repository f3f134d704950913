// Stand-in for the game server's item upgrade (not the real server): ITEM_UPGRADE_REQ raises an equipment item of the
// account's inventory by one level (Def.ITEM_UPGRADE_MAX at most), spending a material (another equipment item, not
// locked and not worn) and gold by the item's Grade (Item table) and level; without the gold it answers
// RES_NEED_MORE_FOUND. The answer holds the item as it is now and the account's gold.
using System;
using NETWORK.Protocol;

namespace GameServer
{
	public class ItemUpgradeServer
	{
		const int UPGRADE_GOLD = 1000;				// gold per (Grade + 1) and level reached

		public ItemUpgradeServer(GameServerHost host, Line line)
		{
			line.On(MSGT.USER, USER_MSG.ITEM_UPGRADE_REQ, OnItemUpgrade);
		}

		// The Item table row of an equipment item (ItemType up to Ring), or null.
		static TblRow Equipment(Item it)
		{
			TblRow row = it == null ? null : TblFile.Load("Item").Find(r => r.Int("Idx") == it.Idx);
			eItemType type;
			return row != null && Enum.TryParse(row.Str("ItemType"), out type) && type < eItemType.Essence ? row : null;
		}

		// The gold that raises the item one level.
		static int Cost(Item it, TblRow row)
		{
			return UPGRADE_GOLD * (row.Int("Grade") + 1) * (it.Value + 1);
		}

		void OnItemUpgrade(Session s, byte[] body)
		{
			ITEM_UPGRADE_REQ_C_TO_S req = Packet.Parse<ITEM_UPGRADE_REQ_C_TO_S>(body);
			ITEM_UPGRADE_RES_S_TO_C res = Packet.New<ITEM_UPGRADE_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_FAILED;
			Account a = s.Account;
			Item it = a?.Items.Find(i => i.Serial == req.nItemSerial);
			Item mat = a?.Items.Find(i => i.Serial == req.aMatSerial[0] && i != it && !i.Lock && i.UnitSerial == 0);
			TblRow row = Equipment(it);
			if (row != null && Equipment(mat) != null && it.Value < Def.ITEM_UPGRADE_MAX)
			{
				if (a.Gold < Cost(it, row))
					res.nResult = (int)NET_RESULT.RES_NEED_MORE_FOUND;
				else
				{
					a.Gold -= Cost(it, row);
					it.Value++;
					a.Items.Remove(mat);
					res.nResult = (int)NET_RESULT.RES_SUCCESS;
				}
			}
			if (it != null)
				res.Item = GameLineServer.ItemData(it, res.Item);
			res.nMoney = a?.Gold ?? 0;
			s.Send(MSGT.USER, USER_MSG.ITEM_UPGRADE_RES, res);
		}
	}
}
