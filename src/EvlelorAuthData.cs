/*
 * Authenticates a user by running the spAuthUser stored procedure through the request's shared
 * model container, passing the username and password in and reading the user ID, user name, group
 * ID and group name back through output parameters. The ref arguments are overwritten only when
 * the procedure's RetVal output is true, and the method returns that same flag.
 */
using System;
using System.Web;
using System.Linq.Expressions;
using BibliotekaWeb.ObjectModel;
using System.Data.Objects;

namespace BibliotekaWeb.DAL
{
    /// <summary>
    /// EvlelorAuth
    /// </summary>
    public class EvlelorAuthData
    {
        /// <summary>
        /// Authenticates a request and returns values such as user id, user, user group id, user group.
        /// </summary>
        public static bool AuthUser(string username, string password, ref int user_id, ref string user, ref int user_group_id, ref string user_group)
        {
            // Creates the container on first use in the request and stores it, so later data calls
            // in that request reuse it.
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();

            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];

            ObjectParameter _username = new ObjectParameter("UserName", typeof(string));
            ObjectParameter _password = new ObjectParameter("Password", typeof(string));

            _username.Value = username;
            _password.Value = password;

            // These output parameters carry only a name and type; they receive values once
            // ExecuteFunction runs.
            ObjectParameter _user_id = new ObjectParameter("UserID", typeof(int));
            ObjectParameter _user = new ObjectParameter("User", typeof(string));
            ObjectParameter _user_group_id = new ObjectParameter("UserGroupID", typeof(int));
            ObjectParameter _user_group = new ObjectParameter("UserGroup", typeof(string));
            ObjectParameter _result = new ObjectParameter("RetVal", typeof(bool));
            context.ExecuteFunction("spAuthUser", _username, _password, _user_id, _user, _user_group_id, _user_group, _result);

            // When RetVal is false, the caller's ref values are left unchanged.
            if (Convert.ToBoolean(_result.Value))
            {
                user_id = Convert.ToInt32(_user_id.Value);
                user = _user.Value.ToString();
                user_group_id = Convert.ToInt32(_user_group_id.Value);
                user_group = _user_group.Value.ToString();
            }

            return Convert.ToBoolean(_result.Value);
        }
    }
}
