/*
 * Builds a random map and defines helpers for scripted trigger effects. Each TriggerEffect_
 * wrapper calls AddTriggerEffect with an effect name and then sets that effect's parameters by
 * exact key, so the key strings must match what the effect expects. Main reads the map size
 * variable and sizes a square map that starts as water. It then builds land and quest areas,
 * places players and quest targets, and fills the map with hills, forests, mines, animals,
 * berries, trees, fish and nuggets. Shared Class objects and distance constraints tie these
 * placement steps together, and SetStatusText reports progress from 0.01 to 1.0.
 */
using System;

//==============================================================================
// RMScript Class
//==============================================================================
public partial class RMScript : RandomMap
{
	/// <summary>
	/// Adds an AI defend plan for one army, which is identified by its owning player ID and army ID
	/// through SetTriggerEffectParamArmy. The area is passed as a position string rather than
	/// coordinates, and the engage range, evaluation frequency and gather distance are written
	/// under their own keys.
	/// </summary>
	public void TriggerEffect_AICreateDefendPlan(int armyPlayerID, int armyID, string strPlanName, string strPos, float engageRange, int evaluationFrequency, float gatherDist)
	{
		AddTriggerEffect("AI Create Defend Plan");
		SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
		SetTriggerEffectParam("PlanName", strPlanName);
		SetTriggerEffectParam("Area", strPos);
		SetTriggerEffectParamFloat("EngageRange", engageRange);
		SetTriggerEffectParamInt("EvaluationFrequency", evaluationFrequency);
		SetTriggerEffectParamFloat("GatherDistance", gatherDist);
	}

	/// <summary>
	/// Adds an echo effect for the quest variable named by strQuestVar; the name is its only
	/// parameter.
	/// </summary>
	public void TriggerEffect_QuestVarEcho(string strQuestVar)
	{
		AddTriggerEffect("Quest Var Echo");
		SetTriggerEffectParam("QVName", strQuestVar);
	}
	/// <summary>
	/// Passes the operator string through unchanged under the "Oper" key, so the caller must supply
	/// an operator the effect recognises; val is written as an integer.
	/// </summary>
	public void TriggerEffect_QuestVarModify(string strQuestVar, string strOp, int val)
	{
		AddTriggerEffect("Quest Var Modify");
		SetTriggerEffectParam("QVName", strQuestVar);
		SetTriggerEffectParam("Oper", strOp);
		SetTriggerEffectParamInt("Value", val);
	}
	/// <summary>
	/// Sets a quest variable to an integer using the same "QVName" key as the echo and modify
	/// wrappers, so all three refer to a variable by the same name.
	/// </summary>
	public void TriggerEffect_QuestVarSet(string strQuestVar, int val)
	{
		AddTriggerEffect("Quest Var Set");
		SetTriggerEffectParam("QVName", strQuestVar);
		SetTriggerEffectParamInt("Value", val);
	}

	/// <summary>
	/// Fails one named objective of the quest chosen by questID; the complete wrapper below takes
	/// the same two parameters under the same keys.
	/// </summary>
	public void TriggerEffect_QuestObjectiveFail(int questID, string strObjectiveName)
	{
		AddTriggerEffect("Quest Objective : Fail");
		SetTriggerEffectParamInt("QuestID", questID);
		SetTriggerEffectParam("ObjectiveName", strObjectiveName);
	}
	public void TriggerEffect_QuestObjectiveComplete(int questID, string strObjectiveName)
	{
		AddTriggerEffect("Quest Objective : Complete");
		SetTriggerEffectParamInt("QuestID", questID);
		SetTriggerEffectParam("ObjectiveName", strObjectiveName);
	}
	/// <summary>
	/// Forbids and disables a proto unit for one player; TriggerEffect_UnforbidAndEnableUnit below
	/// uses identical keys to reverse it.
	/// </summary>
	public void TriggerEffect_ForbidAndDisableUnit(int playerID, string strUnit)
	{
		AddTriggerEffect("Forbid and Disable Unit");
		SetTriggerEffectParamInt("PlayerID", playerID);
		SetTriggerEffectParam("ProtoUnit", strUnit);
	}
	public void TriggerEffect_ModifyUnit()
	{
	}
	/// <summary>
	/// Shorter overload that forwards to the five-argument version with relativity "Absolute", so
	/// delta is treated as an absolute value unless the caller picks another relativity.
	/// </summary>
	public void TriggerEffect_ModifyProtounit(int playerID, string strUnit, ModifyProtoUnitFields field, float delta)
	{
		TriggerEffect_ModifyProtounit(playerID, strUnit, field, delta, "Absolute");
	}
	/// <summary>
	/// The ModifyProtoUnitFields value is cast to int before it is stored, so the numeric values of
	/// that enum are what reach the effect.
	/// </summary>
	public void TriggerEffect_ModifyProtounit(int playerID, string strUnit, ModifyProtoUnitFields field, float delta, string strRelativity)
	{
		AddTriggerEffect("Modify ProtoUnit");
		SetTriggerEffectParamInt("PlayerID", playerID);
		SetTriggerEffectParam("ProtoUnit", strUnit);
		SetTriggerEffectParamInt("Field", (int)field);
		SetTriggerEffectParamFloat("Delta", delta);
		SetTriggerEffectParam("Relativity", strRelativity);
	}
	public void TriggerEffect_UnforbidAndEnableUnit(int playerID, string strUnit)
	{
		AddTriggerEffect("Unforbid and Enable Unit");
		SetTriggerEffectParamInt("PlayerID", playerID);
		SetTriggerEffectParam("ProtoUnit", strUnit);
	}

