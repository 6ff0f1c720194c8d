using System.Collections.Generic;
using System.Linq;
using Xunit;

// The game's stand-in keeps its record in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RMScriptTests
{
	/// <summary>
	/// Returns the static Record list itself, so a second call, or any new RMScript, clears what an
	/// earlier caller still holds; read the result before starting another run.
	/// </summary>
	private static List<string> RunMain(string strName = null, string strValue = null)
	{
		RMScript script = new RMScript();
		if (strName != null)
		{
			script.Variables[strName] = strValue;
		}
		script.Main();
		return RandomMap.Record;
	}

	private static int Count(List<string> record, string strLine)
	{
		return record.Count(line => line == strLine);
	}

	[Fact]
	public void Main_AtTheDefaultSize_LaysOutTheMap()
	{
		List<string> record = RunMain();

		Assert.Contains("Info(Map size=400m x 400m)", record);
		Assert.Contains("SetMapSize(400, 400)", record);
		Assert.Contains("InitializeAsWater(Coastal Sea, 5, 2)", record);
		foreach (string strQuestArea in new[] { "Quest_Area_A", "Quest_Area_B", "Quest_Area_C", "Quest_Area_D", "Quest_Area_E" })
		{
			Assert.Contains(strQuestArea + ".SetQuest(True)", record);
			Assert.Contains(strQuestArea + ".Build()", record);
		}
		// 400 tiles of the 200 x 200 tiles of a 400 m map
		Assert.Contains("Quest_Area_C.SetSize(0.01, 0.01)", record);
		// Counts the distinct indices 0 to 11 whose hill has a Build line, so 12 means every one
		// of the twelve was built; a further hill or a repeated Build would not change the count.
		Assert.Equal(12, Enumerable.Range(0, 12).Count(i => record.Contains("hill" + i + ".Build()")));
		Assert.Contains("GoldMine.PlaceAtLoc(0, 0.5, 0.5, 10)", record);
		Assert.Contains("predator.PlaceAtLoc(0, 0.5, 0.5, 4)", record);
		Assert.Contains("GenerateNuggetsAwayFromPlayer(Standard, player, questTargets, cliff, False)", record);
		// Each hunting area places a herd of the region's huntable animal.
		List<string> herds = record.Where(line => line.StartsWith("herd.AddItem(")).ToList();
		// With the default size the herd count is 6 * 2 - 1 = 11, which matches the Huge row
		// below, whose multiplier is also 2.
		Assert.Equal(11, herds.Count);
		// The herd size must be 6, 7 or 8, and the cluster distance 4.0f is printed as 4 by the
		// invariant culture.
		Assert.All(herds, line => Assert.Matches(@"^herd\.AddItem\(Deer, [678], 4\)$", line));
	}

	/// <summary>
	/// Each row gives the expected metres and the multiplier that scales the counts; for "large"
	/// with 4 that is 20 forests, 20 gold, 23 herds, 11 dangerous animals and 32 fish. The
	/// lowercase "large" row expects the large-map values.
	/// </summary>
	[Theory]
	[InlineData("Small", 322, 1)]
	[InlineData("large", 464, 4)]
	[InlineData("Huge", 400, 2)]
	public void Main_TakesTheMapSizeAndItsMultiplier(string strMapSize, int meters, int multiplier)
	{
		List<string> record = RunMain("mapSize", strMapSize);

		Assert.Contains("Info(Map size=" + meters + "m x " + meters + "m)", record);
		Assert.Equal(5 * multiplier, record.Count(line => line.StartsWith("forest") && line.EndsWith(".Build()")));
		Assert.Contains("GoldMine.PlaceAtLoc(0, 0.5, 0.5, " + 5 * multiplier + ")", record);
		Assert.Equal(6 * multiplier - 1, Count(record, "herd.PlaceInArea(0, hunting area, 1)"));
		Assert.Equal(3 * multiplier - 1, Count(record, "dangerous.PlaceAtLoc(0, 0.5, 0.5, 1)"));
		Assert.Contains("fish.PlaceAtLoc(0, 0.5, 0.5, " + 8 * multiplier + ")", record);
	}

	[Theory]
	[InlineData(20, 0)]
	[InlineData(32, 2)]
	[InlineData(3, 0)]
	[InlineData(55, 4)]
	public void Main_SetsThePlayerTierFromTheLevel(int playerLevel, int tier)
	{
		List<string> record = RunMain("playerLevel", playerLevel.ToString());

		// If the effect is missing, IndexOf gives -1, and the check then compares the record's
		// first two lines, so it still fails.
		int effect = record.IndexOf("AddTriggerEffect(Quest Var Set)");
		Assert.Equal(new[] {
			"Quest Var Set.SetTriggerEffectParam(QVName, GT_PlayerTier)",
			"Quest Var Set.SetTriggerEffectParamInt(Value, " + tier + ")"
		}, record.Skip(effect + 1).Take(2));
	}

	/// <summary>
	/// Calls the trigger helpers directly without Main, so the record holds only their lines, each
	/// parameter named after the effect added just before it.
	/// </summary>
	[Fact]
	public void TriggerEffects_RecordTheirEffectAndParametersInOrder()
	{
		RMScript script = new RMScript();
		// The enum has no members, so the field is cast from 3 and is expected back as the integer
		// 3.
		script.TriggerEffect_ModifyProtounit(1, "Villager", (ModifyProtoUnitFields)3, 0.5f);
		script.TriggerEffect_ArmyDeploy(1, 7, "Spearman", "Quest_Area_A", 4, "true");
		script.TriggerEffect_PlayerDestroyAllUnits(2);

		Assert.Equal(new[] {
			"AddTriggerEffect(Modify ProtoUnit)",
			"Modify ProtoUnit.SetTriggerEffectParamInt(PlayerID, 1)",
			"Modify ProtoUnit.SetTriggerEffectParam(ProtoUnit, Villager)",
			"Modify ProtoUnit.SetTriggerEffectParamInt(Field, 3)",
			"Modify ProtoUnit.SetTriggerEffectParamFloat(Delta, 0.5)",
			"Modify ProtoUnit.SetTriggerEffectParam(Relativity, Absolute)",
			"AddTriggerEffect(Army Deploy)",
			"Army Deploy.SetTriggerEffectParamArmy(SrcArmy, 1, 7)",
			"Army Deploy.SetTriggerEffectParam(ProtoName, Spearman)",
			"Army Deploy.SetTriggerEffectParam(Location, Quest_Area_A)",
			"Army Deploy.SetTriggerEffectParamInt(Count, 4)",
			"Army Deploy.SetTriggerEffectParamInt(Heading, 0)",
			"Army Deploy.SetTriggerEffectParam(Clear, true)",
			"AddTriggerEffect(Player Destroy All Units)",
			"Player Destroy All Units.SetTriggerEffectParamInt(Player, 2)"
		}, RandomMap.Record);
	}
}
