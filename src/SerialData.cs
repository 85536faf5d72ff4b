/*
 * Adds, removes and lists generated serial rows through the same per-request Entity Framework
 * container kept in HttpContext.Current.Items["context"], which is created on first use. Insert
 * and Delete save straight away, while GetAll reads through the spSerialsGetAll procedure.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using BibliotekaWeb.ObjectModel;
using System.Data.Objects;

namespace BibliotekaWeb.DAL
{
    public class SerialData
    {
        public static void Insert ( generated_serials _obj )
        {
            if (HttpContext.Current.Items["context"] == null)
            {
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();
            }
            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];

            context.generated_serials.AddObject ( _obj );
            context.SaveChanges ();
        }
        public static void Delete ( generated_serials _obj )
        {           
            if ( HttpContext.Current.Items["context"] == null )
            {
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();
            }
            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];

            // Rows are matched only by id. A found row is tracked and deleted directly; otherwise
            // the supplied object is attached and marked deleted, so SaveChanges still sends a
            // delete for that id.
            generated_serials gen_serial = context.generated_serials.FirstOrDefault(o=>o.id==_obj.id);
            if (gen_serial != null) 
            {
                context.generated_serials.DeleteObject ( gen_serial );
            }
            else 
            {
                context.generated_serials.Attach ( _obj );
                context.generated_serials.DeleteObject ( _obj );
            }           
            context.SaveChanges ();
        }
       public static List<spSerialsGetAll_Result> GetAll () 
        {
            if (HttpContext.Current.Items["context"] == null)
            {
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();
            }
            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];

            // ToList reads the procedure's rows into memory, so the returned list can still be
            // used after the call.
            return context.spSerialsGetAll ().ToList ();
          
        }
    }
}
