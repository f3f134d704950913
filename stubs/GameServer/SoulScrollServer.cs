// Stand-in for the game server's soul scrolls (not the real server): EQUIP_SOUL_STONE_REQ puts a soul stone of the
// account in a slot of a scroll, UNEQUIP_SOUL_STONE_REQ empties the slot; SOULSCROLL_RES at the next login shows them.
// The client applies the change itself and reads nothing of the answers.
using System.Collections.Generic;
using NETWORK.Protocol;

namespace GameServer
{
	public class SoulScrollServer
	{
		// The answer: its result alone.
		struct RESULT_S_TO_C
		{
			public int nResult;
		}

		static RESULT_S_TO_C Result(bool bOk)
		{
			return new RESULT_S_TO_C { nResult = (int)(bOk ? NET_RESULT.RES_SUCCESS : NET_RESULT.RES_FAILED) };
		}

		public SoulScrollServer(GameServerHost host, Line line)
		{
			line.On(MSGT.USER, USER_MSG.EQUIP_SOUL_STONE_REQ, OnEquipSoulStone);
			line.On(MSGT.USER, USER_MSG.UNEQUIP_SOUL_STONE_REQ, OnUnequipSoulStone);
		}

		// The slot of the account's scroll (the list grows to hold it).
		static void Set(Account a, int nScroll, int nSlot, long serial)
		{
			while (a.SoulScrolls.Count <= nScroll)
				a.SoulScrolls.Add(new SoulScroll());
			List<long> equip = a.SoulScrolls[nScroll].Equip;
			while (equip.Count <= nSlot)
				equip.Add(0);
			equip[nSlot] = serial;
		}

		void OnEquipSoulStone(Session s, byte[] body)
		{
			EQUIP_SOUL_STONE_REQ_C_TO_S req = Packet.Parse<EQUIP_SOUL_STONE_REQ_C_TO_S>(body);
			bool bOk = s.Account != null && req.byScroll < (int)eSoulScroll.CNT && req.bySlot < 5 && s.Account.SoulStones.Exists(x => x.Serial == req.nItemSerial);
			if (bOk)
			{
				foreach (SoulScroll sc in s.Account.SoulScrolls)
					for (int i = 0; i < sc.Equip.Count; ++i)
						if (sc.Equip[i] == req.nItemSerial)
							sc.Equip[i] = 0;
				Set(s.Account, req.byScroll, req.bySlot, req.nItemSerial);
			}
			s.Send(MSGT.USER, USER_MSG.EQUIP_SOUL_STONE_RES, Result(bOk));
		}

		void OnUnequipSoulStone(Session s, byte[] body)
		{
			UNEQUIP_SOUL_STONE_REQ_C_TO_S req = Packet.Parse<UNEQUIP_SOUL_STONE_REQ_C_TO_S>(body);
			bool bOk = s.Account != null && req.byScroll < (int)eSoulScroll.CNT && req.bySlot < 5;
			if (bOk)
				Set(s.Account, req.byScroll, req.bySlot, 0);
			s.Send(MSGT.USER, USER_MSG.UNEQUIP_SOUL_STONE_RES, Result(bOk));
		}
	}
}
