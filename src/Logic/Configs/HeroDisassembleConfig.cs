/*
 * Looks up hero disassembly gold cost and scroll count by grade from a string-keyed table.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;

public class HeroDisassembleConfig
{
	public Dictionary<string, HeroDisassembleInfo> grades = new Dictionary<string, HeroDisassembleInfo>();

	public HeroDisassembleConfig()
	{
	}

	public HeroDisassembleInfo GetDisassembleInfo(int grade)
	{
		// Rows are keyed one below the grade, so grade 3 reads "2"; a missing key throws.
		string key = (grade - 1).ToString();

		return this.grades[key];
	}
}


public class HeroDisassembleInfo
{
	public HeroDisassembleInfo()
	{
	}

	public int id { get; set; }

	public int requiredGold { get; set; }

	public int scrollCount { get; set; }

	public int grade { get; set; }
}
