/// <summary>
/// Static wrapper that shows or hides the CpUI_SoulScroll panel, keeping the returned panel in
/// m_UI.
/// </summary>
public class SoulScroll
{
	private static CpUI_SoulScroll m_UI = null;
	public static bool IsShow()
	{
		return CpUI_SoulScroll.IsShow();
	}
	
	public static void Show( bool bShow )
	{
		// Hiding also closes TooltipSoulScroll, reset to its Default state.
		if( bShow == false )
		{
			if( m_UI != null )
			{
				m_UI = null;
			}
			CpUI_SoulScroll.Show( false, 0 );
			TooltipSoulScroll.Show( false, TooltipSoulScroll.eState.Default );
		}
		m_UI = CpUI_SoulScroll.Show( bShow, 0 );
	}
}
