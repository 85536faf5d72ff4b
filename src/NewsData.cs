/*
 * Saves VIJESTI rows and lists them through the spNewsGetAll procedure, reusing a
 * BibliotekaModelContainer cached in HttpContext.Current.Items["context"] for the current request.
 * Each method creates that container only when the slot is empty, so objects tracked by earlier
 * calls in the same request stay in it. Each write method saves at once with SaveChanges.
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
    public class NewsData
    {      

        public static void Insert(VIJESTI _obj)
        {
            BibliotekaModelContainer ctx;
            if (HttpContext.Current.Items["context"] == null)
            {
                ctx = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = ctx;
            }
            BibliotekaModelContainer db = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            db.VIJESTIs.AddObject(_obj);
            db.SaveChanges();
        }

        public static void Update(VIJESTI _obj)
        {
            BibliotekaModelContainer ctx;
            if (HttpContext.Current.Items["context"] == null)
            {
                ctx = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = ctx;
            }
            BibliotekaModelContainer db = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // The query brings the stored row into the context, because ApplyCurrentValues needs a
            // tracked entity with the same key; a missing ID_VIJESTI makes First throw.
            VIJESTI obj = db.VIJESTIs.Where(i => i.ID_VIJESTI == _obj.ID_VIJESTI).First();
            _obj.ID_VIJESTI = obj.ID_VIJESTI;

            db.VIJESTIs.ApplyCurrentValues(_obj);
            db.SaveChanges();
        }

        public static void Delete(VIJESTI _obj)
        {
            BibliotekaModelContainer ctx;
            if (HttpContext.Current.Items["context"] == null)
            {
                ctx = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = ctx;
            }
            BibliotekaModelContainer db = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // FirstOrDefault returns null instead of throwing when no news item has this key, and
            // that null selects the attach branch below.
            var d = db.VIJESTIs.Where(o => o.ID_VIJESTI == _obj.ID_VIJESTI).FirstOrDefault();
            if (d != null)
            {
                db.VIJESTIs.DeleteObject(d);
            }
            else
            {
                db.VIJESTIs.Attach(_obj);
                db.VIJESTIs.DeleteObject(_obj);
            }
            db.SaveChanges();
        }

        public static List<spNewsGetAll_Result> GetAll()
        {
            BibliotekaModelContainer ctx;

            if (HttpContext.Current.Items["context"] == null)
            {
                ctx = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = ctx;
            }
            BibliotekaModelContainer db = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // OverwriteChanges lets values from the store replace those of any tracked copies;
            // ToList reads all rows now, since an ObjectResult can be enumerated only once.
            return db.ExecuteFunction<spNewsGetAll_Result>("spNewsGetAll", MergeOption.OverwriteChanges).ToList();
        }

    }
}
