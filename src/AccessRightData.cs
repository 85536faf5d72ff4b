/*
 * Static helpers that read and write access_right records through one Entity Framework
 * ObjectContext shared for each HTTP request in HttpContext.Current.Items["context"]. Each method
 * first takes that context, creating and storing it if the slot is empty, so all calls in one
 * request share a single change tracker. Insert, Update and Delete work on the entity set and save
 * at once; the other methods call stored procedures by name. HttpContext.Current must exist, so
 * these methods work only during a request.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using System.Data.EntityClient;
using System.Web;
using BibliotekaWeb.ObjectModel;
 
namespace BibliotekaWeb.DAL
{
  public class AccessRightData
  {
    #region Methods for BibliotekaEntityModel

    #region CRUD operations
    public static void Insert(access_right _obj)
    {
      BibliotekaModelContainer _context;
      // The first call in a request creates the context and later calls reuse it, so entities
      // loaded or attached here stay tracked for the rest of the request.
      if (HttpContext.Current.Items["context"] == null)
      {
        _context = new BibliotekaModelContainer();
        HttpContext.Current.Items["context"] = _context;
      }
      _context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
      _context.access_rights.AddObject(_obj);
      _context.SaveChanges();
    }

    
    public static void Update(access_right _obj)
    {
      BibliotekaModelContainer _context;
      if (HttpContext.Current.Items["context"] == null)
      {
        _context = new BibliotekaModelContainer();
        HttpContext.Current.Items["context"] = _context;
      }
      _context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
      // First throws if no row has this id, so Update needs an existing record; ApplyCurrentValues
      // then copies the scalar values of _obj onto that tracked entity, matched by key.
      access_right existing_obj = _context.access_rights.Where(i => i.access_right_id == _obj.access_right_id).First();
      
      _obj.access_right_id = existing_obj.access_right_id;
      _context.access_rights.ApplyCurrentValues(_obj);
      _context.SaveChanges();
    }

    public static void Delete(access_right _obj)
    {
      BibliotekaModelContainer _context;
      if (HttpContext.Current.Items["context"] == null)
      {
        _context = new BibliotekaModelContainer();
        HttpContext.Current.Items["context"] = _context;
      }
      _context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
      // Where on the entity set queries the database, so a null result means no matching row was
      // found there.
      access_right existing_obj = _context.access_rights.Where(o => o.access_right_id == _obj.access_right_id).FirstOrDefault();
      if (existing_obj != null) _context.access_rights.DeleteObject(existing_obj);
      else
      {
        // With no loaded entity, the passed object is attached as a stub so that DeleteObject can
        // mark it, and SaveChanges can then issue a delete by its key.
        _context.access_rights.Attach(_obj);
        _context.access_rights.DeleteObject(_obj);
        
      }
      _context.SaveChanges();
    }

    
    #endregion
    #endregion

    #region Stored procedures

    public static List<ObjectModel.spAccessRightGetByUserGroupID_Result> GetAllByUserGroupID(int id)
    {
      BibliotekaModelContainer _context;
      if (HttpContext.Current.Items["context"] == null)
      {
        _context = new BibliotekaModelContainer();
        HttpContext.Current.Items["context"] = _context;
      }
      _context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
      // For id 3 this sends UserGroupID = 3; ToList runs the procedure and reads every row before
      // the method returns.
      var UserGroupIDParam = new ObjectParameter("UserGroupID", typeof(int));
      UserGroupIDParam.Value = id;
      return _context.ExecuteFunction<ObjectModel.spAccessRightGetByUserGroupID_Result>("spAccessRightGetByUserGroupID", System.Data.Objects.MergeOption.OverwriteChanges, UserGroupIDParam).ToList();
    }

    public static void InsertByUserGroupIDFunctionalityID(int user_group_id, int functionality_key)
    {
      BibliotekaModelContainer _context;
      if (HttpContext.Current.Items["context"] == null)
      {
        _context = new BibliotekaModelContainer();
        HttpContext.Current.Items["context"] = _context;
      }
      _context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
      ObjectParameter user_group_idparam = new ObjectParameter("UserGroupID", typeof(int));
      user_group_idparam.Value = user_group_id;
      ObjectParameter functionality_keyparam = new ObjectParameter("FunctionalityKey", typeof(int));
      functionality_keyparam.Value = functionality_key;
      // The procedure runs at once, outside SaveChanges, and its returned row count is discarded;
      // entities already tracked by the shared context are not refreshed to match.
      _context.ExecuteFunction("spAccessRightInsertByUserGroupIDFunctionalityID", user_group_idparam, functionality_keyparam);
    }

    public static void DeleteByUserGroupIDFunctionalityID(int user_group_id, int functionality_key)
    {
      BibliotekaModelContainer _context;
      if (HttpContext.Current.Items["context"] == null)
      {
        _context = new BibliotekaModelContainer();
        HttpContext.Current.Items["context"] = _context;
      }
      _context = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
      ObjectParameter user_group_idparam = new ObjectParameter("UserGroupID", typeof(int));
      user_group_idparam.Value = user_group_id;
      ObjectParameter functionality_keyparam = new ObjectParameter("FunctionalityKey", typeof(int));
      functionality_keyparam.Value = functionality_key;
      // Like the insert above, this runs at once and leaves tracked access_right entities as they
      // were.
      _context.ExecuteFunction("spAccessRightDeleteByUserGroupIDFunctionalityID", user_group_idparam, functionality_keyparam);
    }
    #endregion
  }

}
