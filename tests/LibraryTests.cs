/*
 * Runs the library-side data classes against the database: libraries, their groups, news,
 * registrations exceeded, serial requests, the error log, user comments and serials. Each test
 * inserts its own rows, changes or deletes some, then reads them back through the list methods.
 * Library codes come from Unique, so checks by library see only the test's own rows, while classes
 * with generated keys are checked by the keys Insert writes back. Some tests use
 * HttpContext.Current.Items["context"] directly to add rows through a BibliotekaModelContainer.
 */
using System;
using System.Linq;
using System.Web;
using BibliotekaWeb.DAL;
using BibliotekaWeb.ObjectModel;
using Xunit;

namespace BibliotekaWeb.Tests
{
    public class LibraryTests : Request
    {
        /// <summary>
        /// A fixed moment that includes a time of day, so the tests can compare read-back dates
        /// with exact values. AddHours(1) and AddDays(n) then give distinct, predictable values.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 12, 1, 10, 30, 0);

        [Fact]
        public void LibrariesAreInsertedUpdatedDeletedAndListed()
        {
            string kept = Unique("BIH-"), removed = Unique("BIH-");
            // The second library is inserted with no ID_KANTONA, so that property is null.
            KorisniciData.Insert(new KORISNICI { ID_BIBLIOTEKE = kept, NAZIV = "Narodna biblioteka", ID_KANTONA = 1, AKTIVAN = true });
            KorisniciData.Insert(new KORISNICI { ID_BIBLIOTEKE = removed, NAZIV = "Gradska biblioteka", AKTIVAN = true });
            // Update rewrites every column it is given, canton included: the last assertion
            // expects ID_KANTONA 2 and reads it through GetAllActive because the row stays active.
            KorisniciData.Update(new KORISNICI { ID_BIBLIOTEKE = kept, NAZIV = "Univerzitetska biblioteka", ID_KANTONA = 2, AKTIVAN = true });
            KorisniciData.Delete(new KORISNICI { ID_BIBLIOTEKE = removed });

            var all = KorisniciData.GetAll();
            Assert.Equal("Univerzitetska biblioteka", all.Single(k => k.ID_BIBLIOTEKE == kept).NAZIV);
            Assert.DoesNotContain(all, k => k.ID_BIBLIOTEKE == removed);
            Assert.Equal(2, KorisniciData.GetAllActive().Single(k => k.ID_BIBLIOTEKE == kept).ID_KANTONA);
        }

        [Fact]
        public void GetAllActiveLeavesOutInactiveLibraries()
        {
            string inactive = Unique("BIH-");
            KorisniciData.Insert(new KORISNICI { ID_BIBLIOTEKE = inactive, NAZIV = "Zatvorena biblioteka", AKTIVAN = false });

            // GetAll keeps inactive rows; GetAllActive is the list expected to drop them.
            Assert.Contains(KorisniciData.GetAll(), k => k.ID_BIBLIOTEKE == inactive);
            Assert.DoesNotContain(KorisniciData.GetAllActive(), k => k.ID_BIBLIOTEKE == inactive);
        }

        [Fact]
        public void LibraryGroupsAreInsertedUpdatedDeletedAndListed()
        {
            // Group names are not made unique, so rows are matched by the ID_GRUPE that Insert
            // fills in.
            var kept = new KORISNICI_GRUPE { NAZIV = "Narodne" };
            var removed = new KORISNICI_GRUPE { NAZIV = "Skolske" };
            LibraryGroupData.Insert(kept);
            LibraryGroupData.Insert(removed);
            LibraryGroupData.Update(new KORISNICI_GRUPE { ID_GRUPE = kept.ID_GRUPE, NAZIV = "Visokoskolske" });
            LibraryGroupData.Delete(new KORISNICI_GRUPE { ID_GRUPE = removed.ID_GRUPE });

            var all = LibraryGroupData.GetAll();
            Assert.Equal("Visokoskolske", all.Single(g => g.ID_GRUPE == kept.ID_GRUPE).NAZIV);
            Assert.DoesNotContain(all, g => g.ID_GRUPE == removed.ID_GRUPE);
        }

