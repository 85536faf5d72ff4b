/*
 * Writes user rows and reads users and user rights through stored procedures, sharing the
 * request-scoped BibliotekaModelContainer kept in HttpContext.Current.Items["context"]. Because
 * the container is created lazily and then reused, every call in one request sees the same tracked
 * objects. Updates load the stored row first so that ApplyCurrentValues has a tracked target.
 * Deletes fall back to attaching the caller's object when no row is found.
 */
using System.Collections.Generic;
using System.Linq;
using BibliotekaWeb.ObjectModel;
using System.Web;
using System.Data.SqlClient;
using System.Data;
using System.Data.Objects;

 
namespace BibliotekaWeb.DAL
{
    public class UserData
    {
        

        public static void Insert(user _obj)
        {
            BibliotekaModelContainer ctx;
            if (HttpContext.Current.Items["context"] == null)
            {
                ctx = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = ctx;
            }
            BibliotekaModelContainer db = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            db.users.AddObject(_obj);
            db.SaveChanges();
        }

        public static void Update(user _obj)
        {
            BibliotekaModelContainer ctx;
            if (HttpContext.Current.Items["context"] == null)
            {
                ctx = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = ctx;
            }
            BibliotekaModelContainer db = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // Throws InvalidOperationException if no user has this user_id; the loaded row is the
            // one that ApplyCurrentValues overwrites with the caller's values.
            user obj = db.users.Where(i => i.user_id == _obj.user_id).First();
            _obj.user_id = obj.user_id;

            db.users.ApplyCurrentValues(_obj);
            db.SaveChanges();
        }

        public static void Delete(user _obj)
        {
            BibliotekaModelContainer ctx;
            if (HttpContext.Current.Items["context"] == null)
            {
                ctx = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = ctx;
            }
            BibliotekaModelContainer db = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            var d = db.users.Where(o => o.user_id == _obj.user_id).FirstOrDefault();
            if (d != null)
            {
                db.users.DeleteObject(d);
            }
            else
            {
                // Attach needs _obj to carry its user_id key; the object is then marked deleted,
                // and SaveChanges sends the delete.
                db.users.Attach(_obj);
                db.users.DeleteObject(_obj);
            }
            db.SaveChanges();
        }

        public static List<spUserGetByGroupID_Result> GetAllByGroupID(int id)
        {
            BibliotekaModelContainer ctx;
            if (HttpContext.Current.Items["context"] == null)
            {
                ctx = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = ctx;
            }
            BibliotekaModelContainer db = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // The parameter name must match the function import's parameter ID; the value is set
            // even when the -99 branch does not pass it.
            ObjectParameter _pID = new ObjectParameter("ID", typeof(int));
            _pID.Value  = id;

            // For example, id 7 runs spUserGetByGroupID with ID = 7, while id -99 runs the
            // procedure with no parameter at all.
            if (id != (-99))
            {           
                return db.ExecuteFunction<spUserGetByGroupID_Result>("spUserGetByGroupID", MergeOption.OverwriteChanges, _pID).ToList();
            }
            else
            {
                return db.ExecuteFunction<spUserGetByGroupID_Result>("spUserGetByGroupID", MergeOption.OverwriteChanges).ToList();
            }
        }

        public static List<spUserRightsGetByID_Result> UserRightsGetByID(int user_id, int group_id)
        {
             BibliotekaModelContainer ctx;
            if (HttpContext.Current.Items["context"] == null)
            {
                ctx = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = ctx;
            }
            BibliotekaModelContainer db = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // Parameters reach spUserRightsGetByID by name, UserID and UserGroupID; the results
            // are read into a list with OverwriteChanges before returning.
            ObjectParameter _pUserID = new ObjectParameter("UserID", typeof(int));
            ObjectParameter _pUserGroupID = new ObjectParameter("UserGroupID", typeof(int)); 

            _pUserID.Value = user_id;
            _pUserGroupID.Value = group_id;
            return db.ExecuteFunction<spUserRightsGetByID_Result>("spUserRightsGetByID", MergeOption.OverwriteChanges, _pUserID, _pUserGroupID).ToList();
        }

    }
}
