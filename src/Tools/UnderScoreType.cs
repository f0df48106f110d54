namespace Tools
{
    /// <summary>How Extenstions.GenerateFileName joins the words of a name.</summary>
    public enum UnderScoreType
    {
        Yes,
        Auto,
        DIRECT,
        Lowerize,
        EXTENTION
    }
}
