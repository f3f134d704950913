/*
 * Runtime record of one area: its code, unlock flag, settings table and stage list. The
 * constructor starts it with an empty code, locked, with no table and an empty stage list.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class CArea
{
    public string                               code; 

    public bool                                 bUnlock;                // UI에서 선택 가용 표기 - 서버에서 받음
    public CAreaData                            tbl;                    // 설정 데이터    

    public List<CStage> aStage;

    public CArea()
    {
        code = string.Empty;

        bUnlock = false;

        tbl = null;

        aStage = new List<CStage>();
        aStage.Clear();
    }
}
