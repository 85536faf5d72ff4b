/*
 * Checks the container's stored procedure wrappers and entity sets directly, against rows the
 * constructor seeds for one library. xUnit builds a new instance for each test, so every test gets
 * its own container and library id from Unique, and the seed is written to the database again
 * under that id. Rows from earlier runs stay in the store, so each assertion either passes the
 * library id to the procedure or filters the result by it.
 */
using System;
using System.Linq;
using BibliotekaWeb.DAL;
using BibliotekaWeb.ObjectModel;
using Xunit;

namespace BibliotekaWeb.Tests
{
    /// <summary>The container's lookups and entity sets that no *Data class wraps, called on the container.</summary>
    public class LookupTests : Request
    {
        /// <summary>
        /// Fixed start point for every seeded date; the expected values are built from it too, so
        /// Day and Day.AddDays(n) compare exactly with what the store gives back.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 11, 2, 9, 0, 0);
        private readonly BibliotekaModelContainer container;
        /// <summary>
        /// The prefix plus the first 8 hex digits of a new Guid, so each test instance seeds under
        /// a library id that no other instance or run shares.
        /// </summary>
        private readonly string library = Unique("BIH-");

        /// <summary>
        /// Seeds member C1 (username mesa, password dervis, group studenti), its two memberships
        /// starting on Day and Day+30, one row each of registration, connection, feedback,
        /// desideratum, delay and catalog card, and two checkouts of that card on Day and Day+1.
        /// </summary>
        public LookupTests()
        {
            // Made after the request context (Request's constructor), as a page would.
            container = new BibliotekaModelContainer();
            string l = library;
            container.CLANOVIs.AddObject(new CLANOVI { ID_BIBLIOTEKE = l, ID_CLANA = "C1", IME = "Mesa", KORISNICKO_IME = "mesa", LOZINKA = "dervis", GRUPA = "studenti" });
            container.CLANOVI_CLANSTVAs.AddObject(new CLANOVI_CLANSTVA { ID_BIBLIOTEKE = l, ID_CLANA = "C1", NAZIV_CLANSTVA = "Redovno", DATUM_OD = Day });
            container.CLANOVI_CLANSTVAs.AddObject(new CLANOVI_CLANSTVA { ID_BIBLIOTEKE = l, ID_CLANA = "C1", NAZIV_CLANSTVA = "Studentsko", DATUM_OD = Day.AddDays(30) });
            container.REGISTRATION_INFOs.AddObject(new REGISTRATION_INFO { ID_BIBLIOTEKE = l, DATUM = Day });
            container.CONNECTION_INFOs.AddObject(new CONNECTION_INFO { ID_BIBLIOTEKE = l, DATUM = Day });
            container.PRIJEDLOZI_POHVALE_KRITIKEs.AddObject(new PRIJEDLOZI_POHVALE_KRITIKE { ID_BIBLIOTEKE = l, TEKST = "Prijedlog", DATUM = Day });
            container.DEZIDERATIs.AddObject(new DEZIDERATI { ID_BIBLIOTEKE = l, NASLOV = "Dervis i smrt", AUTOR = "Mesa Selimovic" });
            container.KASNJENJAs.AddObject(new KASNJENJA { ID_BIBLIOTEKE = l, ID_CLANA = "C1", NASLOV = "Tvrdjava", DANA = 5 });
            var card = new KATALOSKI_LISTICI { ID_BIBLIOTEKE = l, NASLOV = "Tvrdjava", AUTOR = "Mesa Selimovic", DATUM_OBRADE = Day };
            container.KATALOSKI_LISTICIs.AddObject(card);
            // The card is saved before the checkouts are added, so card.ID holds the key stored
            // for the card when the checkouts copy it into ID_LISTICA.
            container.SaveChanges();
            container.POSUDBEs.AddObject(new POSUDBE { ID_BIBLIOTEKE = l, ID_CLANA = "C1", ID_LISTICA = card.ID, DATUM = Day });
            container.POSUDBEs.AddObject(new POSUDBE { ID_BIBLIOTEKE = l, ID_CLANA = "C1", ID_LISTICA = card.ID, DATUM = Day.AddDays(1) });
            container.SaveChanges();
        }

        [Fact]
        public void RegistrationInfoOfALibrary()
        {
            // The projection is to DateTime?, so the expected array has that element type and
            // Assert.Equal can compare the two sequences.
            Assert.Equal(new DateTime?[] { Day }, container.spRegistrationInfoGetByID(library).Select(r => r.DATUM));
        }

        [Fact]
        public void UserFeedbackOfALibrary()
        {
            Assert.Equal(new[] { "Prijedlog" }, container.spUserFeedbackGetByID(library).Select(f => f.TEKST));
        }

