using System;
using System.Reflection;
using Xunit;

/// <summary>
/// At start every config table loads from data/Config and the getters answer from it.
/// </summary>
public class ConfigMngTests
{
	[Fact]
	public void EveryTableLoadsAtStartAndGettersAnswerFromShippedRows()
	{
		UnityEngine.Application.persistentDataPath = GameHarness.RepoData();
		ConfigMng cfg = ConfigMng.Instance;

		// What the start does: every table's Init method, then wait for Pendings to reach 0.
		foreach (MethodInfo init in typeof(ConfigMng).GetMethods())
			if (init.Name.StartsWith("Ini") && init.Name != "InitFontArray" && init.GetParameters().Length == 0)
				init.Invoke(cfg, null);
		Assert.Equal(0, cfg.Pendings);

		Assert.Equal("深渊宝箱·高阶", cfg.GetAbyssBoxRefBySceneID(120002).name);
		Assert.Equal(new[] { 10001, 10002 }, cfg.GetAbyssBoxRefBySceneID(120001).rewardList);
		Assert.Null(cfg.GetAbyssBoxRefBySceneID(1));
		Assert.Equal("攻击", cfg.GetAttributeTypeName(ActorPropertyTag.ATK));
		Assert.Equal(150f, cfg.GetParaRef(934).val);

		// ArrowConfig is not shipped: its table stays empty, and loading it leaves the items alone.
		cfg.InitArrowRefTable();
		Assert.Equal(0, cfg.Pendings);
		Assert.Null(cfg.GetArrowRef(1));
		Assert.Equal("深渊之石", cfg.GetEquipmentRef(10001).name);
	}
}