        [Fact]
        public void NewsAreInsertedUpdatedDeletedAndListed()
        {
            var kept = new VIJESTI { NASLOV = "Nova verzija", TEKST = "Opis", DATUM = Day };
            var removed = new VIJESTI { NASLOV = "Stara vijest", DATUM = Day };
            NewsData.Insert(kept);
            NewsData.Insert(removed);
            NewsData.Update(new VIJESTI { ID_VIJESTI = kept.ID_VIJESTI, NASLOV = "Nova verzija 2", TEKST = "Opis 2", DATUM = Day.AddDays(1) });
            NewsData.Delete(new VIJESTI { ID_VIJESTI = removed.ID_VIJESTI });

            var all = NewsData.GetAll();
            var news = all.Single(v => v.ID_VIJESTI == kept.ID_VIJESTI);
            // Assert.Equal on object arrays compares element by element, and the nullable DATUM is
            // boxed as a plain DateTime, so it equals Day.AddDays(1).
            Assert.Equal(new object[] { "Nova verzija 2", "Opis 2", Day.AddDays(1) }, new object[] { news.NASLOV, news.TEKST, news.DATUM });
            Assert.DoesNotContain(all, v => v.ID_VIJESTI == removed.ID_VIJESTI);
        }

        [Fact]
        public void RegistrationsExceededAreInsertedUpdatedDeletedAndListedByLibrary()
        {
            string library = Unique("BIH-");
            var kept = new REGISTRATION_EXCEEDED { ID_BIBLIOTEKE = library, DATUM = Day };
            var removed = new REGISTRATION_EXCEEDED { ID_BIBLIOTEKE = library, DATUM = Day };
            RegistrationExceededData.Insert(kept);
            RegistrationExceededData.Insert(removed);
            RegistrationExceededData.Update(new REGISTRATION_EXCEEDED { ID = kept.ID, ID_BIBLIOTEKE = library, DATUM = Day.AddDays(2) });
            RegistrationExceededData.Delete(new REGISTRATION_EXCEEDED { ID = removed.ID });

            var rows = RegistrationExceededData.GetAllByID(library);
            // Comparing the sequence of IDs with a one-element array checks that only the kept row
            // is left for this library.
            Assert.Equal(new[] { kept.ID }, rows.Select(r => r.ID));
            Assert.Equal(Day.AddDays(2), rows.Single().DATUM);
        }

        [Fact]
        public void SerialRequestsAreInsertedUpdatedDeletedAndListed()
        {
            // Uses a fixed library code rather than Unique, so this test finds its rows by id in
            // GetAll, not by library.
            var kept = new SERIAL_REQUEST { ID_BIBLIOTEKE = "BIH-001", request_date = Day };
            var removed = new SERIAL_REQUEST { ID_BIBLIOTEKE = "BIH-001", request_date = Day };
            SerialRequestData.Insert(kept);
            SerialRequestData.Insert(removed);
            // This update moves the row to another library code, BIH-002.
            SerialRequestData.Update(new SERIAL_REQUEST { id = kept.id, ID_BIBLIOTEKE = "BIH-002", request_date = Day });
            SerialRequestData.Delete(new SERIAL_REQUEST { id = removed.id });

            var all = SerialRequestData.GetAll();
            Assert.Equal("BIH-002", all.Single(r => r.id == kept.id).ID_BIBLIOTEKE);
            Assert.DoesNotContain(all, r => r.id == removed.id);
        }

        [Fact]
        public void ErrorLogIsInsertedUpdatedAndDeletedByLibraryAndDate()
        {
            string library = Unique("BIH-");
            ErrorLogData.Insert(new ERROR_LOG { ID_BIBLIOTEKE = library, ERROR_DATE = Day, ERROR_TEXT = "Greska 1" });
            ErrorLogData.Insert(new ERROR_LOG { ID_BIBLIOTEKE = library, ERROR_DATE = Day.AddHours(1), ERROR_TEXT = "Greska 2" });
            // ERROR_LOG has no id, so this update and the delete below pick a row by library and
            // ERROR_DATE: Day for one row, Day plus one hour for the other.
            ErrorLogData.Update(new ERROR_LOG { ID_BIBLIOTEKE = library, ERROR_DATE = Day, ERROR_TEXT = "Greska 1, ispravljena" });
            ErrorLogData.Delete(new ERROR_LOG { ID_BIBLIOTEKE = library, ERROR_DATE = Day.AddHours(1) });

            var errors = ErrorLogData.GetAllErrorsByID(library);
            Assert.Equal(new[] { "Greska 1, ispravljena" }, errors.Select(e => e.ERROR_TEXT));
            Assert.Equal(Day, errors.Single().ERROR_DATE);
        }

