namespace SolneNia.Data.IO.Core.Geometry;

#region Types
/// <summary>
/// Represents direction to use ordering.
/// </summary>
public enum Direction
{
    /// <summary>
    /// Result of an orientation test between points, used when ordering them.
    /// </summary>
    ClockWise,
    CounterClockWise,
    Colinear,
}
#endregion
