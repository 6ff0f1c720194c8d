// Stand-in for the game's terrain picker types and its hunting area, which can't be had here.

public enum TerrainPickerRegionType
{
	Mediterranean
}

public class TerrainData
{
	public string waterType;
	public string baseMix;
	public string forestType;
	public string stragglerTreeType;
	public TerrainPickerRegionType region;
}

public class AnimalCollective
{
	public string huntableType;
	public string predatorType;
	public string dangerousType;
	public int suggestedPredatorNum;
	public int suggestedDangerousTypeNum;
}

/// <summary>
/// A herd of huntSize animals of the huntable type, in an area that the caller constrains.
/// </summary>
public class GenericHuntingArea
{
	public Area MainArea = new Area("hunting area");

	private string m_HuntableType;
	private int m_HuntSize;

	public GenericHuntingArea(TerrainPickerRegionType region, string strHuntableType, int huntSize)
	{
		m_HuntableType = strHuntableType;
		m_HuntSize = huntSize;
	}

	public void Place()
	{
		if (MainArea.Build())
		{
			ObjectDef herd = new ObjectDef("herd");
			herd.AddItem(m_HuntableType, m_HuntSize, 4.0f);
			herd.PlaceInArea(0, MainArea, 1);
		}
	}
}
