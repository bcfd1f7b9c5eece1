/// <summary>
/// What an achievement's progress counts: points (repetitions) or time (seconds).
/// </summary>
public enum AchievementValueTypeEnum
{
    points,
    time
}
