namespace TALNENIX.Management
{
    /// <summary>
    /// A move of the selection in the CodeSmart list
    /// </summary>
    public enum MoveType
    {
        Up = 0,
        Down = 1,
        Home = 2,
        End = 3,
        WheelUp = 4,
        WheelDown = 5
    }
}
