//
// PackageTbl
// 패키지 테이블: Resources/Table/Package.txt
//
public class PackageTbl : RowTbl<PackageTbl>
{
}
