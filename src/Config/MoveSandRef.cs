/*
 * Holds a row with a handingName, times, a task id and step, two item-id-and-count pairs, four
 * buff slots with a probability and quality each, and an npcID, plus its table.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class MoveSandRef
{
	public int id;
	public string handingName;
	public int times;
	public int taskid;
	public int taskstep;
	public int itemIdOne;
	public int numOne;
	public int itemIdTwo;
	public int numTwo;
	/// <summary>
	/// The four buff, probability and quality triples are separate fields rather than a list, so
	/// adding a fifth slot needs new fields.
	/// </summary>
	public int buffOne;
	public int probabilityOne;
	public int qualityOne;
	public int buffTwo;
	public int probabilityTwo;
	public int qualityTwo;
	public int buffThree;
	public int probabilityThree;
	public int qualityThree;
	public int buffFour;
	public int probabilityFour;
	public int qualityFour;
	public int npcID;
}

/// <summary>
/// 配置表（MoveSandRef 的行表）
/// </summary>
public class MoveSandRefTable : AssetTable
{
	public List<MoveSandRef> infoList = new List<MoveSandRef>();
}
