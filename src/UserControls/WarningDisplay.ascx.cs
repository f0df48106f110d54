/*
 * Renders a warning box whose text, optional repeated message list and CSS class come from
 * properties read only during pre-render. The properties are plain backing-field accessors, so
 * values set by the host page in Page_Load or in event handlers still take effect, because
 * OnPreRender runs after those. When Disable is true, the box gets the displayNone class in place
 * of the class mapped from WarningDisplayType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using Definitions;
using Extensions;

namespace Web.UI.UserControls
{
    public partial class WarningDisplay : UserControl
    {
        /// <summary>
        /// Defaults to ErrorMessage, so a control whose type is never set renders with the
        /// error-message class.
        /// </summary>
        private WarningDisplayTypeEnum warningDisplayType = WarningDisplayTypeEnum.ErrorMessage;
        private string _Text;
        private List<WarningMessage> _WarningMessageDataSource;
        private bool _Disable;

        public WarningDisplayTypeEnum WarningDisplayType
        {
            get
            {
                return warningDisplayType;
            }
            set
            {
                warningDisplayType = value;
            }
        }

        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        public List<WarningMessage> WarningMessageDataSource
        {
            get { return _WarningMessageDataSource; }
            set { _WarningMessageDataSource = value; }
        }

        public bool Disable
        {
            get { return _Disable; }
            set { _Disable = value; }
        }

        /// <summary>
        /// Pushes the stored property values into the child controls at the last step before
        /// rendering.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            LtrText.Text = Text;
            // A null list and an empty list both hide the repeater, so no empty message list is
            // rendered.
            if (WarningMessageDataSource != null && WarningMessageDataSource.Any())
            {
                WarningRepeater.Visible = true;
                WarningRepeater.DataSource = WarningMessageDataSource;
                WarningRepeater.DataBind();
            }
            else
            {
                WarningRepeater.Visible = false;
            }
            // Disable overrides the display type: the class comes from GetStringValue on the enum
            // only when Disable is false.
            if(Disable)
                warningDispayDiv.Attributes.Add("class","displayNone");
            else
                warningDispayDiv.Attributes.Add("class", WarningDisplayType.GetStringValue());
           
        }
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
