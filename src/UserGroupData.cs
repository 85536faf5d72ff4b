using System.Web;
using System.Linq;
using System.Linq.Expressions;
using BibliotekaWeb.ObjectModel;
using System.Collections.Generic;
using System.Data.Objects;

namespace BibliotekaWeb.DAL
{
    /// <summary>
    /// UserGroup
    /// </summary>
    public class UserGroupData
    {
        /// <summary>
        /// Inserts a new object record in the database.
        /// </summary>
        /// <param name="_obj">Instance of an object containing necessary data for Insert method</param>
        public static void Insert(user_group _obj)
        {
            // Reuses the request's context, so pending changes from earlier calls in the same
            // request are saved together by SaveChanges.
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();

            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];

            context.user_groups.AddObject(_obj);
            context.SaveChanges();
        }

        /// <summary>
        /// Update an existing object in the database.
        /// </summary>
        /// <param name="_obj">Instance of an object containing Update data in the database.</param>
        public static void Update(user_group _obj)
        {
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();

            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];

            // First throws for an unknown user_group_id, so a missing group is reported as an
            // error instead of being created.
            user_group frmContext = context.user_groups.Where(i => i.user_group_id == _obj.user_group_id).First();

            // The key must match the tracked entity for ApplyCurrentValues to locate it.
            _obj.user_group_id = frmContext.user_group_id;

            // Every scalar value of _obj replaces the stored one, so callers must pass a fully
            // populated group.
            context.user_groups.ApplyCurrentValues(_obj);
            context.SaveChanges();
        }

        /// <summary>
        /// Delete object record as an instance of UserGroupData (user_group).
        /// </summary>
        /// <param name="_obj">Instance to be deleted.</param>
        public static void Delete(user_group _obj)
        {
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();

            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];

            // Loading first means a group already tracked by the shared context is deleted through
            // that instance.
            user_group frmContext = context.user_groups.Where(o => o.user_group_id == _obj.user_group_id).FirstOrDefault();

            if (frmContext != null)
            {
                context.user_groups.DeleteObject(frmContext);
            }
            else
            {
                // With no row found, the passed group is attached and deleted by key; SaveChanges
                // throws if no database row matches.
                context.user_groups.Attach(_obj);
                context.user_groups.DeleteObject(_obj);
            }

            context.SaveChanges();
        }

        /// <summary>
        /// Returns all the items of user_group.
        /// </summary>
        /// <returns>List of objects containing data for user_group.</returns>
        public static List<spUserGroupGetAll_Result> GetAll()
        {
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();

            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // Results overwrite values of already tracked groups in the shared context.
            return context.ExecuteFunction<spUserGroupGetAll_Result>("spUserGroupGetAll", MergeOption.OverwriteChanges).ToList();
        }
    }
}
