// Stand-in for the game's random map API, which can't be had here. It builds no terrain: it
// keeps a record of what the script asks the game for, one line a call and in order.
using System;
using System.Collections.Generic;
using System.Globalization;

public abstract class RandomMap
{
	/// <summary>
	/// One line a call: the call, the area or object by its name, the arguments.
	/// </summary>
	public static readonly List<string> Record = new List<string>();

	/// <summary>
	/// The script's variables, as the host sets them.
	/// </summary>
	public readonly Dictionary<string, string> Variables = new Dictionary<string, string>();

	private static Random m_Random;
	private static int m_MapWidth;
	private static string m_LastTriggerEffect;

	// A new script starts a new record.
	protected RandomMap()
	{
		Record.Clear();
		m_Random = new Random(0);
		m_LastTriggerEffect = null;
	}

	public abstract void Main();

	internal static void Log(string strCall, params object[] args)
	{
		Record.Add(strCall + "(" + string.Join(", ", Array.ConvertAll(args, arg => Convert.ToString(arg, CultureInfo.InvariantCulture))) + ")");
	}

	public T VariableGet<T>(string strName, T defaultValue)
	{
		string strValue;
		if (Variables.TryGetValue(strName, out strValue))
		{
			return (T)Convert.ChangeType(strValue, typeof(T), CultureInfo.InvariantCulture);
		}
		return defaultValue;
	}

	public static void Info(string strText) { Log("Info", strText); }
	public static void SetStatusText(string strText, float progress) { Log("SetStatusText", strText, progress); }

	public static void SetMapSize(int width, int height)
	{
		m_MapWidth = width;
		Log("SetMapSize", width, height);
	}
	public static void InitializeAsWater(string strWaterType, float height, float depth) { Log("InitializeAsWater", strWaterType, height, depth); }
	public static void SetMapType(string strMapType) { Log("SetMapType", strMapType); }

	public static void SetPlacementTeam(int team) { Log("SetPlacementTeam", team); }
	public static void SetPlacementSection(float from, float to) { Log("SetPlacementSection", from, to); }
	public static void PlacePlayersCircular(float radiusX, float radiusZ, float variation) { Log("PlacePlayersCircular", radiusX, radiusZ, variation); }
	public static void CreatePlayerAreas(Class areaClass, float size, bool square) { Log("CreatePlayerAreas", areaClass, size, square); }

	// A tile is 2 m square.
	public static float AreaTilesToFraction(int tiles) { return tiles / ((m_MapWidth / 2.0f) * (m_MapWidth / 2.0f)); }
	public static float XFractionToMeters(float fraction) { return fraction * m_MapWidth; }

	// Both bounds can be drawn.
	public static int RandInt(int min, int max) { return m_Random.Next(min, max + 1); }
	public static float RandFloat(float min, float max) { return min + (float)m_Random.NextDouble() * (max - min); }

	public static void AddQuestTargetConstraint(string strAreaName, Constraint constraint) { Log("AddQuestTargetConstraint", strAreaName, constraint); }
	public static void SetQuestTargetPlaceAtCenter(string strAreaName, bool atCenter) { Log("SetQuestTargetPlaceAtCenter", strAreaName, atCenter); }
	public static void PlaceExternalObjects(Class objectClass, float distance) { Log("PlaceExternalObjects", objectClass, distance); }
	public static void GenerateNuggetsAwayFromPlayer(string strMapSize, Class playerClass, Class questClass, Class cliffClass, bool water) { Log("GenerateNuggetsAwayFromPlayer", strMapSize, playerClass, questClass, cliffClass, water); }

	// Each parameter belongs to the trigger effect added last.
	public static void AddTriggerEffect(string strName)
	{
		m_LastTriggerEffect = strName;
		Log("AddTriggerEffect", strName);
	}
	public static void SetTriggerEffectParam(string strParam, string strValue) { Log(m_LastTriggerEffect + ".SetTriggerEffectParam", strParam, strValue); }
	public static void SetTriggerEffectParamInt(string strParam, int value) { Log(m_LastTriggerEffect + ".SetTriggerEffectParamInt", strParam, value); }
	public static void SetTriggerEffectParamFloat(string strParam, float value) { Log(m_LastTriggerEffect + ".SetTriggerEffectParamFloat", strParam, value); }
	public static void SetTriggerEffectParamArmy(string strParam, int playerID, int armyID) { Log(m_LastTriggerEffect + ".SetTriggerEffectParamArmy", strParam, playerID, armyID); }
	public static void SetTriggerEffectParamUnit(string strParam, int unitID) { Log(m_LastTriggerEffect + ".SetTriggerEffectParamUnit", strParam, unitID); }
}
