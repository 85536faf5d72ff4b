/*
 * Manages user_in_group rows through an Entity Framework context that is shared per web request in
 * HttpContext.Current.Items under "context" and created by whichever method runs first. Insert,
 * Update and Delete work on entity objects and call SaveChanges. The methods taking a user id, or
 * a user id and group id, call stored procedures directly and never call SaveChanges. Because the
 * context is shared, a SaveChanges in one method also writes changes left pending by earlier calls
 * in the same request.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using BibliotekaWeb.ObjectModel;

namespace BibliotekaWeb.DAL
{
    public class UserInGroupData
    {
        /// <summary>
        /// Persists the new row at once; after saving, the object stays tracked by the request's
        /// context.
        /// </summary>
        public static void Insert(user_in_group _obj)
        {
            BibliotekaModelContainer _context;
            if (HttpContext.Current.Items["context"] == null)
            {
                _context = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = _context; //post konstruktora
            }
            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            context.user_in_groups.AddObject(_obj);
            context.SaveChanges();
        }

        public static void Update(user_in_group _obj)
        {
            BibliotekaModelContainer _context;
            if (HttpContext.Current.Items["context"] == null)
            {
                _context = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = _context; //post konstruktora
            }
            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];

            // The query result is not used directly, but running it loads the stored row into the
            // context. ApplyCurrentValues then copies the passed object's scalar values onto that
            // tracked row by key. First throws when no row has the given user_in_group_id.
            var first = (from i in context.user_in_groups
                         where i.user_in_group_id == _obj.user_in_group_id
                         select i).First();

            context.user_in_groups.ApplyCurrentValues(_obj);
            context.SaveChanges();
        }

        public static void Delete(user_in_group _obj)
        {
            BibliotekaModelContainer _context;
            if (HttpContext.Current.Items["context"] == null)
            {
                _context = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = _context; //post konstruktora
            }
            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // When the row exists it is deleted through the tracked instance. Otherwise the passed
            // object is attached as unchanged and marked deleted, so SaveChanges still issues a
            // delete for its key.
            var first = (from o in context.user_in_groups where o.user_in_group_id == _obj.user_in_group_id select o).FirstOrDefault();
            if (first != null){
                context.user_in_groups.DeleteObject(first);
            }
            else{
                context.user_in_groups.Attach(_obj);
                context.user_in_groups.DeleteObject(_obj);
            }
            
            context.SaveChanges();
        }

        public static List<spUserInGroupGetByUserID_Result> GetAllByUserID(int id)
        {
            BibliotekaModelContainer _context;
            if (HttpContext.Current.Items["context"] == null)
            {
                _context = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = _context; //post konstruktora
            }
            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // OverwriteChanges makes the results replace the values of matching instances already
            // tracked by the shared context; ToList runs the procedure before returning.
            var param = new System.Data.Objects.ObjectParameter("UserID", typeof(int));
            param.Value = id;
            return context.ExecuteFunction<spUserInGroupGetByUserID_Result>("spUserInGroupGetByUserID", System.Data.Objects.MergeOption.OverwriteChanges, new System.Data.Objects.ObjectParameter[]{param}).ToList();
        }

        public static void InsertByUserIDUserGroupID(int user_id, int user_group_id)
        {
            BibliotekaModelContainer _context;
            if (HttpContext.Current.Items["context"] == null)
            {
                _context = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = _context; //post konstruktora
            }
            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // The procedure runs as soon as ExecuteFunction is called, and its affected-row count
            // is discarded. No SaveChanges is needed here, and none is made for other pending
            // changes.
            var param = new System.Data.Objects.ObjectParameter("UserGroupID", typeof(int));
            param.Value = user_group_id;
            var param2 = new System.Data.Objects.ObjectParameter("UserID", typeof(int));
            param2.Value = user_id;
            context.ExecuteFunction("spUserInGroupInsertByUserIDUserGroupID", new System.Data.Objects.ObjectParameter[] { param, param2 });
        }

        public static void DeleteByUserIDUserGroupID(int user_id, int user_group_id)
        {
            BibliotekaModelContainer _context;
            if (HttpContext.Current.Items["context"] == null)
            {
                _context = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = _context; //post konstruktora
            }
            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // Same shape as the insert above, calling the delete procedure for the pair of user id
            // and group id.
            var param = new System.Data.Objects.ObjectParameter("UserGroupID", typeof(int));
            param.Value = user_group_id;
            var param2 = new System.Data.Objects.ObjectParameter("UserID", typeof(int));
            param2.Value = user_id;
            context.ExecuteFunction("spUserInGroupDeleteByUserIDUserGroupID", new System.Data.Objects.ObjectParameter[] { param, param2 });
        }
    }
}
