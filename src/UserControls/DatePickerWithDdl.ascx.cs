/*
 * A date picker built from day, month and year drop-down lists. The year list is filled on demand
 * from StartYear and EndYear, and Value converts between the three selections and a DateTime.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Web.UI.UserControls
{
    public partial class DatePickerWithDdl : System.Web.UI.UserControl
    {
        public int StartYear { get; set; }
        public int EndYear { get;set; }

        /// <summary>
        /// Both bounds must be set first. Years are inclusive, nothing is added when EndYear is
        /// below StartYear, and each call appends again.
        /// </summary>
        public void InitializeYear()
        {
            for (int i = StartYear; i <= EndYear; i++)
            {
                ListItem year = new ListItem { Text = i.ToString(), Value = i.ToString() };
                this.cmbYear.Items.Add(year);
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        public DateTime Value
        {
            get
            {
                // The DateTime constructor throws if the selected day doesn't exist in the
                // selected month.
                return new DateTime(Extensions.Extenstions.ToInt32(cmbYear.SelectedValue), Extensions.Extenstions.ToInt32(cmbMonh.SelectedValue), Extensions.Extenstions.ToInt32(cmbDay.SelectedValue));
            }
            set
            {
                // Values are written as plain, unpadded numbers, so month 3 selects the item whose
                // value is "3".
                cmbYear.SelectedValue = value.Year.ToString();
                cmbMonh.SelectedValue = value.Month.ToString();
                cmbDay.SelectedValue = value.Day.ToString();
            }
        }
     
    }
}
