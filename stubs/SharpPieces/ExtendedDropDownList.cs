// Stand-in for the SharpPieces.Web.Controls drop-down list with option groups, which no package
// registry serves: only the members that the site calls, written from its callers.
using System.Collections.ObjectModel;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SharpPieces.Web.Controls
{
    public enum ListItemGroupingType
    {
        None,
        Optgroupstart,
        Optgroupend
    }

    /// <summary>A list item that may open an option group (labelled GroupingText) or stay in the open one.</summary>
    public class ExtendedListItem
    {
        public ExtendedListItem(string text) : this(text, string.Empty)
        {
        }

        public ExtendedListItem(string text, string value) : this(text, value, ListItemGroupingType.None)
        {
        }

        public ExtendedListItem(string text, string value, ListItemGroupingType groupingType) : this(text, value, true, groupingType, null)
        {
        }

        public ExtendedListItem(string text, string value, bool enabled, ListItemGroupingType groupingType, string groupingText)
        {
            Text = text;
            Value = value;
            Enabled = enabled;
            GroupingType = groupingType;
            GroupingText = groupingText;
        }

        public string Text { get; private set; }
        public string Value { get; private set; }
        public bool Enabled { get; private set; }
        public ListItemGroupingType GroupingType { get; private set; }
        public string GroupingText { get; private set; }
    }

    /// <summary>Adds each item to the list's Items too, so that selection and view state work as usual.</summary>
    public class ExtendedListItemCollection : Collection<ExtendedListItem>
    {
        private readonly ExtendedDropDownList owner;

        public ExtendedListItemCollection(ExtendedDropDownList owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, ExtendedListItem item)
        {
            base.InsertItem(index, item);
            owner.Items.Add(new ListItem(item.Text, item.Value, item.Enabled));
            owner.Groups = this.Select(entity => entity.GroupingType == ListItemGroupingType.Optgroupstart ? "<" + entity.GroupingText
                                               : entity.GroupingType == ListItemGroupingType.Optgroupend ? ">" : string.Empty).ToArray();
        }
    }

    /// <summary>
    /// A DropDownList whose items may stand in option groups: an Optgroupstart item opens a group,
    /// Optgroupend items stay in it, any other item closes it.
    /// </summary>
    public class ExtendedDropDownList : DropDownList
    {
        private ExtendedListItemCollection extendedItems;

        public ExtendedListItemCollection ExtendedItems
        {
            get { return extendedItems ?? (extendedItems = new ExtendedListItemCollection(this)); }
        }

        /// <summary>Per item: "" outside a group, "&lt;label" opening one, "&gt;" inside one.</summary>
        internal string[] Groups
        {
            get { return ViewState["Groups"] as string[] ?? new string[0]; }
            set { ViewState["Groups"] = value; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            string[] groups = Groups;
            bool groupOpen = false;
            for (int i = 0; i < Items.Count; i++)
            {
                string grouping = i < groups.Length ? groups[i] : string.Empty;
                if (groupOpen && grouping != ">")
                {
                    writer.WriteEndTag("optgroup");
                    groupOpen = false;
                }
                if (grouping.StartsWith("<"))
                {
                    writer.WriteBeginTag("optgroup");
                    writer.WriteAttribute("label", grouping.Substring(1), true);
                    writer.Write(HtmlTextWriter.TagRightChar);
                    groupOpen = true;
                }
                ListItem item = Items[i];
                writer.WriteBeginTag("option");
                if (item.Selected)
                    writer.WriteAttribute("selected", "selected");
                writer.WriteAttribute("value", item.Value, true);
                writer.Write(HtmlTextWriter.TagRightChar);
                HttpUtility.HtmlEncode(item.Text, writer);
                writer.WriteEndTag("option");
            }
            if (groupOpen)
                writer.WriteEndTag("optgroup");
        }
    }
}
