// Stand-in for the game server's unit evolution (not the real server): EVOLUTION_UNIT_REQ evolves (byType 0, 1),
// awakens (2) or changes (3) a unit by the game's EvolutionData table: the unit becomes the table's result unit,
// keeping its level (exp at that level for the new grade). The table's gold and items are used up; with a material
// slime (MatType 1) the slime instead, for gold by its grade (as the client's check: Master 50000, Unique 100000,
// Legend 200000, Upslime03 100000), the result being as many unit rows further as the slime raises the grade.
using System;
using System.Collections.Generic;
using NETWORK.Protocol;

namespace GameServer
{
	public class EvolutionServer
	{
		readonly GameServerHost m_Host;

		public EvolutionServer(GameServerHost host, Line line)
		{
			m_Host = host;
			line.On(MSGT.USER, USER_MSG.EVOLUTION_UNIT_REQ, OnEvolutionUnit);
		}

		static TblRow Row(string strTable, string strColumn, string strValue)
		{
			return TblFile.Load(strTable).Find(r => r.Str(strColumn) == strValue);
		}

		// The gold of an evolution with a material slime, or -1 when the unit is no such slime.
		static int SlimeGold(Unit slime)
		{
			TblRow row = slime == null ? null : Row("Unit", "Idx", slime.Idx.ToString());
			if (row == null || row.Str("BaseCode") != "Upslime00")
				return -1;
			switch (row.Str("Grade"))
			{
				case "Master": return 50000;
				case "Unique": return 100000;
				case "Legend": return row.Str("Code") == "Upslime03" ? 100000 : 200000;
			}
			return -1;
		}

		// The grades a material slime raises the unit by, the result being that many rows further in the unit table
		// (as the client's preview): the slime's grade over the unit's, Upslime03 one.
		static int SlimeGrades(TblRow slime, TblRow unit)
		{
			if (slime.Str("Code") == "Upslime03")
				return 1;
			return (int)Enum.Parse<eGrade>(slime.Str("Grade")) - (int)Enum.Parse<eGrade>(unit.Str("Grade"));
		}

		void OnEvolutionUnit(Session s, byte[] body)
		{
			EVOLUTION_UNIT_REQ_C_TO_S req = Packet.Parse<EVOLUTION_UNIT_REQ_C_TO_S>(body);
			EVOLUTION_UNIT_RES_S_TO_C res = Packet.New<EVOLUTION_UNIT_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_FAILED;
			res.byType = req.byType;
			Account a = s.Account;
			List<Unit> units = req.byType == 1 ? a?.Pets : a?.Units;
			Unit unit = units?.Find(u => u.Serial == req.EvoUnit);
			TblRow unitRow = unit == null ? null : Row("Unit", "Idx", unit.Idx.ToString());
			string strCode = unitRow == null ? null : unitRow.Str(req.byType >= 2 ? "Awaken" : "Evolution");
			List<TblRow> rules;
			TblRow rule = null;
			if (string.IsNullOrEmpty(strCode) == false && TblFile.LoadByCode("EvolutionData").TryGetValue(strCode, out rules) && req.byIdx < rules.Count)
				rule = rules[req.byIdx];
			TblRow result = rule == null ? null : Row("Unit", "Code", rule.Str("Result"));
			Unit slime = req.MatType == 1 ? units.Find(u => u.Serial == req.MatUnit) : null;
			if (slime != null && result != null)
				result = Row("Unit", "Idx", (unit.Idx + SlimeGrades(Row("Unit", "Idx", slime.Idx.ToString()), unitRow)).ToString());
			int nGold = rule == null ? 0 : req.MatType == 1 ? SlimeGold(slime) : rule.Int("Gold");
			if (result != null && nGold >= 0 && a.Gold >= nGold)
			{
				a.Gold -= nGold;
				for (int i = 0, k = 0; req.MatType != 1 && i < Def.EV_MATERIAL_ITEM_CNT; ++i)
				{
					TblRow itemRow = Row("Item", "Code", rule.Str("Item_" + i));
					if (itemRow == null || rule.Int("Cnt_" + i) <= 0)
						continue;
					Item item = a.Essences.Find(x => x.Idx == itemRow.Int("Idx")) ?? a.Items.Find(x => x.Idx == itemRow.Int("Idx"));
					if (item == null)
						continue;
					item.Count = Math.Max(0, item.Count - rule.Int("Cnt_" + i));
					if (item.Count == 0)
					{
						a.Essences.Remove(item);
						a.Items.Remove(item);
					}
					res.aMatItem[k].Serial = item.Serial;
					res.aMatItem[k++].wCnt = (ushort)item.Count;
				}
				if (req.MatUnit != 0)
					units.RemoveAll(u => u.Serial == req.MatUnit);

				unit.Idx = (ushort)result.Int("Idx");
				TblRow exp = Row("UnitExp", "Level", unit.Level.ToString());
				if (exp != null)
					unit.Exp = exp.Int("NeedTotalExp_" + (int)Enum.Parse<eGrade>(result.Str("Grade")));
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
				res.MatUnit = req.MatUnit;
				res.EvoUnit = GameLineServer.UnitData(unit, res.EvoUnit);
			}
			res.nMoney = a == null ? 0 : a.Gold;
			s.Send(MSGT.USER, USER_MSG.EVOLUTION_UNIT_RES, res);
		}
	}
}
