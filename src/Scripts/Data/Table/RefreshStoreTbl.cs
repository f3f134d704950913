//
// RefreshStoreTbl
// 새로고침 상점 테이블: Resources/Table/RefreshStore.txt
//
public class RefreshStoreTbl : RowTbl<RefreshStoreTbl>
{
}
