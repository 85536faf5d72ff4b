/*
 * Inserts, updates, deletes and lists user activity log rows through an Entity Framework object
 * context. Each method gets one context per HTTP request from HttpContext.Current.Items under
 * "context", creating and storing it on first use. Calls in the same request therefore share
 * tracked entities, and every write saves at once.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Linq;
using System.Web;

using BibliotekaWeb.ObjectModel;

namespace BibliotekaWeb.DAL
{
    public class UserActivityData
    {
        public static void Insert(user_activity_log _obj)
        {
            BibliotekaModelContainer _context;
            // HttpContext.Current is null outside a web request, so this lookup needs an active
            // request.
            if (System.Web.HttpContext.Current.Items["context"] == null)
            {
                _context = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = _context;
            }

            var context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            context.user_activity_logs.AddObject(_obj);
            context.SaveChanges();

        }

        public static void Update(user_activity_log _obj)
        {
            BibliotekaModelContainer _context;
            if (System.Web.HttpContext.Current.Items["context"] == null)
            {
                _context = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = _context;
            }

            var context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // First throws InvalidOperationException when no row has this id, so Update never
            // inserts. Loading the row makes the context track it, which ApplyCurrentValues needs
            // in order to copy _obj's scalar values onto it.
            var obj = context.user_activity_logs.Where(i => i.user_activity_log_id == _obj.user_activity_log_id).First();
            _obj.user_activity_log_id = obj.user_activity_log_id;
            context.user_activity_logs.ApplyCurrentValues(_obj);
            context.SaveChanges();

        }

        public static void Delete(user_activity_log _obj)
        {
            BibliotekaModelContainer _context;
            if (System.Web.HttpContext.Current.Items["context"] == null)
            {
                _context = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = _context;
            }

            var context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // This query also finds a row that an earlier call in the same request already loaded
            // into the shared context.
            var obj = context.user_activity_logs.FirstOrDefault(o => o.user_activity_log_id == _obj.user_activity_log_id);
            if (obj != null)
                context.user_activity_logs.DeleteObject(obj);
            else
            {
                // When no row is found, the passed object is attached by its key and marked
                // deleted, so the delete is built from its key alone.
                context.user_activity_logs.Attach(_obj);
                context.user_activity_logs.DeleteObject(_obj);
            }
            context.SaveChanges();

        }

        public static List<spUserActivityLogGetAll_Result> GetAll()
        {
            BibliotekaModelContainer _context;
            if (System.Web.HttpContext.Current.Items["context"] == null)
            {
                _context = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = _context;
            }

            var context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // OverwriteChanges lets the procedure's results replace values the shared context
            // already tracks. ToList reads all rows before returning.
            return context.ExecuteFunction<spUserActivityLogGetAll_Result>("spUserActivityLogGetAll", MergeOption.OverwriteChanges).ToList(); 
        }
    }
}
