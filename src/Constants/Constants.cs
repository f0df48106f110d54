using System.Collections.Generic;

namespace Constants
{
    public enum CurrentLanguageTextEnum
    {
        Turkish,
        English,
        Arabic,
        German
    }

    /// <summary>The content pages under the left menu's corporate and contact groups.</summary>
    public static class PageIDList
    {
        public static readonly List<int> CorpoateIdList = new List<int> { 2, 6, 7 };

        public static readonly List<int> ContactIDList = new List<int> { 5, 10 };
    }
}
