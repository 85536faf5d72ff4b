/*
 * Provides static insert, update, delete and list operations for SERIAL_REQUEST rows through an
 * Entity Framework object context. Every method first looks in HttpContext.Current.Items under the
 * key "context" and creates and stores a context if none is there. As a result, all calls within
 * one web request share a single context and the objects it tracks. Inserts, updates and deletes
 * are written at once with SaveChanges, and the listing runs a stored procedure.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using BibliotekaWeb.ObjectModel;

namespace BibliotekaWeb.DAL
{
    public class SerialRequestData
    {
        /// <summary>
        /// Adds the object to the shared context and saves immediately; other changes pending on
        /// the same request's context are saved with it.
        /// </summary>
        public static void Insert(SERIAL_REQUEST _obj)
        {
            BibliotekaModelContainer _context;
            if (HttpContext.Current.Items["context"] == null)
            {
                _context = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = _context; //post konstruktora
            }
            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            context.SERIAL_REQUESTs.AddObject(_obj);
            context.SaveChanges();
        }

        public static void Update(SERIAL_REQUEST _obj)
        {
            BibliotekaModelContainer _context;
            if (HttpContext.Current.Items["context"] == null)
            {
                _context = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = _context; //post konstruktora
            }
            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];

            // First throws if no stored row has the given id. The query also loads that row into
            // the context, which ApplyCurrentValues needs because it copies the passed object's
            // scalar values onto the tracked instance with the same key.
            var first = (from i in context.SERIAL_REQUESTs
                         where i.id == _obj.id
                         select i).First();

            _obj.id = first.id;

            context.SERIAL_REQUESTs.ApplyCurrentValues(_obj);
            context.SaveChanges();
        }

        public static void Delete(SERIAL_REQUEST _obj)
        {
            BibliotekaModelContainer _context;
            if (HttpContext.Current.Items["context"] == null)
            {
                _context = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = _context; //post konstruktora
            }
            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // When no row is found, the passed object is attached and marked deleted instead, so
            // SaveChanges still issues a delete for its id.
            var first = (from o in context.SERIAL_REQUESTs where o.id == _obj.id select o).FirstOrDefault();
            if (first != null){
                context.SERIAL_REQUESTs.DeleteObject(first);
            }
            else{
                context.SERIAL_REQUESTs.Attach(_obj);
                context.SERIAL_REQUESTs.DeleteObject(_obj);
            }
            
            context.SaveChanges();
        }

        public static List<spSerialRequestGetAll_Result> GetAll()
        {
            BibliotekaModelContainer _context;
            if (HttpContext.Current.Items["context"] == null)
            {
                _context = new BibliotekaModelContainer();
                HttpContext.Current.Items["context"] = _context; //post konstruktora
            }
            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            return context.ExecuteFunction<spSerialRequestGetAll_Result>("spSerialRequestGetAll", new System.Data.Objects.ObjectParameter[]{}).ToList();
        }
    }
}
