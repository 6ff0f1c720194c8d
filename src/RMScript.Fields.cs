using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    /// <summary>
    /// Terrain data by name, used for the terrain picker
    /// </summary>
    public Dictionary<string, TerrainData> terrainList = new Dictionary<string, TerrainData>();

    /// <summary>
    /// the list of animal collectives per region, used for the terrain picker
    /// </summary>
    public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType, AnimalCollective>();

    /// <summary>
    /// The picked terrain and its region's animals, set by GetTerrain
    /// </summary>
    private string waterType;
    private string baseMix;
    private string forestType;
    private string stragglerTreeType;
    private TerrainPickerRegionType region;
    private string huntableType;
    private string predatorType;
    private string dangerousType;
    private int suggestedPredatorNum;
    private int suggestedDangerousTypeNum;

    public RMScript()
    {
        terrainList["Greek Coast"] = new TerrainData
        {
            waterType = "Coastal Sea",
            baseMix = "Coastal Grass",
            forestType = "Olive Forest",
            stragglerTreeType = "Olive Tree",
            region = TerrainPickerRegionType.Mediterranean
        };
        animalList[TerrainPickerRegionType.Mediterranean] = new AnimalCollective
        {
            huntableType = "Deer",
            predatorType = "Wolf",
            dangerousType = "Boar",
            suggestedPredatorNum = 3,
            suggestedDangerousTypeNum = 2
        };
    }

    /// <summary>
    /// Sets the fields above from the named terrain and its region's animals
    /// </summary>
    private void GetTerrain(string strTerrainName)
    {
        TerrainData terrain = terrainList[strTerrainName];
        waterType = terrain.waterType;
        baseMix = terrain.baseMix;
        forestType = terrain.forestType;
        stragglerTreeType = terrain.stragglerTreeType;
        region = terrain.region;

        AnimalCollective animals = animalList[region];
        huntableType = animals.huntableType;
        predatorType = animals.predatorType;
        dangerousType = animals.dangerousType;
        suggestedPredatorNum = animals.suggestedPredatorNum;
        suggestedDangerousTypeNum = animals.suggestedDangerousTypeNum;
    }

    Class playerGroupingClass = new Class("player Grouping");

    private string m_PopupTextResourceBonus = "{61954}";
    private int m_CurrentCTTriggerIndex = 1001;
    private int m_CurrentCHTriggerIndex = 1001;
    private int m_TechStatusActive = 2;
    private int m_TechStatusObtainable = 1;

    private int[] m_TechData_Start = { 74, 113, 780, 833, 1916, 1420, 1576, 2364 };
    /// <summary>
    /// Eight rows, matching the eight entries of m_TechData_Start, with three identifiers each.
    /// Keep the champion and dummy tables the same shape so a row and column mean the same thing in
    /// all three.
    /// </summary>
    private int[,] m_TechData_Age = {
			{ 0, 1, 2 },
			{ 110, 111, 112 },
			{ 773, 774, 775 },
			{ 830, 831, 832 },
			{ 1917, 1918, 1919 },
			{ 1483, 1418, 1419 },
			{ 1573, 1574, 1575 },
			{ 2365, 2366, 2367 }
	};
    private int[,] m_TechData_ChampionAge =
        {
			{ 0, 1498,  1179 },
			{ 110, 111, 112 },
			{ 1777, 1499, 1181 },
			{ 1757, 1500, 1180 },
			{ 1917, 1992, 1993 },
			{ 1483, 1501, 1505 },
			{ 1744, 1646, 1648 },
			{ 2365, 2467, 2468 }
	};
    /// <summary>
    /// -1 marks a slot with no identifier.
    /// </summary>
    private int[,] m_TechData_DummyAge =
        {
			{ -1, -1, -1 },
			{ 442, 443, 444 },
			{ -1, -1, -1 },
			{ -1, -1, -1 },
			{ -1, -1, -1 },
			{ 1484, -1, -1 },
			{ -1, -1, -1 },
			{ -1, -1, -1 }
	};

    private int _gtCurrentTrackingIndex = 1001;
    private readonly int _gtLevelsPerTier = 5;
    private readonly int _gtMaxPlayerLevel = 40;
    /// <summary>
    /// The three nugget arrays are parallel, with five values each, so keep their lengths equal.
    /// </summary>
    private readonly float[] _gtNuggetHp = { 150, 180, 225, 450, 700 };
    private readonly float[] _gtNuggetMeleeDps = { 0.18f, 0.18f, 0.27f, 0.55f, 0.700f };
    private readonly float[] _gtNuggetRangedDps = { 0.15f, 0.15f, 0.27f, 0.55f, 0.700f };
    private readonly string _gtPlayerTier = "GT_PlayerTier";
    private readonly int _gtStartingPlayerLevel = 20;

    /// <summary>
    /// 0 at the starting level, one more every _gtLevelsPerTier levels: a step of the nugget tables.
    /// </summary>
    private int m_PlayerTier = 0;

    /// <summary>
    /// Works out the player's tier from the variable "playerLevel", held within the starting and
    /// maximum levels.
    /// </summary>
    private void UtilsGT_PreInit()
    {
        int playerLevel = Math.Clamp(VariableGet("playerLevel", _gtStartingPlayerLevel), _gtStartingPlayerLevel, _gtMaxPlayerLevel);
        m_PlayerTier = (playerLevel - _gtStartingPlayerLevel) / _gtLevelsPerTier;
    }

    /// <summary>
    /// Hands the player's tier to the quest code.
    /// </summary>
    private void UtilsGT_Init()
    {
        TriggerEffect_QuestVarSet(_gtPlayerTier, m_PlayerTier);
    }


    private string m_DefaultTerrain = "Greek Coast";
    private string m_MapSize = "Standard";
    private string m_MapType = "water";
    /// <summary>
    /// Each tile count pairs with the multiplier of the same suffix: 26000 with 1, 40000 with 2,
    /// 54000 with 4.
    /// </summary>
    private int m_PlayerTiles = 40000;
    private int m_PlayerTilesS = 26000;
    private int m_PlayerTilesL = 54000;
    private int m_MapSizeMultiplier = 2;
    private int m_MapSizeMultiplierS = 1;
    private int m_MapSizeMultiplierL = 4;

    /// <summary>
    /// Forest patches that failed to build in a row
    /// </summary>
    private int m_FailCount = 0;
}
