/*
 * BibliotekaModelContainer methods such as spCantonsGetAll yield these objects, and data-access
 * methods such as CantonData.GetAll hand them on to callers. Most match one entity class column
 * for column, nullable ids included. A few leave a column out, so a procedure's result class can
 * be narrower than the table it reads.
 */
using System;

namespace BibliotekaWeb.ObjectModel
{
    // Complex types returned by the function imports: the columns each procedure returns.

    public class spCantonsGetAll_Result
    {
        /// <summary>
        /// CantonTests and the example program read both columns; the tests find a canton in GetAll
        /// by ID_KANTONA to check an update or a delete.
        /// </summary>
        public int ID_KANTONA { get; set; }
        public string NAZIV { get; set; }
    }

    public class spFunctionalityGetAll_Result
    {
        public int functionality_id { get; set; }
        public string name { get; set; }
    }

    public class spUserGroupGetAll_Result
    {
        public int user_group_id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Holds only the id and username, with no password column, unlike the user entity.
    /// </summary>
    public class spUserGetByGroupID_Result
    {
        public int user_id { get; set; }
        public string username { get; set; }
    }

    /// <summary>
    /// Has the same columns as spFunctionalityGetAll_Result: each row carries a functionality's id
    /// and name.
    /// </summary>
    public class spUserRightsGetByID_Result
    {
        public int functionality_id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Matches the access_right entity column for column, nullable ids included.
    /// </summary>
    public class spAccessRightGetByUserGroupID_Result
    {
        public int access_right_id { get; set; }
        public int? user_group_id { get; set; }
        public int? functionality_id { get; set; }
    }

    public class spUserInGroupGetByUserID_Result
    {
        public int user_in_group_id { get; set; }
        public int? user_id { get; set; }
        public int? user_group_id { get; set; }
    }

    public class spUserInLibraryGetByUserID_Result
    {
        public int user_library_id { get; set; }
        public int? user_id { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
    }

    public class spUserActivityLogGetAll_Result
    {
        public int user_activity_log_id { get; set; }
        public int? user_id { get; set; }
        public string activity { get; set; }
        public DateTime? activity_date { get; set; }
    }

    /// <summary>
    /// spKorisniciGetAll_Result and spKorisniciGetAllActive_Result have identical columns, and the
    /// two procedures decide which rows come back. LibraryTests expects an inactive library to
    /// appear only in the first.
    /// </summary>
    public class spKorisniciGetAll_Result
    {
        public string ID_BIBLIOTEKE { get; set; }
        public string NAZIV { get; set; }
        public int? ID_KANTONA { get; set; }
        public int? ID_GRUPE { get; set; }
        public bool? AKTIVAN { get; set; }
    }

    public class spKorisniciGetAllActive_Result
    {
        public string ID_BIBLIOTEKE { get; set; }
        public string NAZIV { get; set; }
        public int? ID_KANTONA { get; set; }
        public int? ID_GRUPE { get; set; }
        public bool? AKTIVAN { get; set; }
    }

    public class spLibraryGroupAll_Result
    {
        public int ID_GRUPE { get; set; }
        public string NAZIV { get; set; }
    }

    public class spNewsGetAll_Result
    {
        public int ID_VIJESTI { get; set; }
        public string NASLOV { get; set; }
        public string TEKST { get; set; }
        public DateTime? DATUM { get; set; }
    }

    /// <summary>
    /// Has no id column: LibraryTests tells error rows apart by ERROR_TEXT and ERROR_DATE. It
    /// expects them in the order the two were inserted, which is also date order there.
    /// </summary>
    public class spErrorLogGetByID_Result
    {
        public string ID_BIBLIOTEKE { get; set; }
        public DateTime ERROR_DATE { get; set; }
        public string ERROR_TEXT { get; set; }
    }

    /// <summary>
    /// spUserCommentsGetByID_Result and spUserFeedbackGetByID_Result share the columns of
    /// PRIJEDLOZI_POHVALE_KRITIKE. The tests list comments through
    /// ErrorLogData.GetAllUserCommentsByID and read TEKST.
    /// </summary>
    public class spUserCommentsGetByID_Result
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string TEKST { get; set; }
        public DateTime? DATUM { get; set; }
    }

    /// <summary>
    /// RegistrationExceededData.GetAllByID returns these; LibraryTests expects only the given
    /// library's rows and checks them by ID and DATUM.
    /// </summary>
    public class spRegistrationExceededGetByID_Result
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public DateTime? DATUM { get; set; }
    }

    /// <summary>
    /// SerialsAreInsertedDeletedAndListed compares the serial text of these rows by id.
    /// </summary>
    public class spSerialsGetAll_Result
    {
        public int id { get; set; }
        public string serial { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
    }

    public class spSerialRequestGetAll_Result
    {
        public int id { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public DateTime? request_date { get; set; }
    }

    public class spRegistrationInfoGetByID_Result
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public DateTime? DATUM { get; set; }
    }

    public class spUserFeedbackGetByID_Result
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string TEKST { get; set; }
        public DateTime? DATUM { get; set; }
    }

    /// <summary>
    /// Has every column of CLANOVI except LOZINKA.
    /// </summary>
    public class spMembersGetByLibraryID_Result
    {
        public string ID_BIBLIOTEKE { get; set; }
        public string ID_CLANA { get; set; }
        public string IME { get; set; }
        public string KORISNICKO_IME { get; set; }
        public string GRUPA { get; set; }
    }

    /// <summary>
    /// Has the same columns as CLANOVI_CLANSTVA.
    /// </summary>
    public class spMembershipGetByIDs_Result
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string ID_CLANA { get; set; }
        public string NAZIV_CLANSTVA { get; set; }
        public DateTime? DATUM_OD { get; set; }
    }

    public class spDesideratsGetByID_Result
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string NASLOV { get; set; }
        public string AUTOR { get; set; }
    }

    /// <summary>
    /// Has the same columns as KASNJENJA and vwDelay; spCheckoutsGetByIDs_Result below likewise
    /// matches POSUDBE and vwCheckout.
    /// </summary>
    public class spDelaysGetByIDs_Result
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string ID_CLANA { get; set; }
        public string NASLOV { get; set; }
        public int? DANA { get; set; }
    }

    public class spCheckoutsGetByIDs_Result
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string ID_CLANA { get; set; }
        public int? ID_LISTICA { get; set; }
        public DateTime? DATUM { get; set; }
    }
}
