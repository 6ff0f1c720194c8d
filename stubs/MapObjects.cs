// Stand-in for the game's map objects: classes, areas, object definitions and constraints. None
// lays out terrain or units; each call is kept in RandomMap.Record under the object's name.

public class Class
{
	public static readonly Class All = new Class("all");

	private string m_Name;

	public Class(string strName) { m_Name = strName; }

	public override string ToString() { return m_Name; }
}

public enum ElevationType
{
	ELEVATION_HILL
}

// The fields are read by their integer value only.
public enum ModifyProtoUnitFields
{
}

public abstract class Constraint
{
	protected string m_Name;

	protected Constraint(string strName) { m_Name = strName; }

	public override string ToString() { return m_Name; }
}

public class ClassDistanceConstraint : Constraint
{
	public ClassDistanceConstraint(string strName, Class avoidClass, float distance) : base(strName) { }
}

public class TerrainDistanceConstraint : Constraint
{
	public TerrainDistanceConstraint(string strName, string strTerrainType, bool passable, float distance) : base(strName) { }
}

public class TerrainMaxDistanceConstraint : Constraint
{
	public TerrainMaxDistanceConstraint(string strName, string strTerrainType, bool passable, float distance) : base(strName) { }
}

public class TypeDistanceConstraint : Constraint
{
	public TypeDistanceConstraint(string strName, string strType, float distance) : base(strName) { }

	public void SetBufferDistance(float distance) { RandomMap.Log(m_Name + ".SetBufferDistance", distance); }
}

public class Area
{
	private string m_Name;

	public Area(string strName) { m_Name = strName; }

	public override string ToString() { return m_Name; }

	public void SetSize(float minFraction, float maxFraction) { RandomMap.Log(m_Name + ".SetSize", minFraction, maxFraction); }
	public void SetLocation(float x, float z) { RandomMap.Log(m_Name + ".SetLocation", x, z); }
	public void AddInfluenceSegment(float x1, float z1, float x2, float z2) { RandomMap.Log(m_Name + ".AddInfluenceSegment", x1, z1, x2, z2); }
	public void SetObeyWorldCircleConstraint(bool obey) { RandomMap.Log(m_Name + ".SetObeyWorldCircleConstraint", obey); }
	public void SetQuest(bool quest) { RandomMap.Log(m_Name + ".SetQuest", quest); }
	public void SetMix(string strMix) { RandomMap.Log(m_Name + ".SetMix", strMix); }
	public void SetBaseHeight(float height) { RandomMap.Log(m_Name + ".SetBaseHeight", height); }
	public void SetHeightBlend(int blend) { RandomMap.Log(m_Name + ".SetHeightBlend", blend); }
	public void SetElevationType(ElevationType type) { RandomMap.Log(m_Name + ".SetElevationType", type); }
	public void SetElevationEdgeFalloffDist(float distance) { RandomMap.Log(m_Name + ".SetElevationEdgeFalloffDist", distance); }
	public void SetElevationRelative(bool relative) { RandomMap.Log(m_Name + ".SetElevationRelative", relative); }
	public void SetCoherence(float coherence) { RandomMap.Log(m_Name + ".SetCoherence", coherence); }
	public void SetSmoothDistance(int distance) { RandomMap.Log(m_Name + ".SetSmoothDistance", distance); }
	public void SetMinBlobs(int blobs) { RandomMap.Log(m_Name + ".SetMinBlobs", blobs); }
	public void SetMaxBlobs(int blobs) { RandomMap.Log(m_Name + ".SetMaxBlobs", blobs); }
	public void SetMinBlobDistance(float distance) { RandomMap.Log(m_Name + ".SetMinBlobDistance", distance); }
	public void SetMaxBlobDistance(float distance) { RandomMap.Log(m_Name + ".SetMaxBlobDistance", distance); }
	public void SetForestType(string strForestType) { RandomMap.Log(m_Name + ".SetForestType", strForestType); }
	public void SetForestDensity(float density) { RandomMap.Log(m_Name + ".SetForestDensity", density); }
	public void SetForestClumpiness(float clumpiness) { RandomMap.Log(m_Name + ".SetForestClumpiness", clumpiness); }
	public void SetForestUnderbrush(float underbrush) { RandomMap.Log(m_Name + ".SetForestUnderbrush", underbrush); }
	public void SetWarnFailure(bool warn) { RandomMap.Log(m_Name + ".SetWarnFailure", warn); }
	public void AddToClass(Class areaClass) { RandomMap.Log(m_Name + ".AddToClass", areaClass); }
	public void AddConstraint(Constraint constraint) { RandomMap.Log(m_Name + ".AddConstraint", constraint); }

	// No terrain stands behind an area, so every area builds.
	public bool Build()
	{
		RandomMap.Log(m_Name + ".Build");
		return true;
	}
}

public class ObjectDef
{
	private string m_Name;

	public ObjectDef(string strName) { m_Name = strName; }

	public void AddItem(string strType, int count, float clusterDistance) { RandomMap.Log(m_Name + ".AddItem", strType, count, clusterDistance); }
	public void SetMinDistance(float distance) { RandomMap.Log(m_Name + ".SetMinDistance", distance); }
	public void SetMaxDistance(float distance) { RandomMap.Log(m_Name + ".SetMaxDistance", distance); }
	public void AddConstraint(Constraint constraint) { RandomMap.Log(m_Name + ".AddConstraint", constraint); }
	public void PlaceAtLoc(int playerID, float x, float z, int count) { RandomMap.Log(m_Name + ".PlaceAtLoc", playerID, x, z, count); }
	public void PlaceInArea(int playerID, Area area, int count) { RandomMap.Log(m_Name + ".PlaceInArea", playerID, area, count); }
}
