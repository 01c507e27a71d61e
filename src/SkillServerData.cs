/*
 * Holds an id, a level, a rune list and a rune value.
 */
using System.Collections.Generic;

public class SkillServerData
{
	public int id;

	public int Lv;

	public List<int> rune_list;

	public int rune_use;
}
