/*
 * Shows elite mode quest progress as text. The label turns red on failure.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;

using rot.dataManager;

namespace rot.main.view
{
		public class EliteModeQuestView : View
		{
				public UILabel label;

				public void OnFailure()
				{
						label.color = UnityEngine.Color.red;
				}
				
				/// <summary>
				/// Each rule's progress is preceded by a newline, so two rules give "\nA\nB" and
				/// the text opens with an empty line.
				/// </summary>
				public void OnUpdateProgress(List<IEliteModeQuestRule> rules)
				{
						string linebreak = "\n";
						string questTexts = string.Empty;
						for(int i = 0; i < rules.Count; i++)
								questTexts += linebreak + rules[i].QuestProgress;
						label.text = questTexts;
				}

				public void Hide()
				{
						// Unity's bool check on this skips the call once the component has been
						// destroyed.
						if( this ) NGUITools.SetActive( gameObject, false );
				}
		}
}
