/*
 * Admin form for adding or editing a user: an id in the query string means edit, and its absence
 * means add. The first load fills the name fields from that user. The save handler runs four
 * validation rules, shows any failures as an HTML list, and otherwise calls EditUser or AddUser.
 * Passwords are stored only as the hash returned by Extenstions.MD5.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Model;

namespace Web.UI.admin.Users
{
    public partial class UserActions : UIProccess.CyraTiaPage
    {
        public void AddUser()
        {
            using (DatabaseEntities db = new DatabaseEntities())
            {
                // A user is added only when no existing user has this user name; otherwise nothing
                // is saved and no message is shown.
                if (db.Users.Where(a => a.UserName == txtUserName.Value).Count() == 0)
                {

                    User user = new Model.User { UserName = txtUserName.Value, Name = txtName.Value, Password = Extensions.Extenstions.MD5(txtPassword.Value) };
                    db.Users.AddObject(user);
                    db.SaveChanges();

                    // The name fields are emptied after a successful add, leaving the form ready
                    // for the next user.
                    txtName.Value = string.Empty;
                    txtUserName.Value = string.Empty;
                }
            }
        }

        public void EditUser(int id)
        {
            using (DatabaseEntities db = new DatabaseEntities())
            {
                var query = db.Users.Where(a => a.ID == id);
                // Saves only when the user exists and no other user holds the new name. Keeping
                // one's own name passes because the second query excludes this id. Example: user 3
                // taking user 7's name finds one match, so nothing changes.
                if (query.Count() != 0 && db.Users.Where(a => a.ID != id && a.UserName == txtUserName.Value).Count() == 0)
                {
                    var user = db.Users.Where(a => a.ID == id).First();
                    user.Name = txtName.Value;
                    user.UserName = txtUserName.Value;
                    // An empty password box keeps the stored hash, so renaming a user doesn't
                    // require retyping the password.
                    if (!Extensions.Extenstions.IsNullOrEmpty(txtPassword.Value))
                    {
                        user.Password = Extensions.Extenstions.MD5(txtPassword.Value);
                    }
                    db.SaveChanges();
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // int.Parse throws FormatException for a non-numeric id.
                if (Request.QueryString["id"] == null)
                    SetUI();
                else
                {
                    SetUI(int.Parse(Request.QueryString["id"]));
                }
            }
        }

        protected void SaveButtonClick(object sender, EventArgs e)
        {
            // The rules are: user name required, password with the edit flag, password length
            // between 5 and 10, and password equal to the confirmation box.
            Extensions.ValidateObject[] validateList = new Extensions.ValidateObject[4];
            Extensions.ValidateObject userName = new Extensions.ValidateObject { Value = txtUserName.Value, ErrorMessage = "Kullanıcı adı boş bırakılamaz", Type = Extensions.ValidateType.Required, isPassword = false };
            validateList[0] = userName;
            // hasQueryString passes to Validate whether an id is present, for both password rules.
            Extensions.ValidateObject password = new Extensions.ValidateObject { Value = txtPassword.Value, ErrorMessage = "Şifre boş bırakılamaz", isPassword = true, hasQueryString = (Request.QueryString["id"] != null) };
            validateList[1] = password;
            Extensions.ValidateObject passwordLenght = new Extensions.ValidateObject { Value = txtPassword.Value, ErrorMessage = "Şifenin uzuluğu en az 5 en fazla 10 olabilir", Type = Extensions.ValidateType.Length, Max = 10, Min = 5, isPassword = true, hasQueryString = (Request.QueryString["id"] != null) };
            validateList[2] = passwordLenght;
            Extensions.ValidateObject pswMatch = new Extensions.ValidateObject { Value = txtPassword.Value, ToMatch = txtPasswordControl.Value, ErrorMessage = "Şifreler birbirini tutmuyor", Type = Extensions.ValidateType.Match, isPassword = false };
            validateList[3] = pswMatch;
            
            var errorList = Extensions.ValidateObject.Validate(validateList);
            string errors;
            // Every message becomes a list item; for example, two failures give the prefix text
            // followed by <ul><li>first</li><li>second</li></ul>.
            if (errorList.Count !=0)
            {
                errors = "Aşağıdaki hatalar oluştu: <ul>";
                foreach (var error in errorList)
                {
                    errors += string.Format("<li>{0}</li>", error);
                }
                errors += "</ul>";
                LtrErrors.Text = errors;
            }
            else if (Request.QueryString["id"] != null)
            {
                EditUser(int.Parse(Request.QueryString["id"]));
            }
            else
            {
                AddUser();
            }
        }

        private void SetUI()
        {

        }

        private void SetUI(int id)
        {
            using (DatabaseEntities db = new DatabaseEntities())
            {
                // The password is never loaded into the form; only the name and user name are
                // shown.
                var user = db.Users.Where(a => a.ID == id).FirstOrDefault();
                if (user == null) Helper.Redirect("default.aspx");
                txtName.Value = user.Name;
                txtUserName.Value = user.UserName;
            }
        }
    }
}