        [Fact]
        public void ErrorLogRowOfTheSameLibraryAtAnotherDateIsUntouched()
        {
            string library = Unique("BIH-");
            // Two rows of one library, one day apart, so the test can check that the update and
            // the delete leave the other row alone.
            ErrorLogData.Insert(new ERROR_LOG { ID_BIBLIOTEKE = library, ERROR_DATE = Day, ERROR_TEXT = "prva" });
            ErrorLogData.Insert(new ERROR_LOG { ID_BIBLIOTEKE = library, ERROR_DATE = Day.AddDays(1), ERROR_TEXT = "druga" });

            ErrorLogData.Update(new ERROR_LOG { ID_BIBLIOTEKE = library, ERROR_DATE = Day, ERROR_TEXT = "izmijenjena" });
            // Order matters: the list is expected in insertion order, which here is also date
            // order.
            Assert.Equal(new[] { "izmijenjena", "druga" }, ErrorLogData.GetAllErrorsByID(library).Select(e => e.ERROR_TEXT));
            ErrorLogData.Delete(new ERROR_LOG { ID_BIBLIOTEKE = library, ERROR_DATE = Day });
            Assert.Equal(new[] { "druga" }, ErrorLogData.GetAllErrorsByID(library).Select(e => e.ERROR_TEXT));
        }

        [Fact]
        public void UserCommentsOfALibraryAreListed()
        {
            string library = Unique("BIH-");
            var container = new BibliotekaModelContainer();
            // The container that adds the comment is stored under Items["context"] before
            // SaveChanges, and the comment goes in through that container rather than through a
            // data class.
            HttpContext.Current.Items["context"] = container;
            container.PRIJEDLOZI_POHVALE_KRITIKEs.AddObject(new PRIJEDLOZI_POHVALE_KRITIKE { ID_BIBLIOTEKE = library, TEKST = "Pohvala", DATUM = Day });
            container.SaveChanges();

            // User comments are listed through ErrorLogData.
            var comments = ErrorLogData.GetAllUserCommentsByID(library);
            Assert.Equal(new[] { "Pohvala" }, comments.Select(c => c.TEKST));
        }

        [Fact]
        public void ByLibraryListsLeaveOutOtherLibrariesRows()
        {
            string library = Unique("BIH-"), other = Unique("BIH-");
            ErrorLogData.Insert(new ERROR_LOG { ID_BIBLIOTEKE = other, ERROR_DATE = Day });
            RegistrationExceededData.Insert(new REGISTRATION_EXCEEDED { ID_BIBLIOTEKE = other, DATUM = Day });
            // Needs a container already stored under Items["context"]; a missing entry casts to
            // null, and AddObject then throws NullReferenceException.
            var container = (BibliotekaModelContainer)HttpContext.Current.Items["context"];
            // Only TEKST is set, so DATUM stays null.
            container.PRIJEDLOZI_POHVALE_KRITIKEs.AddObject(new PRIJEDLOZI_POHVALE_KRITIKE { ID_BIBLIOTEKE = other, TEKST = "Kritika" });
            container.SaveChanges();

            Assert.Empty(ErrorLogData.GetAllErrorsByID(library));
            Assert.Empty(RegistrationExceededData.GetAllByID(library));
            Assert.Empty(ErrorLogData.GetAllUserCommentsByID(library));
            // other has exactly one comment because Unique gave it a new code and only this row
            // was added for it.
            Assert.Single(ErrorLogData.GetAllUserCommentsByID(other));
        }

        [Fact]
        public void SerialsAreInsertedDeletedAndListed()
        {
            var kept = new generated_serials { serial = Unique("SN-"), ID_BIBLIOTEKE = "BIH-001" };
            var removed = new generated_serials { serial = Unique("SN-"), ID_BIBLIOTEKE = "BIH-001" };
            SerialData.Insert(kept);
            SerialData.Insert(removed);
            // Serials are never updated here; the delete uses only the id that Insert wrote back.
            SerialData.Delete(new generated_serials { id = removed.id });

            var all = SerialData.GetAll();
            Assert.Equal(kept.serial, all.Single(s => s.id == kept.id).serial);
            Assert.DoesNotContain(all, s => s.id == removed.id);
        }
    }
}