	/// <summary>
	/// Keys the player as "Player", not "PlayerID" as most other wrappers do, and the two destroy
	/// wrappers below do the same; the key has to match each effect's own parameter name.
	/// </summary>
	public void TriggerEffect_SetPlayerDefeated(int playerID)
	{
		AddTriggerEffect("Set Player Defeated");
		SetTriggerEffectParamInt("Player", playerID);
	}

	public void TriggerEffect_PlayerDestroyAllUnits(int playerID)
	{
		AddTriggerEffect("Player Destroy All Units");
		SetTriggerEffectParamInt("Player", playerID);
	}
	public void TriggerEffect_PlayerDestroyAllBuildings(int playerID)
	{
		AddTriggerEffect("Player Destroy All Buildings");
		SetTriggerEffectParamInt("Player", playerID);
	}
	/// <summary>
	/// The flash flag is passed as a string instead of a bool, as are the other strBool parameters
	/// in this class, so the caller supplies its text form.
	/// </summary>
	public void TriggerEffect_FlareMinimap(int playerID, float duration, string strPos, string strFlashBool)
	{
		AddTriggerEffect("Flare Minimap");

		SetTriggerEffectParamInt("PlayerID", playerID);
		SetTriggerEffectParamFloat("Duration", duration);
		SetTriggerEffectParam("Position", strPos);
		SetTriggerEffectParam("Flash", strFlashBool);
	}
	/// <summary>
	/// Flashes a named UI element up to flashLimit times, with the colour given as three separate
	/// float channels.
	/// </summary>
	public void TriggerEffect_FlashUI(string strName, int flashLimit, float colorR, float colorG, float colorB)
	{
		AddTriggerEffect("Flash UI");
		SetTriggerEffectParam("Name", strName);
		SetTriggerEffectParamInt("FlashLimit", flashLimit);
		SetTriggerEffectParamFloat("ColorR", colorR);
		SetTriggerEffectParamFloat("ColorG", colorG);
		SetTriggerEffectParamFloat("ColorB", colorB);
	}
	/// <summary>
	/// Adds a named counter timer. startTime and endTime are written as the "Start" and "Stop"
	/// integers, and eventID is attached along with the message.
	/// </summary>
	public void TriggerEffect_CounterAddTimer(string strName, int startTime, int endTime, string strMsg, int eventID)
	{
		AddTriggerEffect("Counter:Add Timer");
		SetTriggerEffectParam("Name", strName);
		SetTriggerEffectParamInt("Start", startTime);
		SetTriggerEffectParamInt("Stop", endTime);
		SetTriggerEffectParam("Msg", strMsg);
		SetTriggerEffectParamInt("Event", eventID);
	}
	/// <summary>
	/// Switches to the named lighting set, fading over fadeTime.
	/// </summary>
	public void TriggerEffect_SetLighting(string setName, float fadeTime)
	{
		AddTriggerEffect("Set Lighting");
		SetTriggerEffectParam("SetName", setName);
		SetTriggerEffectParamFloat("FadeTime", fadeTime);
	}
	/// <summary>
	/// Orders the given army to build the proto unit at the position string stored as "DstPoint".
	/// </summary>
	public void TriggerEffect_ArmyBuildBuilding(int armyPlayerID, int armyID, string strUnit, string strPos)
	{
		AddTriggerEffect("Army Build Building");
		SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
		SetTriggerEffectParam("ProtoUnit", strUnit);
		SetTriggerEffectParam("DstPoint", strPos);
	}
	/// <summary>
	/// Flashes every member of the identified army for the given duration.
	/// </summary>
	public void TriggerEffect_ArmyFlash(int armyPlayerID, int armyID, float duration)
	{
		AddTriggerEffect("Army Flash");
		SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
		SetTriggerEffectParamFloat("Duration", duration);
	}
	/// <summary>
	/// Converts the army to playerIDConvert; the army's current owner still comes from
	/// armyPlayerID.
	/// </summary>
	public void TriggerEffect_ArmyConvert(int armyPlayerID, int armyID, int playerIDConvert)
	{
		AddTriggerEffect("Army Convert");
		SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
		SetTriggerEffectParamInt("PlayerID", playerIDConvert);
	}
	/// <summary>
	/// Moves an army to a destination. Whether the move is an attack move is passed as a string.
	/// </summary>
	public void TriggerEffect_ArmyMove(int armyPlayerID, int armyID, string strDestPos, string strBoolAttackMove)
	{
		AddTriggerEffect("Army Move");
		SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
		SetTriggerEffectParam("DstPoint", strDestPos);
		SetTriggerEffectParam("AttackMove", strBoolAttackMove);
	}
	/// <summary>
	/// Same as the four-argument ArmyMove but also stores eventID, which the shorter overload never
	/// sets.
	/// </summary>
	public void TriggerEffect_ArmyMove(int armyPlayerID, int armyID, string strDestPos, string strBoolAttackMove, int eventID)
	{
		AddTriggerEffect("Army Move");
		SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
		SetTriggerEffectParam("DstPoint", strDestPos);
		SetTriggerEffectParam("AttackMove", strBoolAttackMove);
		SetTriggerEffectParamInt("EventID", eventID);
	}
	/// <summary>
	/// Deploys with heading 0 by forwarding to the overload that takes an explicit heading.
	/// </summary>
	public void TriggerEffect_ArmyDeploy(int armyPlayerID, int armyID, string strUnit, string strPos, int count, string strBoolClear)
	{
		TriggerEffect_ArmyDeploy(armyPlayerID, armyID, strUnit, strPos, count, 0, strBoolClear);
	}
	/// <summary>
	/// Writes the unit under "ProtoName" and the position under "Location", the same keys the
	/// unit-create wrappers use, plus a count, a heading and a clear flag given as a string.
	/// </summary>
	public void TriggerEffect_ArmyDeploy(int armyPlayerID, int armyID, string strUnit, string strPos, int count, int heading, string strBoolClear)
	{
		AddTriggerEffect("Army Deploy");
		SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
		SetTriggerEffectParam("ProtoName", strUnit);
		SetTriggerEffectParam("Location", strPos);
		SetTriggerEffectParamInt("Count", count);
		SetTriggerEffectParamInt("Heading", heading);
		SetTriggerEffectParam("Clear", strBoolClear);
	}
	/// <summary>
	/// The stance is passed as a string and stored without being checked.
	/// </summary>
	public void TriggerEffect_ArmySetStance(int armyPlayerID, int armyID, string stanceStr)
	{
		AddTriggerEffect("Army Set Stance");
		SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
		SetTriggerEffectParam("Stance", stanceStr);
	}
	/// <summary>
	/// Sets diplomacy status between two players; the one-way wrapper below takes the same
	/// arguments but uses a different effect name.
	/// </summary>
	public void TriggerEffect_Diplomacy(int player1ID, string strStatus, int player2ID)
	{
		AddTriggerEffect("Diplomacy");
		SetTriggerEffectParamInt("Player1", player1ID);
		SetTriggerEffectParam("Status", strStatus);
		SetTriggerEffectParamInt("Player2", player2ID);
	}
	public void TriggerEffect_DiplomacyOneWay(int player1ID, string strStatus, int player2ID)
	{
		AddTriggerEffect("Diplomacy One Way");
		SetTriggerEffectParamInt("Player1", player1ID);
		SetTriggerEffectParam("Status", strStatus);
		SetTriggerEffectParamInt("Player2", player2ID);
	}
	/// <summary>
	/// Grants an integer amount of the resource named by strResource to one player.
	/// </summary>
	public void TriggerEffect_GrantResources(int playerID, string strResource, int amount)
	{
		AddTriggerEffect("Grant Resources");
		SetTriggerEffectParamInt("PlayerID", playerID);
		SetTriggerEffectParam("ResName", strResource);
		SetTriggerEffectParamInt("Amount", amount);
	}
	/// <summary>
	/// Creates a named revealer at a position with a line-of-sight distance. The same name is what
	/// TriggerEffect_RevealerSetActiveState uses to find it later.
	/// </summary>
	public void TriggerEffect_RevealerCreate(int playerID, string strRevealerName, string strPos, float distLOS, string strBoolBlackmapOnly)
	{
		AddTriggerEffect("Revealer : Create");
		SetTriggerEffectParamInt("PlayerID", playerID);
		SetTriggerEffectParam("RevealerName", strRevealerName);
		SetTriggerEffectParam("RevealerLoc", strPos);
		SetTriggerEffectParamFloat("RevealerLOS", distLOS);
		SetTriggerEffectParam("BlackmapOnly", strBoolBlackmapOnly);
	}
	/// <summary>
	/// Turns the revealer with this name on or off; the state is given as a string.
	/// </summary>
	public void TriggerEffect_RevealerSetActiveState(string strRevealerName, string strBool)
	{
		AddTriggerEffect("Revealer : Set Active State");
		SetTriggerEffectParam("RevealerName", strRevealerName);
		SetTriggerEffectParam("ActiveState", strBool);
	}
	/// <summary>
	/// Calls the AI function named strFuncName for one player with a single integer parameter.
	/// </summary>
	public void TriggerEffect_AIFunc(int playerID, string strFuncName, int parameter)
	{
		AddTriggerEffect("AI Func");
		SetTriggerEffectParamInt("PlayerID", playerID);
		SetTriggerEffectParam("FnName", strFuncName);
		SetTriggerEffectParamInt("Parameter", parameter);
	}
	/// <summary>
	/// Creates count units of one proto at a location with a heading, while
	/// TriggerEffect_UnitCreate below creates one unit and sets no heading.
	/// </summary>
	public void TriggerEffect_UnitCreateMulti(int playerID, string strUnit, string strPos, int count, int heading)
	{
		AddTriggerEffect("Unit Create Multi");
		SetTriggerEffectParamInt("PlayerID", playerID);
		SetTriggerEffectParam("ProtoName", strUnit);
		SetTriggerEffectParam("Location", strPos);
		SetTriggerEffectParamInt("Count", count);
		SetTriggerEffectParamInt("Heading", heading);
	}
	public void TriggerEffect_UnitCreate(int playerID, string strUnit, string strPos)
	{
		AddTriggerEffect("Unit Create");
		SetTriggerEffectParamInt("PlayerID", playerID);
		SetTriggerEffectParam("ProtoName", strUnit);
		SetTriggerEffectParam("Location", strPos);
	}
	/// <summary>
	/// Tech and status are both plain integers, so the caller must pass the engine's IDs and status
	/// values.
	/// </summary>
	public void TriggerEffect_SetTechStatus(int playerID, int techID, int statusToSet)
	{
		AddTriggerEffect("Set Tech Status");
		SetTriggerEffectParamInt("PlayerID", playerID);
		SetTriggerEffectParamInt("TechID", techID);
		SetTriggerEffectParamInt("Status", statusToSet);
	}
	/// <summary>
	/// The argument is named triggerID but is written under the "EventID" key.
	/// </summary>
	public void TriggerEffect_FireEvent(int triggerID)
	{
		AddTriggerEffect("Fire Event");
		SetTriggerEffectParamInt("EventID", triggerID);
	}
	/// <summary>
	/// Both fog and black map switches are strings written under "Fog" and "Black".
	/// </summary>
	public void TriggerEffect_RenderFogBlackMap(string boolShowFog, string boolShowBlackMap)
	{
		AddTriggerEffect("Render Fog/Black Map");
		SetTriggerEffectParam("Fog", boolShowFog);
		SetTriggerEffectParam("Black", boolShowBlackMap);
		
	}
	public void TriggerEffect_PlaySoundSet(string strSetName)
	{
		AddTriggerEffect("Play SoundSet");
		SetTriggerEffectParam("SetName", strSetName);
	}
	/// <summary>
	/// Uses SetTriggerEffectParamUnit so the source is a single unit ID rather than an army.
	/// </summary>
	public void TriggerEffect_AttachEffect(int unitID, string filename)
	{
		AddTriggerEffect("Attach Effect");
		SetTriggerEffectParamUnit("SrcObject", unitID);
		SetTriggerEffectParam("Filename", filename);
	}

