// Stand-in for Google Play Games' quests client (PlayGamesPlatform.Instance.Quests): its quest list screen opens
// and the user closes it, with no quest chosen.
using System;
using UnityEngine;

namespace GooglePlayGames
{
	public enum QuestUiResult { UserCanceled }

	public class QuestsClient
	{
		public void ShowAllQuestsUI(Action<QuestUiResult, object, object> callback)
		{
			if (callback != null) Engine.RunOnMainThread(() => callback(QuestUiResult.UserCanceled, null, null));
		}
	}
}
