// Stand-in for the game server's item use (not the real server): USE_SP_POTION_REQ / USE_AP_POTION_REQ spend one
// potion of the account's inventory and add its FuncValue (Item table) to the account's SP / AP.
using NETWORK.Protocol;

namespace GameServer
{
	public class ItemUseServer
	{
		public ItemUseServer(GameServerHost host, Line line)
		{
			line.On(MSGT.USER, USER_MSG.USE_SP_POTION_REQ, (s, body) =>
			{
				USE_SP_POTION_RES_S_TO_C res = Packet.New<USE_SP_POTION_RES_S_TO_C>();
				int nValue;
				res.nResult = Use(s.Account, body, "SpPotion", out res.UseItem, out nValue);
				if (s.Account != null)
					res.nSp = s.Account.Sp += nValue;
				s.Send(MSGT.USER, USER_MSG.USE_SP_POTION_RES, res);
			});
			line.On(MSGT.USER, USER_MSG.USE_AP_POTION_REQ, (s, body) =>
			{
				USE_AP_POTION_RES_S_TO_C res = Packet.New<USE_AP_POTION_RES_S_TO_C>();
				int nValue;
				res.nResult = Use(s.Account, body, "ApPotion", out res.UseItem, out nValue);
				if (s.Account != null)
					res.nAp = s.Account.Ap += nValue;
				s.Send(MSGT.USER, USER_MSG.USE_AP_POTION_RES, res);
			});
		}

		// Spends one of the potion the request names, if the account holds it and it is of that type; nValue: what it adds.
		static int Use(Account a, byte[] body, string strType, out long serial, out int nValue)
		{
			long n = serial = Packet.Parse<USE_POTION_REQ_C_TO_S>(body).nItemSerial;
			nValue = 0;
			Item it = a == null ? null : a.Items.Find(i => i.Serial == n);
			TblRow row = it == null ? null : TblFile.Load("Item").Find(r => r.Int("Idx") == it.Idx);
			if (row == null || it.Count <= 0 || row.Str("ItemType") != strType)
				return (int)NET_RESULT.RES_FAILED;
			nValue = row.Int("FuncValue");
			if (--it.Count <= 0)
				a.Items.Remove(it);
			return (int)NET_RESULT.RES_SUCCESS;
		}
	}
}
