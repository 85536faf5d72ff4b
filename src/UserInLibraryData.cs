/*
 * Manages user_library rows for a user id and a library identifier passed as a string, using the
 * same per-request Entity Framework context pattern. Each method takes the context from
 * HttpContext.Current.Items["context"], creating and storing it on first use. The entity methods
 * stage changes and call SaveChanges, which also writes any changes other calls left pending on
 * the shared context. The methods taking a user id call stored procedures that read or write
 * directly; insert and delete also send the library id as the ID_BIBLIOTEKE string parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using BibliotekaWeb.ObjectModel;

namespace BibliotekaWeb.DAL
{
    public class UserInLibraryData
    {
        public static void Insert(user_library _obj)
        {
            BibliotekaModelContainer _context;
            // Calling this outside a web request fails, because HttpContext.Current is then null.
            if (HttpContext.Current.Items["context"] == null)
            {
                _context = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = _context; //post konstruktora
            }
            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            context.user_librarys.AddObject(_obj);
            context.SaveChanges();
        }

        public static void Update(user_library _obj)
        {
            BibliotekaModelContainer _context;
            if (HttpContext.Current.Items["context"] == null)
            {
                _context = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = _context; //post konstruktora
            }
            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];

            // Loads the stored row so ApplyCurrentValues has a tracked entity with the same
            // user_library_id to copy the passed values onto; First throws when no such row
            // exists.
            var first = (from i in context.user_librarys
                         where i.user_library_id == _obj.user_library_id
                         select i).First();

            context.user_librarys.ApplyCurrentValues(_obj);
            context.SaveChanges();
        }

        public static void Delete(user_library _obj)
        {
            BibliotekaModelContainer _context;
            if (HttpContext.Current.Items["context"] == null)
            {
                _context = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = _context; //post konstruktora
            }
            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // If the row is missing, the passed object is attached and marked deleted, so
            // SaveChanges still sends a delete for its key.
            var first = (from o in context.user_librarys where o.user_library_id == _obj.user_library_id select o).FirstOrDefault();
            if (first != null){
                context.user_librarys.DeleteObject(first);
            }
            else{
                context.user_librarys.Attach(_obj);
                context.user_librarys.DeleteObject(_obj);
            }
            
            context.SaveChanges();
        }

        public static List<spUserInLibraryGetByUserID_Result> GetAllByUserID(int id)
        {
            BibliotekaModelContainer _context;
            if (HttpContext.Current.Items["context"] == null)
            {
                _context = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = _context; //post konstruktora
            }
            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // Returns a materialized list; OverwriteChanges refreshes already tracked instances
            // from the procedure's rows.
            var param = new System.Data.Objects.ObjectParameter("UserID", typeof(int));
            param.Value = id;
            return context.ExecuteFunction<spUserInLibraryGetByUserID_Result>("spUserInLibraryGetByUserID", System.Data.Objects.MergeOption.OverwriteChanges, new System.Data.Objects.ObjectParameter[]{param}).ToList();
        }

        public static void InsertByUserIDUserLibraryID(int user_id, String library_id)
        {
            BibliotekaModelContainer _context;
            if (HttpContext.Current.Items["context"] == null)
            {
                _context = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = _context; //post konstruktora
            }
            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // Runs the insert procedure at once without SaveChanges, and the returned count of
            // affected rows is ignored.
            var param = new System.Data.Objects.ObjectParameter("ID_BIBLIOTEKE", typeof(string));
            param.Value = library_id;
            var param2 = new System.Data.Objects.ObjectParameter("UserID", typeof(int));
            param2.Value = user_id;
            context.ExecuteFunction("spUserInLibraryInsertByUserIDLibraryID", new System.Data.Objects.ObjectParameter[] { param, param2 });
        }

        public static void DeleteByUserIDUserLibraryID(int user_id, String library_id)
        {
            BibliotekaModelContainer _context;
            if (HttpContext.Current.Items["context"] == null)
            {
                _context = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = _context; //post konstruktora
            }
            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // Mirrors the insert: the same two named parameters are sent to the delete procedure,
            // which runs immediately.
            var param = new System.Data.Objects.ObjectParameter("ID_BIBLIOTEKE", typeof(string));
            param.Value = library_id;
            var param2 = new System.Data.Objects.ObjectParameter("UserID", typeof(int));
            param2.Value = user_id;
            context.ExecuteFunction("spUserInLibraryDeleteByUserIDLibraryID", new System.Data.Objects.ObjectParameter[] { param, param2 });
        }
    }
}
