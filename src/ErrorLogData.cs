/*
 * Saves error log rows and reads error-log and user-comment results through stored procedures.
 * Each static method looks for an Entity Framework container in the current HTTP request's Items
 * under "context" and creates and stores one if it is absent. Every call made during one request
 * therefore shares the same container and its tracked entities. Writes are saved at once with
 * SaveChanges, and a row is matched by its pair of ID_BIBLIOTEKE and ERROR_DATE values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using BibliotekaWeb.ObjectModel;
using System.Data.Objects;

namespace BibliotekaWeb.DAL
{
    public class ErrorLogData
    {
        public static void Insert ( ERROR_LOG _obj )
        {
            // This needs a live HttpContext, and Items lasts only for the current request, so the
            // container is not reused across requests.
            if ( HttpContext.Current.Items["context"] == null )
            {
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer ();
            }
            BibliotekaModelContainer context = ( BibliotekaModelContainer )HttpContext.Current.Items["context"];


            context.ERROR_LOGs.AddObject ( _obj );
            context.SaveChanges ();
        }
        public static void Update ( ERROR_LOG _obj ) 
        {
            if ( HttpContext.Current.Items["context"] == null )
            {
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer ();
            }
            BibliotekaModelContainer context = ( BibliotekaModelContainer )HttpContext.Current.Items["context"];

            // Loading the stored row makes the container track it; First throws if no row matches
            // the pair.
            ERROR_LOG errorLog= context.ERROR_LOGs.Where(i=>i.ID_BIBLIOTEKE==_obj.ID_BIBLIOTEKE&&i.ERROR_DATE==_obj.ERROR_DATE).First();

            // This gives the supplied object the tracked entity's key values, which
            // ApplyCurrentValues uses to find the entity whose values it overwrites with those of
            // _obj.
            _obj.ID_BIBLIOTEKE = errorLog.ID_BIBLIOTEKE;
            _obj.ERROR_DATE = errorLog.ERROR_DATE;

            context.ERROR_LOGs.ApplyCurrentValues ( _obj );
            context.SaveChanges ();
        }
        public static void Delete ( ERROR_LOG _obj )
        {           
            if ( HttpContext.Current.Items["context"] == null )
            {
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer ();
            }
            BibliotekaModelContainer context = ( BibliotekaModelContainer )HttpContext.Current.Items["context"];
                    
            ERROR_LOG errorLog= context.ERROR_LOGs.FirstOrDefault(o=>o.ID_BIBLIOTEKE==_obj.ID_BIBLIOTEKE&&o.ERROR_DATE==_obj.ERROR_DATE);
            // When no row matches, the supplied object is attached as unchanged and then marked
            // deleted, so SaveChanges still sends a delete for its key.
            if (errorLog != null) 
            {
                context.ERROR_LOGs.DeleteObject ( errorLog );
            }
            else 
            {
                context.ERROR_LOGs.Attach ( _obj );
                context.ERROR_LOGs.DeleteObject ( _obj );
            }                    
            context.SaveChanges ();
        }
        
        public static List<spErrorLogGetByID_Result> GetAllErrorsByID ( String id )
        {
            if ( HttpContext.Current.Items["context"] == null )
            {
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer ();
            }
            BibliotekaModelContainer context = ( BibliotekaModelContainer )HttpContext.Current.Items["context"];

            // ToList reads the whole procedure result into memory before returning, because such a
            // result can be enumerated only once.
            return context.spErrorLogGetByID ( id ).ToList ();
        }
        
        public static List<spUserCommentsGetByID_Result> GetAllUserCommentsByID ( String id )
        {
            if ( HttpContext.Current.Items["context"] == null )
            {
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer ();
            }
            BibliotekaModelContainer context = ( BibliotekaModelContainer )HttpContext.Current.Items["context"];

            return context.spUserCommentsGetByID ( id ).ToList ();
        }
    }
}
