// Stand-in for DisableSystemUI, the Android immersive-mode plugin embedded with the Fenvirio SDK (Main imports its
// namespace FenvirioSDKEmbedded): it hides the device's navigation bar. The host has no system bars to hide.
namespace FenvirioSDKEmbedded
{
	public class DisableSystemUI
	{
		public void DisableNavUI() { }
		public void Run() { }
	}
}