        [Fact]
        public void MembersOfALibrary()
        {
            // Single fails unless exactly one member comes back, which holds because only C1 was
            // seeded under this library id.
            var member = container.spMembersGetByLibraryID(library).Single();
            Assert.Equal(new[] { "C1", "Mesa", "mesa", "studenti" }, new[] { member.ID_CLANA, member.IME, member.KORISNICKO_IME, member.GRUPA });
        }

        [Fact]
        public void MembershipsFilteredByLibraryMemberNameAndStartDate()
        {
            // Name and date both narrow here: Redovno is dropped by name, and Studentsko, starting
            // on Day+30, is kept with Day+1 as the date filter.
            var found = container.spMembershipGetByIDs(library, "C1", "Studentsko", Day.AddDays(1)).ToList();
            Assert.Equal(new DateTime?[] { Day.AddDays(30) }, found.Select(m => m.DATUM_OD));
        }

        [Fact]
        public void MembershipsWithAllFiltersNullAreEveryMembershipAndOneFilterKeepsTheMatches()
        {
            // Null for every argument applies no filter, so the result spans all libraries and the
            // Where keeps only this instance's two memberships.
            var all = container.spMembershipGetByIDs(null, null, null, null).Where(m => m.ID_BIBLIOTEKE == library);
            Assert.Equal(new[] { "Redovno", "Studentsko" }, all.Select(m => m.NAZIV_CLANSTVA));
            // Only the name filter is set; the Where after the Select drops other libraries'
            // Redovno rows, leaving one id for the one Redovno seeded here.
            Assert.Equal(new[] { library }, container.spMembershipGetByIDs(null, null, "Redovno", null).Select(m => m.ID_BIBLIOTEKE).Where(id => id == library));
            Assert.Equal(2, container.spMembershipGetByIDs(library, null, null, null).Count());
            // Day+1 lies between the two start dates: Redovno (Day) is dropped and Studentsko
            // (Day+30) is kept, so one row of this library remains.
            Assert.Equal(1, container.spMembershipGetByIDs(null, null, null, Day.AddDays(1)).Count(m => m.ID_BIBLIOTEKE == library));
        }

        [Fact]
        public void DesiderataOfALibrary()
        {
            Assert.Equal(new[] { "Dervis i smrt" }, container.spDesideratsGetByID(library).Select(d => d.NASLOV));
        }

        [Fact]
        public void DelaysOfAMember()
        {
            // The procedure takes the member's username and password along with the library and
            // member id; mesa and dervis are the seeded member's, and the one seeded delay has
            // DANA 5.
            Assert.Equal(new int?[] { 5 }, container.spDelaysGetByIDs(library, "C1", "mesa", "dervis").Select(d => d.DANA));
        }

        [Fact]
        public void CheckoutsOfAMember()
        {
            // Both checkouts of C1 come back, on Day and Day+1; the comparison is order-sensitive,
            // so they are expected in that order.
            Assert.Equal(new DateTime?[] { Day, Day.AddDays(1) }, container.spCheckoutsGetByIDs(library, "C1", "mesa", "dervis").Select(c => c.DATUM));
        }

        [Fact]
        public void DelaysAndCheckoutsWithAWrongPasswordGiveNoRows()
        {
            // Library, member and username are the same as in the passing tests, with only the
            // password changed, so the empty results depend on the password alone.
            Assert.Empty(container.spDelaysGetByIDs(library, "C1", "mesa", "pogresna"));
            Assert.Empty(container.spCheckoutsGetByIDs(library, "C1", "mesa", "pogresna"));
        }

