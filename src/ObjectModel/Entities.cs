/*
 * Plain auto-property classes that BibliotekaModelContainer and the data-access classes take in
 * and hand back; they carry no behaviour of their own. In the tests, objects with a numeric key
 * (ID_KANTONA, ID_GRUPE, ID_VIJESTI, ID, id) are inserted with the key unset and then read back
 * from the same object. KORISNICI is instead keyed by an ID_BIBLIOTEKE string that the caller
 * chooses. ERROR_LOG has no id column, so the tests update and delete its rows by library and
 * ERROR_DATE. Nullable properties stay null when a caller leaves them out.
 */
using System;

namespace BibliotekaWeb.ObjectModel
{
    // Entity classes: one per table of the model, its key first.

    public class KANTONI
    {
        /// <summary>
        /// CantonTests expects Insert to leave the new key here, with the later of two inserts
        /// getting the larger key. It also expects Update and Delete to find the row from this
        /// value alone.
        /// </summary>
        public int ID_KANTONA { get; set; }
        public string NAZIV { get; set; }
    }

    public class functionality
    {
        public int functionality_id { get; set; }
        public string name { get; set; }
    }

    public class user_group
    {
        public int user_group_id { get; set; }
        public string name { get; set; }
    }

    public class user
    {
        public int user_id { get; set; }
        public string username { get; set; }
        public string password { get; set; }
    }

    public class access_right
    {
        public int access_right_id { get; set; }
        public int? user_group_id { get; set; }
        public int? functionality_id { get; set; }
    }

    public class user_in_group
    {
        public int user_in_group_id { get; set; }
        public int? user_id { get; set; }
        public int? user_group_id { get; set; }
    }

    public class user_library
    {
        public int user_library_id { get; set; }
        public int? user_id { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
    }

    public class user_activity_log
    {
        public int user_activity_log_id { get; set; }
        public int? user_id { get; set; }
        public string activity { get; set; }
        public DateTime? activity_date { get; set; }
    }

    /// <summary>
    /// ID_BIBLIOTEKE is chosen by the caller, not generated; LibraryTests passes Unique("BIH-")
    /// values and finds its rows by them afterwards.
    /// </summary>
    public class KORISNICI
    {
        public string ID_BIBLIOTEKE { get; set; }
        public string NAZIV { get; set; }
        /// <summary>
        /// Nullable: LibraryTests inserts one library with no canton and updates another from
        /// canton 1 to canton 2.
        /// </summary>
        public int? ID_KANTONA { get; set; }
        public int? ID_GRUPE { get; set; }
        /// <summary>
        /// GetAllActive leaves out a row whose AKTIVAN is false, as
        /// GetAllActiveLeavesOutInactiveLibraries expects, while GetAll still lists it.
        /// </summary>
        public bool? AKTIVAN { get; set; }
    }

    public class KORISNICI_GRUPE
    {
        public int ID_GRUPE { get; set; }
        public string NAZIV { get; set; }
    }

    public class VIJESTI
    {
        public int ID_VIJESTI { get; set; }
        public string NASLOV { get; set; }
        public string TEKST { get; set; }
        public DateTime? DATUM { get; set; }
    }

    public class ERROR_LOG
    {
        public string ID_BIBLIOTEKE { get; set; }
        /// <summary>
        /// Not nullable, unlike the other dates here, so if left unset it holds DateTime.MinValue,
        /// 0001-01-01 00:00. Together with ID_BIBLIOTEKE, it is what the tests use to pick one
        /// error row to update or delete.
        /// </summary>
        public DateTime ERROR_DATE { get; set; }
        public string ERROR_TEXT { get; set; }
    }

    public class PRIJEDLOZI_POHVALE_KRITIKE
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string TEKST { get; set; }
        public DateTime? DATUM { get; set; }
    }

    public class REGISTRATION_EXCEEDED
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public DateTime? DATUM { get; set; }
    }

    /// <summary>
    /// The tests insert, list and delete serials but never update one.
    /// </summary>
    public class generated_serials
    {
        public int id { get; set; }
        public string serial { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
    }

    public class SERIAL_REQUEST
    {
        public int id { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public DateTime? request_date { get; set; }
    }

    public class REGISTRATION_INFO
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public DateTime? DATUM { get; set; }
    }

    public class CONNECTION_INFO
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public DateTime? DATUM { get; set; }
    }

    /// <summary>
    /// Carries LOZINKA, which spMembersGetByLibraryID_Result and vwLibraryMember do not include
    /// among their columns.
    /// </summary>
    public class CLANOVI
    {
        public string ID_BIBLIOTEKE { get; set; }
        public string ID_CLANA { get; set; }
        public string IME { get; set; }
        public string KORISNICKO_IME { get; set; }
        public string LOZINKA { get; set; }
        public string GRUPA { get; set; }
    }

    public class CLANOVI_CLANSTVA
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string ID_CLANA { get; set; }
        public string NAZIV_CLANSTVA { get; set; }
        public DateTime? DATUM_OD { get; set; }
    }

    public class DEZIDERATI
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string NASLOV { get; set; }
        public string AUTOR { get; set; }
    }

    public class KASNJENJA
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string ID_CLANA { get; set; }
        public string NASLOV { get; set; }
        public int? DANA { get; set; }
    }

    public class POSUDBE
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string ID_CLANA { get; set; }
        public int? ID_LISTICA { get; set; }
        public DateTime? DATUM { get; set; }
    }

    /// <summary>
    /// Has the same five columns as vwLibraryMaterial, vwSearch, vwTitlesAuthor and
    /// vwProcessingHronology.
    /// </summary>
    public class KATALOSKI_LISTICI
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string NASLOV { get; set; }
        public string AUTOR { get; set; }
        public DateTime? DATUM_OBRADE { get; set; }
    }
}
