using System.Web;
using System.Linq;
using System.Linq.Expressions;
using BibliotekaWeb.ObjectModel;
using System.Collections.Generic;
using System.Data.Objects;

namespace BibliotekaWeb.DAL
{
    /// <summary>
    /// Canton
    /// </summary>
    public class CantonData
    {
        /// <summary>
        /// Inserts a new object record in the database.
        /// </summary>
        /// <param name="_obj">Instance of an object containing necessary data for Insert method</param>
        public static void Insert(KANTONI _obj)
        {
            // Creates the per-request context on first use; later calls in the same request reuse
            // it and see its tracked entities.
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();

            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];

            context.KANTONIs.AddObject(_obj);
            context.SaveChanges();
        }

        /// <summary>
        /// Update an existing object in the database.
        /// </summary>
        /// <param name="_obj">Instance of an object containing Update data in the database.</param>
        public static void Update(KANTONI _obj)
        {
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();

            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];

            // First throws when no canton has this ID, so Update never inserts.
            KANTONI frmContext = context.KANTONIs.Where(i => i.ID_KANTONA == _obj.ID_KANTONA).First();

            // Keeps the key equal to the tracked row so ApplyCurrentValues finds its target.
            _obj.ID_KANTONA = frmContext.ID_KANTONA;

            // All scalar properties are copied, so unset fields on _obj overwrite stored values.
            context.KANTONIs.ApplyCurrentValues(_obj);
            context.SaveChanges();
        }

        /// <summary>
        /// Delete object record as an instance of CantonData (KANTONI).
        /// </summary>
        /// <param name="_obj">Instance to be deleted.</param>
        public static void Delete(KANTONI _obj)
        {
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();

            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];

            // A canton already tracked or found in the database is deleted through the context's
            // own instance, avoiding a second instance with the same key.
            KANTONI frmContext = context.KANTONIs.Where(o => o.ID_KANTONA == _obj.ID_KANTONA).FirstOrDefault();

            if (frmContext != null)
            {
                context.KANTONIs.DeleteObject(frmContext);
            }
            else
            {
                // Attaching the caller's instance lets a delete be sent by key alone; a missing
                // row makes SaveChanges fail.
                context.KANTONIs.Attach(_obj);
                context.KANTONIs.DeleteObject(_obj);
            }

            context.SaveChanges();
        }

        /// <summary>
        /// Returns all the items of KANTONI.
        /// </summary>
        /// <returns>List of objects containing data for KANTONI.</returns>
        public static List<spCantonsGetAll_Result> GetAll()
        {
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();

            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // OverwriteChanges makes the returned rows replace values of matching entities the
            // shared context already tracks.
            return context.ExecuteFunction<spCantonsGetAll_Result>("spCantonsGetAll", MergeOption.OverwriteChanges).ToList();
        }
    }
}
