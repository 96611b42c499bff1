/// <summary>
/// Rival colours, numbered 1 to 4 as LevelManager's colour names and the rivals' texture arrays.
/// </summary>
public enum OppoentColorName { Red = 1, Green, Yellow, Orange }
