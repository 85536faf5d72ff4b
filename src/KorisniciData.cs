/*
 * Stores, changes, removes and lists KORISNICI records through one Entity Framework context per
 * web request, kept in HttpContext.Current.Items under "context". Whichever method runs first in a
 * request creates that context, and later calls in the same request reuse it, so entities they
 * load stay tracked together. Writes save at once; reads call stored procedures.
 */
using System.Collections.Generic;
using System.Linq;
using BibliotekaWeb.ObjectModel;
using System.Web;   
namespace BibliotekaWeb.DAL
{
    public class KorisniciData
    {
        public static void Insert(KORISNICI _obj)
        {   
            // Needs a live HTTP request, since HttpContext.Current supplies the shared context.
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();
            BibliotekaModelContainer _context = ((BibliotekaModelContainer)HttpContext.Current.Items["context"]);
            
            _context.KORISNICIs.AddObject(_obj);
            // Each write saves straight away, so there is no batching across calls.
            _context.SaveChanges();
        }

        public static void Update(KORISNICI _obj)
        {
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();
            BibliotekaModelContainer _context = ((BibliotekaModelContainer)HttpContext.Current.Items["context"]);
            
            // Matches on ID_BIBLIOTEKE; First() throws if no row matches, so nothing is saved
            // then.
            KORISNICI original_item = _context.KORISNICIs.Where(i => i.ID_BIBLIOTEKE == _obj.ID_BIBLIOTEKE).First();

            _obj.ID_BIBLIOTEKE = original_item.ID_BIBLIOTEKE;
            // Copies the scalar values of _obj onto the tracked entity with the same key, so
            // SaveChanges updates only fields that differ.
            _context.KORISNICIs.ApplyCurrentValues(_obj);
            _context.SaveChanges();
        }

        public static void Delete(KORISNICI _obj)
        {
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();
            BibliotekaModelContainer _context = ((BibliotekaModelContainer)HttpContext.Current.Items["context"]);
            
            var o = _context.KORISNICIs.FirstOrDefault(p => p.ID_BIBLIOTEKE == _obj.ID_BIBLIOTEKE);

            if (o != null)
                _context.KORISNICIs.DeleteObject(o);
            else
            {
                // With no matching row, the passed object is attached so it can still be marked
                // deleted.
                _context.KORISNICIs.Attach(_obj);
                _context.KORISNICIs.DeleteObject(_obj);
            }

            _context.SaveChanges();
        }
        public static List<spKorisniciGetAll_Result> GetAll()
        {
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();
            BibliotekaModelContainer _context = ((BibliotekaModelContainer)HttpContext.Current.Items["context"]);

            // ToList runs the procedure and reads every row before returning.
            return _context.ExecuteFunction<spKorisniciGetAll_Result>("spKorisniciGetAll").ToList();
        }
        public static List<spKorisniciGetAllActive_Result> GetAllActive()
        {
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();
            BibliotekaModelContainer _context = ((BibliotekaModelContainer)HttpContext.Current.Items["context"]);
            
            return _context.ExecuteFunction<spKorisniciGetAllActive_Result>("spKorisniciGetAllActive").ToList();
        }
    }
}
