namespace Web.UI.UserControls
{
    public partial class DatePickerWithDdl
    {
        protected global::System.Web.UI.WebControls.DropDownList cmbDay;
        protected global::System.Web.UI.WebControls.DropDownList cmbMonh;
        protected global::System.Web.UI.WebControls.DropDownList cmbYear;
    }
}
