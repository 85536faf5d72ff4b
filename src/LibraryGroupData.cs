/*
 * Saves KORISNICI_GRUPE rows and lists them through a stored procedure, using one
 * BibliotekaModelContainer per web request. Every method first looks in HttpContext.Current.Items
 * under "context" for the container. If the slot is empty it creates and stores one, and it then
 * reuses it, so all calls in the same request share one change tracker. Insert, Update and Delete
 * each end with SaveChanges, so every write reaches the database at once, while GetAll reads the
 * procedure's rows into a list.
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
    public class LibraryGroupData
    {
        

        public static void Insert(KORISNICI_GRUPE _obj)
        {
            BibliotekaModelContainer ctx;
            // HttpContext.Current must be non-null, so these methods work only while a request is
            // being handled; outside one this line throws NullReferenceException.
            if (HttpContext.Current.Items["context"] == null)
            {
                ctx = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = ctx;
            }
            BibliotekaModelContainer db = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            db.KORISNICI_GRUPEs.AddObject(_obj);
            db.SaveChanges();
        }

        public static void Update(KORISNICI_GRUPE _obj)
        {
            BibliotekaModelContainer ctx;
            if (HttpContext.Current.Items["context"] == null)
            {
                ctx = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = ctx;
            }
            BibliotekaModelContainer db = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // Loading the row makes the context track it, which ApplyCurrentValues below needs;
            // First throws InvalidOperationException when no group has this ID_GRUPE.
            KORISNICI_GRUPE obj = db.KORISNICI_GRUPEs.Where(i => i.ID_GRUPE == _obj.ID_GRUPE).First();
            _obj.ID_GRUPE = obj.ID_GRUPE;

            // Copies the caller's scalar values onto the tracked entity with the same key, so
            // SaveChanges writes them back to that row.
            db.KORISNICI_GRUPEs.ApplyCurrentValues(_obj);
            db.SaveChanges();
        }

        public static void Delete(KORISNICI_GRUPE _obj)
        {
            BibliotekaModelContainer ctx;
            if (HttpContext.Current.Items["context"] == null)
            {
                ctx = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = ctx;
            }
            BibliotekaModelContainer db = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            var d = db.KORISNICI_GRUPEs.Where(o => o.ID_GRUPE == _obj.ID_GRUPE).FirstOrDefault();
            if (d != null)
            {
                db.KORISNICI_GRUPEs.DeleteObject(d);
            }
            else
            {
                // No loaded row matched, so the caller's instance is attached by its key and
                // marked deleted directly.
                db.KORISNICI_GRUPEs.Attach(_obj);
                db.KORISNICI_GRUPEs.DeleteObject(_obj);
            }
            db.SaveChanges();
        }

        public static List<spLibraryGroupAll_Result> GetAll()
        {
            BibliotekaModelContainer ctx;

            if (HttpContext.Current.Items["context"] == null)
            {
                ctx = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = ctx;
            }
            BibliotekaModelContainer db = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            return db.ExecuteFunction<spLibraryGroupAll_Result>("spLibraryGroupAll", MergeOption.OverwriteChanges).ToList();
        }

    }
}