	//==============================================================================
	// Main
	//==============================================================================
	public override void Main()
	{

		// Pre-initialization configuration from variables
		UtilsGT_PreInit();

		//==============================================================================
		// Size Settings
		//==============================================================================
		RandomMap.SetStatusText("", 0.01f);

		// Get the map size
		m_MapSize = VariableGet( "mapSize", m_MapSize );

		// Set size stuff
		if (String.Compare(m_MapSize, "Small", true) == 0)
		{
			// The comparisons ignore case. Any size other than Small or Large leaves m_PlayerTiles
			// and m_MapSizeMultiplier at the values they already held.
			m_PlayerTiles = m_PlayerTilesS;
			m_MapSizeMultiplier = m_MapSizeMultiplierS;
		}
		else if (String.Compare(m_MapSize, "Large", true) == 0)
		{
			m_PlayerTiles = m_PlayerTilesL;
			m_MapSizeMultiplier = m_MapSizeMultiplierL;
		}

		//Default terrain
		int size = (int)(2*Math.Sqrt(m_PlayerTiles));
		// Side length is twice the square root of the player tile total, cut down to an int; for
		// example, 10000 tiles gives 2 × 100 = 200 metres per side.
		Info( "Map size="+size+"m x "+size+"m" );
		SetMapSize(size, size);

		// The map is set to water next, so everything after this builds on a water base; the
		// continent, peninsula and quest areas A and B raise their ground to base height 4.
		GetTerrain(m_DefaultTerrain);
		RandomMap.InitializeAsWater(waterType, 5.0f, 2.0f);
		RandomMap.SetMapType(m_MapType);

		RandomMap.SetStatusText("", 0.1f);

		//==============================================================================
		// Initialize Type and class structures
		//==============================================================================
		// Player classes
		Class ClassPlayer = new Class("player");
		Class ClassCliff = new Class("cliff");
		Class ClassForest = new Class("forest");
		Class ClassWater = new Class("Water");
		Class ClassQuestTargets = new Class("questTargets");
		Class ClassHill = new Class("hill");
		Class ClassPlayerIsland = new Class("player island");

		//==============================================================================
		// Initialize constraints
		//==============================================================================
		// General
		ClassDistanceConstraint AvoidAllConstraint = new ClassDistanceConstraint("avoid all", Class.All, 2);
		// This constraint and LandConstraint below use the same "Land" terrain and the same
		// distance of 3; they differ only in the boolean flag.
		TerrainDistanceConstraint WaterConstraint = new TerrainDistanceConstraint("avoid water", "Land", false, 3.0f);
		TerrainDistanceConstraint LandConstraint = new TerrainDistanceConstraint("land constraint", "Land", true, 3.0f);
		ClassDistanceConstraint ForestConstraint = new ClassDistanceConstraint("avoid forest", ClassForest, 5);
		// Keeps the objects that use it 35 metres from the player class, which players join
		// through CreatePlayerAreas.
		ClassDistanceConstraint KeepAwayConstraint = new ClassDistanceConstraint("keep away from the player", ClassPlayer, 35);
		// Two distances to the same quest target class: most placements only keep 5 metres from
		// quest targets, but predators use the 30-metre version.
		ClassDistanceConstraint nearQuestTargetConstraint = new ClassDistanceConstraint("quest target constraint", ClassQuestTargets, 5.0f);
		ClassDistanceConstraint farQuestTargetConstraint = new ClassDistanceConstraint("quest target constraint far", ClassQuestTargets, 30.0f);
		ClassDistanceConstraint cliffConstraint = new ClassDistanceConstraint("avoid cliffs", ClassCliff, 5);
		ClassDistanceConstraint playerIslandConstraint = new ClassDistanceConstraint("avoid playerIsland",  ClassPlayerIsland, 15);

			// ObjectDefs
		TypeDistanceConstraint forestResourceConstraint = new TypeDistanceConstraint("forest", "resource", 4.0f);
		// Forest patches keep 40 from each other through this constraint, while the 5-metre
		// ForestConstraint above is never added to anything below.
		ClassDistanceConstraint forestConstraint = new ClassDistanceConstraint("forest vs forest", ClassForest, 40);
		TypeDistanceConstraint goldMinesConstraint = new TypeDistanceConstraint("gold vs gold", "MineGold", 75);
		TypeDistanceConstraint stoneMinesConstraint = new TypeDistanceConstraint("stone vs stone", "MineStone", 75);
		TypeDistanceConstraint deerConstraint = new TypeDistanceConstraint("deer vs deer", huntableType, 25);
		// The three deer separation constraints each get a buffer distance of 10 on top of their
		// own base distance.
		TypeDistanceConstraint deerVsGoldConstraint = new TypeDistanceConstraint("deer vs gold", "gold", 5.0f);
		deerVsGoldConstraint.SetBufferDistance(10.0f);
		TypeDistanceConstraint deerVsStoneConstraint = new TypeDistanceConstraint("deer vs stone", "stone", 5.0f);
		deerVsStoneConstraint.SetBufferDistance(10.0f);
		TypeDistanceConstraint deerVsTreeConstraint = new TypeDistanceConstraint("deer vs tree", "tree", 6.0f);
		deerVsTreeConstraint.SetBufferDistance(10.0f);
		TypeDistanceConstraint fishConstraint = new TypeDistanceConstraint("fish vs fish", "Resource_Fish", 30);
		// Nearshore fish are the only objects given this maximum distance to Land, which keeps
		// them within 6 of it.
		TerrainMaxDistanceConstraint fishLandConstraint = new TerrainMaxDistanceConstraint("fish Near Shore", "Land", true, 6.0f);
		TypeDistanceConstraint berriesConstraint = new TypeDistanceConstraint("berry vs berry", "BerryBush", 40);
		ClassDistanceConstraint berryForestConstraint = new ClassDistanceConstraint("berry vs forest", ClassForest, 4);
		ClassDistanceConstraint hillConstraint = new ClassDistanceConstraint("hill v hill", ClassHill, 25);
		TypeDistanceConstraint predatorConstraint = new TypeDistanceConstraint("predator vs predator", predatorType, 80.0f);
		ClassDistanceConstraint predatorForestConstraint = new ClassDistanceConstraint("predator vs forest", ClassForest, 10.0f);
		TypeDistanceConstraint dangerousConstraint = new TypeDistanceConstraint("dangerous vs dangerous", dangerousType, 60);
		ClassDistanceConstraint dangerousForestConstraint = new ClassDistanceConstraint("dangerous vs forest", ClassForest, 10.0f);

		//==============================================================================
		// Build Map
		//============================================================================== 
		RandomMap.SetStatusText("", 0.3f);

		// Initial areas
		Area areaSouthContinent = new Area("south continent");
		// The south continent covers 0.14 of the map. Its influence segment runs from (0, 0.2) to
		// (0.2, 0), across the corner next to its location at (0.1, 0.1).
		areaSouthContinent.SetSize(0.14f, 0.14f);
		areaSouthContinent.SetBaseHeight(4.0f);
		areaSouthContinent.SetHeightBlend(3);
		areaSouthContinent.SetMix(baseMix);
		areaSouthContinent.AddInfluenceSegment(0, 0.2f, 0.2f, 0);
		areaSouthContinent.SetLocation(0.1f, 0.1f);
		areaSouthContinent.SetCoherence(0.8f);
		areaSouthContinent.SetSmoothDistance(10);
		// Only the south continent turns off the world circle constraint, so it may spread into
		// the corner.
		areaSouthContinent.SetObeyWorldCircleConstraint(false);
		areaSouthContinent.Build();

		Area areaPeninsula = new Area("center peninsula");
		areaPeninsula.SetSize(0.22f, 0.22f);
		areaPeninsula.SetBaseHeight(4.0f);
		areaPeninsula.SetHeightBlend(3);
		areaPeninsula.SetMix(baseMix);
		// Three segments shape the peninsula: a diagonal from (0.25, 0.75) to (0.75, 0.25), plus
		// one arm from each end toward the map edge.
		areaPeninsula.AddInfluenceSegment(0.25f, 0.75f, 0.75f, 0.25f);
		areaPeninsula.AddInfluenceSegment(0.25f, 0.75f, 0f, 0.8f);
		areaPeninsula.AddInfluenceSegment(0.75f, 0.25f, 0.8f, 0f);
		areaPeninsula.SetLocation(0.47f, 0.47f);
		areaPeninsula.SetCoherence(0.8f);
		areaPeninsula.SetSmoothDistance(10);
		areaPeninsula.Build();

		// Player area - scalable
		RandomMap.SetPlacementTeam(0);
		// Players are placed around a circle of radius 0.45 centred at (0.45, 0.45), limited to
		// the 0.59–0.66 section for team 0, and then each gets an area tagged with ClassPlayer.
		RandomMap.SetPlacementSection(0.59f, 0.66f);
		RandomMap.PlacePlayersCircular(0.45f, 0.45f, 0.0f);
		CreatePlayerAreas(ClassPlayer, 100, false);

		RandomMap.SetStatusText("", 0.4f);

		// Quest areas A and B copy the terrain mix and base height 4 of the land areas. C, D and E
		// below are sized at 400 tiles with coherence 1.0 and set neither mix nor height.
		Area quest1 = new Area("Quest_Area_A");
		quest1.SetQuest(true);
		quest1.SetMix(baseMix);
		quest1.SetBaseHeight(4.0f);
		quest1.SetSize(0.03f, 0.03f);
		quest1.SetLocation(0.6f, 0.85f);
		quest1.SetSmoothDistance(5);
		quest1.SetCoherence(0.7f);
		quest1.Build();

		Area quest2 = new Area("Quest_Area_B");
		quest2.SetQuest(true);
		quest2.SetMix(baseMix);
		quest2.SetBaseHeight(4.0f);
		quest2.SetSize(0.03f, 0.03f);
		quest2.SetLocation(0.85f, 0.6f);
		quest2.SetSmoothDistance(5);
		quest2.SetCoherence(0.7f);
		quest2.Build();

		Area quest3 = new Area("Quest_Area_C");
		quest3.SetQuest(true);
		quest3.SetSize(AreaTilesToFraction(400), AreaTilesToFraction(400));
		quest3.SetLocation(0.48f, 0.48f);
		quest3.SetCoherence(1.0f);
		quest3.Build();

		Area quest4 = new Area("Quest_Area_D");
		quest4.SetQuest(true);
		quest4.SetSize(AreaTilesToFraction(400), AreaTilesToFraction(400));
		quest4.SetLocation(0.35f, 0.35f);
		quest4.SetCoherence(1.0f);
		quest4.Build();

		Area quest5 = new Area("Quest_Area_E");
		quest5.SetQuest(true);
		quest5.SetSize(AreaTilesToFraction(400), AreaTilesToFraction(400));
		quest5.SetLocation(0.65f, 0.65f);
		quest5.SetCoherence(1.0f);
		quest5.Build();

		// Quest targets in A, B and C must avoid water; only A and B are also forced to their
		// area's centre. These settings are made before PlaceExternalObjects, which places targets
		// into ClassQuestTargets with a distance of 0.
		AddQuestTargetConstraint("Quest_Area_A", WaterConstraint);
		AddQuestTargetConstraint("Quest_Area_B", WaterConstraint);
		AddQuestTargetConstraint("Quest_Area_C", WaterConstraint);
		SetQuestTargetPlaceAtCenter("Quest_Area_A", true);
		SetQuestTargetPlaceAtCenter("Quest_Area_B", true);
		// Quest targets must be placed before the loops below, because the near and far quest
		// target constraints measure distance from ClassQuestTargets.
		PlaceExternalObjects(ClassQuestTargets, 0.0f);

		//==============================================================================
		// Post-early initialization configuration from variables
		//==============================================================================
		UtilsGT_Init();

		//==============================================================================
		// Generate the map by placing areas, features, and units
		//==============================================================================

		RandomMap.SetStatusText("", 0.5f);

		// Hills
		for ( int i = 0; i < 12; i++ )
		{
			// Each of the 12 hills gets a unique name from the loop index, and Build's result is
			// ignored, so a hill that cannot be placed is simply skipped.
			Area hill = new Area("hill" + i);
			
			// Variable sized hill
			int hillTiles = RandomMap.RandInt(100,400);
			float hillFraction = RandomMap.AreaTilesToFraction(hillTiles);
			hill.SetSize(hillFraction, hillFraction);

			hill.SetCoherence(RandomMap.RandFloat(0.7f, 0.9f));
			hill.SetSmoothDistance(RandomMap.RandInt(5, 10));
			hill.SetMinBlobs(2);
			hill.SetMaxBlobs(4);
			hill.SetMinBlobDistance(5.0f);
			hill.SetMaxBlobDistance(15.0f);

			// The height ceiling grows from 2 to 4 as the hill grows from 100 to 400 tiles. For
			// example, 250 tiles gives 2 + 2 × 150 / 300 = 3, so the height is drawn from 2 to 3;
			// at 100 tiles the range collapses to 2.
			float baseHeightMax = 2.0f + 2.0f * (hillTiles - 100) / 300;
			float baseHeight = RandomMap.RandFloat(2.0f, baseHeightMax);
			hill.SetBaseHeight(baseHeight);

			hill.SetElevationType(ElevationType.ELEVATION_HILL);
			hill.SetElevationEdgeFalloffDist(6.0f);
			// Height is relative to the ground beneath, so a hill on land raised to 4 sits above
			// that level.
			hill.SetElevationRelative(true);
			hill.SetHeightBlend( 2 );

			hill.SetWarnFailure(false);
			hill.AddConstraint(hillConstraint);
			hill.AddConstraint(WaterConstraint);
			hill.AddConstraint(nearQuestTargetConstraint);
			hill.AddToClass(ClassHill);
			
			hill.Build();
		}

		RandomMap.SetStatusText("", 0.6f);

		// Create forests
		int forestGroups = 5 * m_MapSizeMultiplier;

		// Attempts up to 5 × m_MapSizeMultiplier forest patches, each sized between 100 and 200
		// tiles.
		for ( int i = 0; i < forestGroups; i++ )
		{
			Area patch = new Area("forest" + i);
			patch.SetWarnFailure(false);
			patch.SetSize(RandomMap.AreaTilesToFraction(100), RandomMap.AreaTilesToFraction(200));
			patch.SetForestType(forestType);
			patch.SetForestDensity(1.0f);
			patch.SetForestClumpiness(0.4f);
			patch.SetForestUnderbrush(0.0f);
			patch.SetMinBlobs(2);
			patch.SetMaxBlobs(4);
			patch.SetMinBlobDistance(5.0f);
			patch.SetMaxBlobDistance(20.0f);
			patch.SetCoherence(0.5f);
			patch.SetSmoothDistance(5);
			patch.AddToClass(ClassForest);
			patch.AddConstraint(AvoidAllConstraint);
			patch.AddConstraint(WaterConstraint);
			patch.AddConstraint(cliffConstraint);
			patch.AddConstraint(forestConstraint);
			patch.AddConstraint(forestResourceConstraint);
			patch.AddConstraint(nearQuestTargetConstraint);
			// m_FailCount counts consecutive failed builds and is reset by any success. The loop
			// stops once the count reaches 5, so starting from 0 it takes five failures in a row
			// to end it early.
			if (patch.Build() == false) 
			{
				m_FailCount++;
				if (m_FailCount < 5) 
				{
					continue;
				}
				else 
				{
					break;
				}
			}
			else
			{
				m_FailCount = 0;
			}
		}

		RandomMap.SetStatusText("", 0.7f);

		// Create gold
		int goldAmount = 5 * m_MapSizeMultiplier;
		ObjectDef goldMines = new ObjectDef("GoldMine");
		goldMines.AddItem("MineGold", 1, 0.0f);
		goldMines.SetMinDistance(0);
		// Each mine group can fall up to half the map width from the centre point (0.5, 0.5),
		// which covers the whole square map; the other object groups below use the same range.
		goldMines.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
		goldMines.AddConstraint(AvoidAllConstraint);
		goldMines.AddConstraint(WaterConstraint);
		goldMines.AddConstraint(cliffConstraint);
		goldMines.AddConstraint(nearQuestTargetConstraint);
		goldMines.AddConstraint(goldMinesConstraint);
		// Places 5 × m_MapSizeMultiplier gold mines, each kept 75 from other MineGold; stone below
		// uses the same count and spacing.
		goldMines.PlaceAtLoc(0, 0.5f, 0.5f, goldAmount);

		// Create stone
		int stoneAmount = 5 * m_MapSizeMultiplier;
		ObjectDef stoneMines = new ObjectDef("StoneMine");
		stoneMines.AddItem("MineStone", 1, 0.0f);
		stoneMines.SetMinDistance(0);
		stoneMines.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
		stoneMines.AddConstraint(AvoidAllConstraint);
		stoneMines.AddConstraint(WaterConstraint);
		stoneMines.AddConstraint(cliffConstraint);
		stoneMines.AddConstraint(nearQuestTargetConstraint);
		stoneMines.AddConstraint(stoneMinesConstraint);
		stoneMines.PlaceAtLoc(0, 0.5f, 0.5f, stoneAmount);

		RandomMap.SetStatusText("", 0.8f);

		// Deer
		int huntSize = RandomMap.RandInt(6,8);

		// The index starts at 1, so this creates 6 × m_MapSizeMultiplier − 1 hunting areas, for
		// example 5 when the multiplier is 1. Every area reuses the single herd size drawn before
		// the loop.
		for (int i = 1; i < 6 * m_MapSizeMultiplier; i++)
		{
			GenericHuntingArea huntingArea = new GenericHuntingArea(region, huntableType, huntSize);

			huntingArea.MainArea.AddConstraint(nearQuestTargetConstraint);
			huntingArea.MainArea.AddConstraint(deerConstraint);
			huntingArea.MainArea.AddConstraint(deerVsGoldConstraint);
			huntingArea.MainArea.AddConstraint(deerVsStoneConstraint);
			huntingArea.MainArea.AddConstraint(deerVsTreeConstraint);
			huntingArea.MainArea.AddConstraint(cliffConstraint);
			huntingArea.MainArea.AddConstraint(WaterConstraint);

			huntingArea.Place();
		}

		RandomMap.SetStatusText("", 0.83f);

		//Quest Animals that can turn on player - guards outside the player area
		ObjectDef wolves = new ObjectDef("predator");
		// One random group size from 1 to suggestedPredatorNum is drawn and shared by all predator
		// groups.
		int predatorNum = RandomMap.RandInt(1, suggestedPredatorNum);
		wolves.AddItem(predatorType, predatorNum, 4.0f );
		wolves.SetMinDistance(0);
		wolves.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
		wolves.AddConstraint(AvoidAllConstraint);
		wolves.AddConstraint(WaterConstraint);
		wolves.AddConstraint(predatorConstraint);
		wolves.AddConstraint(predatorForestConstraint);
		wolves.AddConstraint(KeepAwayConstraint);
		wolves.AddConstraint(farQuestTargetConstraint);

		// Places 2 × m_MapSizeMultiplier predator groups at least 35 from players and 30 from
		// quest targets.
		wolves.PlaceAtLoc(0, 0.5f, 0.5f, 2 * m_MapSizeMultiplier);

		RandomMap.SetStatusText("", 0.86f);

		//Quest animals that can turn on player random locations
		ObjectDef boars = new ObjectDef("dangerous");
		boars.AddItem(dangerousType, suggestedDangerousTypeNum, 4.0f);
		boars.SetMinDistance(0);
		boars.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
		boars.AddConstraint(AvoidAllConstraint);
		boars.AddConstraint(WaterConstraint);
		boars.AddConstraint(dangerousConstraint);
		boars.AddConstraint(dangerousForestConstraint);
		boars.AddConstraint(nearQuestTargetConstraint);
		// Places one dangerous group per pass, for 3 × m_MapSizeMultiplier − 1 groups in all
		// because the index starts at 1, for example 5 with a multiplier of 2.
		for ( int i = 1; i < 3 * m_MapSizeMultiplier; i++ )
		{
			boars.PlaceAtLoc(0, 0.5f, 0.5f, 1);
		}

		RandomMap.SetStatusText("", 0.89f);

		//Berries
		ObjectDef berries = new ObjectDef("BerryBush" );
		// Each clump holds 4 bushes spread within 3, and there are 4 × m_MapSizeMultiplier clumps
		// kept 40 apart and 35 from players.
		int clumpsOfBerries = 4 * m_MapSizeMultiplier;
		berries.AddItem("BerryBush", 4, 3.0f );
		berries.SetMinDistance(0);
		berries.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
		berries.AddConstraint(AvoidAllConstraint);
		berries.AddConstraint(WaterConstraint);
		berries.AddConstraint(berriesConstraint);
		berries.AddConstraint(berryForestConstraint);
		berries.AddConstraint(KeepAwayConstraint);
		berries.AddConstraint(nearQuestTargetConstraint);
		berries.PlaceAtLoc(0, 0.5f, 0.5f, clumpsOfBerries );

		RandomMap.SetStatusText("", 0.92f);

		// Straggler Trees
		ObjectDef stragglerTrees = new ObjectDef("StragglerTree");
		stragglerTrees.AddItem(stragglerTreeType, 3, 4.0f);
		// Straggler trees place 15 × m_MapSizeMultiplier groups of 3 and use a minimum distance of
		// 0.15 instead of 0.
		stragglerTrees.SetMinDistance(0.15f);
		stragglerTrees.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
		stragglerTrees.AddConstraint(AvoidAllConstraint);
		stragglerTrees.AddConstraint(WaterConstraint);
		stragglerTrees.AddConstraint(nearQuestTargetConstraint);
		stragglerTrees.PlaceAtLoc(0, 0.5f, 0.5f, 15 * m_MapSizeMultiplier);

		RandomMap.SetStatusText("", 0.95f);

		// Fish
		ObjectDef nearshoreFish = new ObjectDef("shoreFish");
		nearshoreFish.AddItem("Resource_Fish", 1, 0.0f);
		nearshoreFish.SetMinDistance(0);
		nearshoreFish.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
		nearshoreFish.AddConstraint(fishConstraint);
		nearshoreFish.AddConstraint(fishLandConstraint);
		// Both fish groups use LandConstraint, and both keep 30 apart from every Resource_Fish, so
		// the nearshore batch placed first limits where the 8 × m_MapSizeMultiplier open-water
		// fish can go.
		nearshoreFish.AddConstraint(LandConstraint);
		nearshoreFish.PlaceAtLoc(0, 0.5f, 0.5f, 10 * m_MapSizeMultiplier);

		ObjectDef fish = new ObjectDef("fish");
		fish.AddItem("Resource_Fish", 1, 0.0f);
		fish.SetMinDistance(0);
		fish.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
		fish.AddConstraint(fishConstraint);
		fish.AddConstraint(LandConstraint);
		fish.PlaceAtLoc(0, 0.5f, 0.5f, 8 * m_MapSizeMultiplier);

		RandomMap.SetStatusText("", 0.98f);

		// Nuggets
		GenerateNuggetsAwayFromPlayer(m_MapSize, ClassPlayer, ClassQuestTargets, ClassCliff, false);

		// Final progress is reported after the nugget pass, which runs last so that it sees every
		// class and object placed before it.
		RandomMap.SetStatusText("", 1.0f);

	}	// END main
}	// END RMScript