        [Fact]
        public void EntitySetsGiveTheStoredAndComputedRows()
        {
            string l = library;
            Assert.Single(container.REGISTRATION_INFOs.Where(r => r.ID_BIBLIOTEKE == l));
            Assert.Single(container.CONNECTION_INFOs.Where(r => r.ID_BIBLIOTEKE == l));
            // The vw* sets are queried like the tables, filtered by library id in the same way.
            Assert.Single(container.vwLibraryActivityLogs.Where(r => r.ID_BIBLIOTEKE == l));
            // The password reads back as the plain text given in the constructor.
            Assert.Equal("dervis", container.CLANOVIs.Where(m => m.ID_BIBLIOTEKE == l).Single().LOZINKA);
            Assert.Equal("mesa", container.vwLibraryMembers.Where(m => m.ID_BIBLIOTEKE == l).Single().KORISNICKO_IME);
            Assert.Equal(2, container.CLANOVI_CLANSTVAs.Where(m => m.ID_BIBLIOTEKE == l).ToList().Count);
            Assert.Single(container.DEZIDERATIs.Where(d => d.ID_BIBLIOTEKE == l));
            Assert.Single(container.vwDesiderats.Where(d => d.ID_BIBLIOTEKE == l));
            Assert.Single(container.KASNJENJAs.Where(d => d.ID_BIBLIOTEKE == l));
            Assert.Single(container.vwDelays.Where(d => d.ID_BIBLIOTEKE == l));
            Assert.Equal(2, container.POSUDBEs.Where(p => p.ID_BIBLIOTEKE == l).ToList().Count);
            // Two rows here, as for POSUDBEs just above, match the two checkouts seeded for this
            // library.
            Assert.Equal(2, container.vwCheckouts.Where(p => p.ID_BIBLIOTEKE == l).ToList().Count);
            Assert.Single(container.vwUserFeedbacks.Where(f => f.ID_BIBLIOTEKE == l));
            Assert.Equal("Tvrdjava", container.KATALOSKI_LISTICIs.Where(k => k.ID_BIBLIOTEKE == l).Single().NASLOV);
            Assert.Equal("Tvrdjava", container.vwLibraryMaterials.Where(k => k.ID_BIBLIOTEKE == l).Single().NASLOV);
            Assert.Equal("Tvrdjava", container.vwSearches.Where(k => k.ID_BIBLIOTEKE == l).Single().NASLOV);
            Assert.Equal("Mesa Selimovic", container.vwTitlesAuthors.Where(k => k.ID_BIBLIOTEKE == l).Single().AUTOR);
            Assert.Equal(Day, container.vwProcessingHronologies.Where(k => k.ID_BIBLIOTEKE == l).Single().DATUM_OBRADE);

            // Each analysis row is picked by library and one key (member, title, author or group);
            // the expected BROJ of 2 equals the number of checkouts seeded, all of them by C1 of
            // group studenti on the Tvrdjava card by Mesa Selimovic.
            Assert.Equal(2, container.vwAnalysisActivityByMembers.Where(a => a.ID_BIBLIOTEKE == l && a.ID_CLANA == "C1").Single().BROJ);
            Assert.Equal(2, container.vwAnalysisActivityByTitles.Where(a => a.ID_BIBLIOTEKE == l && a.NASLOV == "Tvrdjava").Single().BROJ);
            Assert.Equal(2, container.vwAnalysisActivityByAuthors.Where(a => a.ID_BIBLIOTEKE == l && a.AUTOR == "Mesa Selimovic").Single().BROJ);
            Assert.Equal(2, container.vwAnalysisActivityByMemberGroups.Where(a => a.ID_BIBLIOTEKE == l && a.GRUPA == "studenti").Single().BROJ);
        }

        [Fact]
        public void TheContainersOtherWrappersRunThroughTheirFunctionImports()
        {
            // AKTIVAN is true, so the same row is expected from both the full list and the
            // active-only list below.
            container.KORISNICIs.AddObject(new KORISNICI { ID_BIBLIOTEKE = library, NAZIV = "Gazi Husrev-begova", AKTIVAN = true });
            container.SaveChanges();
            Assert.Equal(new[] { library }, container.spKorisniciGetAll(library).Select(k => k.ID_BIBLIOTEKE));
            Assert.Equal(new[] { library }, container.spKorisniciGetAllActive(library).Select(k => k.ID_BIBLIOTEKE));
            // Nothing seeded under this library id is expected in the error log or in the
            // exceeded-registration results.
            Assert.Empty(container.spErrorLogGetByID(library));
            Assert.Single(container.spUserCommentsGetByID(library));
            Assert.Empty(container.spRegistrationExceededGetByID(library));
            // -1 serves as an id that no user, group or user group is expected to have, so each of
            // these lookups comes back empty.
            Assert.Empty(container.spUserInGroupGetByUserID(-1));
            Assert.Empty(container.spAccessRightGetByUserGroupID(-1));
            Assert.Empty(container.spUserRightsGetByID(null, -1));
            Assert.Empty(container.spUserInLibraryGetByUserID(-1));
            Assert.Empty(container.spUserGetByGroupID(-1));
            // Each parameterless wrapper becomes a delegate returning IEnumerable and is read to
            // the end with ToList, so these seven only have to run and be read without throwing;
            // their rows are not checked.
            foreach (var list in new Func<System.Collections.IEnumerable>[] { container.spSerialRequestGetAll, container.spNewsGetAll, container.spUserGroupGetAll,
                container.spFunctionalityGetAll, container.spLibraryGroupAll, container.spUserActivityLogGetAll, container.spSerialsGetAll })
                list().Cast<object>().ToList();
        }
    }
}
