using System;
using System.Collections.Generic;
using Extensions;

namespace Definitions
{
    public enum MessageTypeEnum
    {
        Error,
        Warning
    }

    /// <summary>How WarningDisplay shows its box; the string value is the box's CSS class.</summary>
    public enum WarningDisplayTypeEnum
    {
        [StringValue("warningMessage errorMessage")]
        ErrorMessage,
        [StringValue("warningMessage warningDiv")]
        Div,
        [StringValue("warningMessage pageSimple")]
        PageSimple
    }

    public class WarningMessage
    {
        public string Message { get; set; }
        public MessageTypeEnum MessageType { get; set; }
    }

    /// <summary>A content page in one language.</summary>
    public class PageInfo
    {
        public int PageID { get; set; }
        public string Title { get; set; }
        public string Link { get; set; }
        public string Content { get; set; }
    }

    /// <summary>A top-level category as the home slider and the projects page show it.</summary>
    public class MainSlider
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Link { get; set; }
        public string ImagePath { get; set; }
    }

    public class ProjectPage
    {
        public int ID { get; set; }
        public int? CategoryID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string TotalConstructionArea { get; set; }
        public string ImagePath { get; set; }
    }

    /// <summary>A category in one language; ParentCategory 0 is top level.</summary>
    public class CategoryInfo
    {
        public int CategoryID { get; set; }
        public int ParentCategory { get; set; }
        public string Name { get; set; }
        public string Link { get; set; }
        public string ImagePath { get; set; }
    }

    public class ImageInfo
    {
        public string Name { get; set; }
        public string ImagePath { get; set; }
        public string ThumbPath { get; set; }
        public string Embed { get; set; }
    }

    /// <summary>The product of a category in one language.</summary>
    public class ProductInfo
    {
        public string Content { get; set; }
        public string FilePath { get; set; }
        public List<ImageInfo> ImageList { get; set; }
    }
}
