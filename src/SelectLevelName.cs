/// <summary>
/// Kind of racing level, chosen per level on NewFeatures.
/// </summary>
public enum SelectLevelName { oneOnOne, fivePlayerRace, knockOutRace, NitroBoost, TimeTrial, ObstacleJumpRace }
