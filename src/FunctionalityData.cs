using System.Web;
using System.Linq;
using System.Linq.Expressions;
using BibliotekaWeb.ObjectModel;
using System.Collections.Generic;
using System.Data.Objects;

namespace BibliotekaWeb.DAL
{
    /// <summary>
    /// Functionality
    /// </summary>
    public class FunctionalityData
    {
        /// <summary>
        /// Inserts a new object record in the database.
        /// </summary>
        /// <param name="_obj">Instance of an object containing necessary data for Insert method</param>
        public static void Insert(functionality _obj)
        {
            // One context is kept in HttpContext.Items so every data call in the same request
            // shares it; this needs a live HTTP request, since HttpContext.Current is null outside
            // one.
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();

            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];

            context.functionalities.AddObject(_obj);
            context.SaveChanges();
        }

        /// <summary>
        /// Update an existing object in the database.
        /// </summary>
        /// <param name="_obj">Instance of an object containing Update data in the database.</param>
        public static void Update(functionality _obj)
        {
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();

            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];

            // First throws if no row has this ID, so an update of a missing record fails before
            // anything is saved.
            functionality frmContext = context.functionalities.Where(i => i.functionality_id == _obj.functionality_id).First();

            // The key is copied back from the loaded row because ApplyCurrentValues matches the
            // tracked entity by key.
            _obj.functionality_id = frmContext.functionality_id;

            // Scalar values of _obj overwrite the tracked row, so every property must hold the
            // intended value, not only the ones being changed.
            context.functionalities.ApplyCurrentValues(_obj);
            context.SaveChanges();
        }

        /// <summary>
        /// Delete object record as an instance of FunctionalityData (functionality).
        /// </summary>
        /// <param name="_obj">Instance to be deleted.</param>
        public static void Delete(functionality _obj)
        {
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();

            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];

            // FirstOrDefault lets a missing row fall through to the attach branch instead of
            // throwing.
            functionality frmContext = context.functionalities.Where(o => o.functionality_id == _obj.functionality_id).FirstOrDefault();

            if (frmContext != null)
            {
                context.functionalities.DeleteObject(frmContext);
            }
            else
            {
                // When the row was not found, the passed instance is attached so it can be marked
                // deleted; if the row no longer exists, SaveChanges fails because no row is
                // affected.
                context.functionalities.Attach(_obj);
                context.functionalities.DeleteObject(_obj);
            }

            context.SaveChanges();
        }

        /// <summary>
        /// Returns all the items of functionality.
        /// </summary>
        /// <returns>List of objects containing data for functionality.</returns>
        public static List<spFunctionalityGetAll_Result> GetAll()
        {
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();

            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // OverwriteChanges refreshes any entities already tracked by the shared context with
            // the values from the stored procedure.
            return context.ExecuteFunction<spFunctionalityGetAll_Result>("spFunctionalityGetAll", MergeOption.OverwriteChanges).ToList();
        }
    }
}
