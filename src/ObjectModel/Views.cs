/*
 * Entity Framework fills these when they are queried through the model. Several repeat a table's
 * columns exactly: vwCheckout matches POSUDBE, vwDelay matches KASNJENJA, vwDesiderat matches
 * DEZIDERATI and vwUserFeedback matches PRIJEDLOZI_POHVALE_KRITIKE. vwLibraryMember has the
 * columns of CLANOVI without LOZINKA. The four analysis types pair ID_BIBLIOTEKE and one grouping
 * column with a nullable 64-bit BROJ.
 */
using System;

namespace BibliotekaWeb.ObjectModel
{
    // Entity classes of the model's views: the columns each view selects.

    public class vwCheckout
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string ID_CLANA { get; set; }
        public int? ID_LISTICA { get; set; }
        public DateTime? DATUM { get; set; }
    }

    public class vwDelay
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string ID_CLANA { get; set; }
        public string NASLOV { get; set; }
        public int? DANA { get; set; }
    }

    public class vwDesiderat
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string NASLOV { get; set; }
        public string AUTOR { get; set; }
    }

    public class vwUserFeedback
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string TEKST { get; set; }
        public DateTime? DATUM { get; set; }
    }

    public class vwLibraryMember
    {
        public string ID_BIBLIOTEKE { get; set; }
        public string ID_CLANA { get; set; }
        public string IME { get; set; }
        public string KORISNICKO_IME { get; set; }
        public string GRUPA { get; set; }
    }

    /// <summary>
    /// vwLibraryMaterial, vwSearch, vwTitlesAuthor and vwProcessingHronology all share the five
    /// columns of KATALOSKI_LISTICI, so a value read from one maps property for property onto the
    /// others.
    /// </summary>
    public class vwLibraryMaterial
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string NASLOV { get; set; }
        public string AUTOR { get; set; }
        public DateTime? DATUM_OBRADE { get; set; }
    }

    public class vwSearch
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string NASLOV { get; set; }
        public string AUTOR { get; set; }
        public DateTime? DATUM_OBRADE { get; set; }
    }

    public class vwTitlesAuthor
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string NASLOV { get; set; }
        public string AUTOR { get; set; }
        public DateTime? DATUM_OBRADE { get; set; }
    }

    public class vwProcessingHronology
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string NASLOV { get; set; }
        public string AUTOR { get; set; }
        public DateTime? DATUM_OBRADE { get; set; }
    }

    /// <summary>
    /// Has the same three columns as REGISTRATION_INFO and CONNECTION_INFO.
    /// </summary>
    public class vwLibraryActivityLog
    {
        public int ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public DateTime? DATUM { get; set; }
    }

    public class vwAnalysisActivityByMember
    {
        public string ID_BIBLIOTEKE { get; set; }
        public string ID_CLANA { get; set; }
        /// <summary>
        /// Declared long? rather than int?, so a value above int.MaxValue (2,147,483,647) still
        /// fits; it is null when the view gives no value.
        /// </summary>
        public long? BROJ { get; set; }
    }

    public class vwAnalysisActivityByTitle
    {
        public string ID_BIBLIOTEKE { get; set; }
        public string NASLOV { get; set; }
        public long? BROJ { get; set; }
    }

    public class vwAnalysisActivityByAuthor
    {
        public string ID_BIBLIOTEKE { get; set; }
        public string AUTOR { get; set; }
        public long? BROJ { get; set; }
    }

    public class vwAnalysisActivityByMemberGroup
    {
        public string ID_BIBLIOTEKE { get; set; }
        public string GRUPA { get; set; }
        public long? BROJ { get; set; }
    }
}
