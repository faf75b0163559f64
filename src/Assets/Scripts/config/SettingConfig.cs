/*
 * Holds language options keyed by index strings and returns them as an array in key order.
 */
using System.Collections.Generic;
using nFury.Utils.Core;

namespace rot.config
{
	public class SettingConfig
	{
		public Dictionary<string, LanguageSettingInfo> languages = new Dictionary<string, LanguageSettingInfo>();
		
		public SettingConfig()
		{
		}
		
		public LanguageSettingInfo[] GetAllLanguages()
		{
			List<LanguageSettingInfo> result = new List<LanguageSettingInfo>();
			// Reads keys "0" to Count-1, so the keys must be exactly those numbers or the indexer
			// throws.
			for (int i=0; i<languages.Count; i++) {
				result.Add(languages[i.ToString()]);
			}
			
			return result.ToArray();
		}
		
	}
	
	public class LanguageSettingInfo
	{
		public LanguageSettingInfo()
		{
		}
		
		public string name {get;set;}
		public string icon {get;set;}
		public string type {get;set;}
	}
}
