using System.Web;
using System.Linq;
using System.Linq.Expressions;
using BibliotekaWeb.ObjectModel;
using System.Collections.Generic;
using System.Data.Objects;

namespace BibliotekaWeb.DAL
{
    /// <summary>
    /// RegistrationExceeded
    /// </summary>
    public class RegistrationExceededData
    {
        /// <summary>
        /// Inserts a new object record in the database.
        /// </summary>
        /// <param name="_obj">Instance of an object containing necessary data for Insert method</param>
        public static void Insert(REGISTRATION_EXCEEDED _obj)
        {
            // Per-request context; calls outside an HTTP request fail because HttpContext.Current
            // is null.
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();

            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];

            context.REGISTRATION_EXCEEDEDs.AddObject(_obj);
            context.SaveChanges();
        }

        /// <summary>
        /// Update an existing object in the database.
        /// </summary>
        /// <param name="_obj">Instance of an object containing Update data in the database.</param>
        public static void Update(REGISTRATION_EXCEEDED _obj)
        {
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();

            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];

            // First throws when no record has this ID, so the update is refused for a missing
            // record.
            REGISTRATION_EXCEEDED frmContext = context.REGISTRATION_EXCEEDEDs.Where(i => i.ID == _obj.ID).First();

            // Keeps the key aligned with the loaded row, which ApplyCurrentValues needs to match
            // the entity.
            _obj.ID = frmContext.ID;

            // Copies every scalar property, so omitted values on _obj overwrite stored data.
            context.REGISTRATION_EXCEEDEDs.ApplyCurrentValues(_obj);
            context.SaveChanges();
        }

        /// <summary>
        /// Delete object record as an instance of RegistrationExceededData (REGISTRATION_EXCEEDED).
        /// </summary>
        /// <param name="_obj">Instance to be deleted.</param>
        public static void Delete(REGISTRATION_EXCEEDED _obj)
        {
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();

            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];

            // Uses the tracked or loaded instance when one exists, avoiding a key conflict in the
            // shared context.
            REGISTRATION_EXCEEDED frmContext = context.REGISTRATION_EXCEEDEDs.Where(o => o.ID == _obj.ID).FirstOrDefault();

            if (frmContext != null)
            {
                context.REGISTRATION_EXCEEDEDs.DeleteObject(frmContext);
            }
            else
            {
                // Otherwise the given object is attached and deleted by key; SaveChanges fails if
                // the row is absent.
                context.REGISTRATION_EXCEEDEDs.Attach(_obj);
                context.REGISTRATION_EXCEEDEDs.DeleteObject(_obj);
            }

            context.SaveChanges();
        }

        /// <summary>
        /// Returns the items of REGISTRATION_EXCEEDED for the given ID.
        /// </summary>
        /// <returns>List of objects containing data for REGISTRATION_EXCEEDED.</returns>
        public static List<spRegistrationExceededGetByID_Result> GetAllByID(string id)
        {
            if (HttpContext.Current.Items["context"] == null)
                HttpContext.Current.Items["context"] = new BibliotekaModelContainer();

            BibliotekaModelContainer context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // The ID is passed as a string parameter named to match the stored procedure; a null
            // id is sent with no value.
            ObjectParameter _id = new ObjectParameter("ID", typeof(string));
            _id.Value = id;
            // The procedure can return several rows for one ID, hence a list; OverwriteChanges
            // refreshes tracked entities with the returned values.
            return context.ExecuteFunction<spRegistrationExceededGetByID_Result>("spRegistrationExceededGetByID", MergeOption.OverwriteChanges, _id).ToList();
        }
    }
}
