// Stand-in for the game server's party store (not the real server): the account's parties (Account.Parties), pushed
// as PARTYINFO_RES right after USERINFO_RES, before the unit and pet inventories that the client resolves them with.
using System.Collections.Generic;
using System.Reflection;
using NETWORK.Protocol;

namespace GameServer
{
	public static class PartyServer
	{
		// PARTYINFO_RES's fields aParty_{party}_{area} (unit serials), aLeader_{party}[area] and byCurPartyIdx_{party}.
		public static PARTYINFO_RES_S_TO_C Info(Account a)
		{
			object res = Packet.New<PARTYINFO_RES_S_TO_C>();
			typeof(PARTYINFO_RES_S_TO_C).GetField("nResult").SetValue(res, (int)NET_RESULT.RES_SUCCESS);
			foreach (PartySlot p in a.Parties)
			{
				long[] units = (long[])typeof(PARTYINFO_RES_S_TO_C).GetField("aParty_" + p.Party + "_" + p.Area).GetValue(res);
				for (int i = 0; i < p.Units.Count && i < units.Length; ++i)
					units[i] = p.Units[i];
				((long[])typeof(PARTYINFO_RES_S_TO_C).GetField("aLeader_" + p.Party).GetValue(res))[p.Area] = p.Leader;
			}
			return (PARTYINFO_RES_S_TO_C)res;
		}
	}

	// One party of the account: its kind (eParty) and area (eArea), its units' serials, and its leader's.
	public class PartySlot
	{
		public byte Party;
		public byte Area;
		public List<long> Units = new List<long>();
		public long Leader;
	}
}
