/*
 * Wraps an editor whose text travels in the hidden input TxtContent. The load handler captures the
 * posted text, and Value returns it HTML-decoded.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Web.UI.UserControls
{
    public partial class FCKEditor : System.Web.UI.UserControl
    {
        string _basePath;
        string _value;

        #region Methods

        protected void Page_Load(object sender, EventArgs e)
        {
            // The form is keyed by the input's rendered name. Only the first posted value is kept,
            // and _value stays unchanged when nothing was posted.
            if (Request.Form.GetValues(TxtContent.Name) != null)
                _value = Request.Form.GetValues(TxtContent.Name)[0];
        }

        #endregion

        #region Properties

        public string BasePath
        {
            get { return _basePath; }
            set { _basePath = value; }
        }

        public string Value
        {
            get
            {
                // Also writes the decoded text back into the hidden input so it round-trips to the
                // browser.
                TxtContent.Value = Server.HtmlDecode(_value);
                return Server.HtmlDecode(_value);
            }
            set
            {
                _value = value;
                TxtContent.Value = value;
            }
        }

        #endregion
    }
}
