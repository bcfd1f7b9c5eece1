/// <summary>
/// Achievement id enumeration (see AchievementManager.enumerationFilename): the ids of Resources/Achievements.xml.
/// </summary>
public partial class AchievementManager
{
    public enum AchievID
    {
        ID_TROPHYS_PODIUM = 4,
        ID_CHECKERED_LAND = 5,
        ID_DECATHLON = 6,
        ID_DELICIOUS_TRIMMINGS = 7,
        ID_LANDFILL = 11,
        ID_MASTER_OF_MTH_UNIVERSE = 12,
        ID_OCD_HANDYMAN = 13
    }
}
