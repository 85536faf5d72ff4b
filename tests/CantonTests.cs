/*
 * Runs CantonData and BibliotekaModelContainer against the configured database. One test walks
 * through insert, update, delete and list. Another opens the container in each of three ways and
 * saves and reads through it. Two check failures: an Update of a missing key throws
 * InvalidOperationException and writes nothing, and a Delete of one throws
 * OptimisticConcurrencyException.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.EntityClient;
using System.Linq;
using BibliotekaWeb.DAL;
using BibliotekaWeb.ObjectModel;
using Xunit;

namespace BibliotekaWeb.Tests
{
    public class CantonTests : Request
    {
        [Fact]
        public void CantonsAreInsertedUpdatedDeletedAndListed()
        {
            var first = new KANTONI { NAZIV = Unique("Una-Sana ") };
            var second = new KANTONI { NAZIV = Unique("Posavski ") };
            CantonData.Insert(first);
            CantonData.Insert(second);
            // Keys come back into the inserted objects and rise with insert order.
            Assert.True(second.ID_KANTONA > first.ID_KANTONA);

            string renamed = first.NAZIV + " (novi)";
            // Fresh objects carrying only the key, plus the new name, are passed, so the data
            // layer must locate rows by ID_KANTONA rather than by instances it already tracks.
            CantonData.Update(new KANTONI { ID_KANTONA = first.ID_KANTONA, NAZIV = renamed });
            CantonData.Delete(new KANTONI { ID_KANTONA = second.ID_KANTONA });

            var all = CantonData.GetAll();
            Assert.Equal(renamed, all.Single(k => k.ID_KANTONA == first.ID_KANTONA).NAZIV);
            Assert.DoesNotContain(all, k => k.ID_KANTONA == second.ID_KANTONA);
        }

        [Fact]
        public void ContainerOpensFromTheNamedConnectionAConnectionStringOrAnEntityConnection()
        {
            string connectionString = ConfigurationManager.ConnectionStrings["BibliotekaModelContainer"].ConnectionString;
            var containers = new[]
            {
                new BibliotekaModelContainer(),
                new BibliotekaModelContainer(connectionString),
                new BibliotekaModelContainer(new EntityConnection(BibliotekaModelContainer.ConnectionString)),
            };
            foreach (var container in containers)
                using (container)
                {
                    container.KANTONIs.AddObject(new KANTONI { NAZIV = Unique("Kanton ") });
                    // SaveChanges returns how many objects it wrote: 1 for the one added canton.
                    Assert.Equal(1, container.SaveChanges());
                    Assert.NotEmpty(container.spCantonsGetAll().ToList());
                }
        }

        [Fact]
        public void UpdateOfAMissingKeyThrowsAndSavesNothing()
        {
            string name = Unique("Nepostojeci ");
            // Expects InvalidOperationException here, not the concurrency exception Delete gives,
            // and then checks that no row with the new name was written.
            Assert.Throws<InvalidOperationException>(() => CantonData.Update(new KANTONI { ID_KANTONA = -1, NAZIV = name }));
            Assert.DoesNotContain(CantonData.GetAll(), k => k.NAZIV == name);
        }

        [Fact]
        public void DeleteOfAMissingRowFailsAtSaveChanges()
        {
            // Key -1 matches no row, and when Entity Framework saves, it reports a DELETE that
            // affects zero rows as an optimistic concurrency failure.
            Assert.Throws<OptimisticConcurrencyException>(() => CantonData.Delete(new KANTONI { ID_KANTONA = -1 }));
        }
    }
}
