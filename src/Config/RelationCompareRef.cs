/*
 * One entry of RelationRef.compareList, which RelationRef.InitData indexes by sceneType and camp2.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 配置表行
/// </summary>
public class RelationCompareRef
{
	public SceneType sceneType;
	public int camp2;
	public RelationType relation;
	public Color color;
	public Color colSide;
}
