/// <summary>
/// Kind of a configured object, GameObjectData.GOType: presents are good, scenery (meteors,
/// galaxies, planets, fogs) is normal, enemies and rocks are bad.
/// </summary>
public enum GameObjectType
{
	Good = 0,
	Normal = 1,
	Bad = 2
}
