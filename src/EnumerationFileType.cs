/// <summary>
/// The language of the achievement id enumeration file that the AchievementManager generates.
/// </summary>
public enum EnumerationFileType
{
    CSharp
}
