// Stand-in for UnityEngine.SystemLanguage: the device's language (Application.systemLanguage, set by the player).
namespace UnityEngine
{
	public enum SystemLanguage
	{
		Chinese = 6, English = 10, French = 14, German = 15, Indonesian = 20, Italian = 21, Japanese = 22, Korean = 23,
		Portuguese = 28, Russian = 30, Spanish = 34, Thai = 36, Turkish = 37, Vietnamese = 39,
		ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42
	}
}
