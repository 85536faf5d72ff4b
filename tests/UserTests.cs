/*
 * Exercises the static data classes for users, groups, functionalities, access rights, group and
 * library links, the activity log and login against the live store. Each test makes its own users
 * and groups through NewUser and NewGroup, whose unique names keep repeated runs from clashing,
 * and relies on Insert writing the generated id back into the object it was given. Update and
 * Delete are then called with new objects that carry only the id and the changed fields, so they
 * act by key rather than on the inserted instance. Lists that span a whole table are narrowed by
 * the ids made in the test before anything is asserted.
 */
using System;
using System.Linq;
using BibliotekaWeb.DAL;
using BibliotekaWeb.ObjectModel;
using Xunit;

namespace BibliotekaWeb.Tests
{
    public class UserTests : Request
    {
        /// <summary>
        /// Inserts a user with a unique name; callers pass a password only when they must log in
        /// with a known one.
        /// </summary>
        private static user NewUser(string password = "tajna")
        {
            var u = new user { username = Unique("korisnik"), password = password };
            UserData.Insert(u);
            return u;
        }

        private static user_group NewGroup()
        {
            // Insert is expected to fill user_group_id, which callers read straight after.
            var g = new user_group { name = Unique("grupa ") };
            UserGroupData.Insert(g);
            return g;
        }

        [Fact]
        public void FunctionalitiesAreInsertedUpdatedDeletedAndListed()
        {
            var kept = new functionality { name = Unique("pretraga ") };
            var removed = new functionality { name = Unique("izvjestaji ") };
            FunctionalityData.Insert(kept);
            FunctionalityData.Insert(removed);
            // A new object with only the id and a new name: the update is applied by
            // functionality_id, and the stored name becomes pretraga kataloga.
            FunctionalityData.Update(new functionality { functionality_id = kept.functionality_id, name = "pretraga kataloga" });
            // Delete is given nothing but the id.
            FunctionalityData.Delete(new functionality { functionality_id = removed.functionality_id });

            // GetAll also returns rows of other tests and runs, so each check picks rows by the
            // ids made above.
            var all = FunctionalityData.GetAll();
            Assert.Equal("pretraga kataloga", all.Single(f => f.functionality_id == kept.functionality_id).name);
            Assert.DoesNotContain(all, f => f.functionality_id == removed.functionality_id);
        }

        [Fact]
        public void UserGroupsAreInsertedUpdatedDeletedAndListed()
        {
            user_group kept = NewGroup(), removed = NewGroup();
            // Same pattern as for functionalities: kept is renamed to administratori and removed
            // is deleted, both by id alone.
            UserGroupData.Update(new user_group { user_group_id = kept.user_group_id, name = "administratori" });
            UserGroupData.Delete(new user_group { user_group_id = removed.user_group_id });

            var all = UserGroupData.GetAll();
            Assert.Equal("administratori", all.Single(g => g.user_group_id == kept.user_group_id).name);
            Assert.DoesNotContain(all, g => g.user_group_id == removed.user_group_id);
        }

        [Fact]
        public void UsersAreInsertedUpdatedDeletedAndListed()
        {
            user kept = NewUser(), removed = NewUser();
            string renamed = Unique("novo ime ");
            // Username and password are both replaced; the new name is unique, so it can be found
            // again among every user.
            UserData.Update(new user { user_id = kept.user_id, username = renamed, password = "nova" });
            UserData.Delete(new user { user_id = removed.user_id });

            // -99 lists every user regardless of group, as the next test shows, so the deleted
            // user's absence is checked against the whole table.
            var all = UserData.GetAllByGroupID(-99);
            Assert.Equal(renamed, all.Single(u => u.user_id == kept.user_id).username);
            Assert.DoesNotContain(all, u => u.user_id == removed.user_id);
        }

        [Fact]
        public void GetAllByGroupIDListsAGroupsUsersAndEveryUserForMinus99()
        {
            user member = NewUser(), other = NewUser();
            user_group group = NewGroup(), otherGroup = NewGroup();
            UserInGroupData.InsertByUserIDUserGroupID(member.user_id, group.user_group_id);
            // other goes into a different group, so the list for group must leave it out.
            UserInGroupData.InsertByUserIDUserGroupID(other.user_id, otherGroup.user_group_id);

            Assert.Equal(new[] { member.user_id }, UserData.GetAllByGroupID(group.user_group_id).Select(u => u.user_id));
            // With -99 both users appear, though they are in different groups.
            var all = UserData.GetAllByGroupID(-99).Select(u => u.user_id).ToList();
            Assert.Contains(member.user_id, all);
            Assert.Contains(other.user_id, all);
        }

        [Fact]
        public void AccessRightsAreInsertedUpdatedDeletedAndListedByGroup()
        {
            user_group group = NewGroup();
            // Functionality ids 1, 2 and 3 are set as plain numbers, not taken from
            // functionalities inserted by this test.
            var kept = new access_right { user_group_id = group.user_group_id, functionality_id = 1 };
            var removed = new access_right { user_group_id = group.user_group_id, functionality_id = 2 };
            AccessRightData.Insert(kept);
            AccessRightData.Insert(removed);
            AccessRightData.Update(new access_right { access_right_id = kept.access_right_id, user_group_id = group.user_group_id, functionality_id = 3 });
            AccessRightData.Delete(new access_right { access_right_id = removed.access_right_id });

            var rights = AccessRightData.GetAllByUserGroupID(group.user_group_id);
            // kept moves from functionality 1 to 3 and removed (2) is deleted, so 3 is the group's
            // only right left.
            Assert.Equal(new int?[] { 3 }, rights.Select(r => r.functionality_id));
        }

        [Fact]
        public void UsersInGroupsAreInsertedUpdatedDeletedAndListedByUser()
        {
            user u = NewUser();
            user_group first = NewGroup(), second = NewGroup();
            var kept = new user_in_group { user_id = u.user_id, user_group_id = first.user_group_id };
            // removed has the same user and group as kept; both are inserted as separate rows,
            // each with its own user_in_group_id.
            var removed = new user_in_group { user_id = u.user_id, user_group_id = first.user_group_id };
            UserInGroupData.Insert(kept);
            UserInGroupData.Insert(removed);
            UserInGroupData.Update(new user_in_group { user_in_group_id = kept.user_in_group_id, user_id = u.user_id, user_group_id = second.user_group_id });
            UserInGroupData.Delete(new user_in_group { user_in_group_id = removed.user_in_group_id });

            var links = UserInGroupData.GetAllByUserID(u.user_id);
            // kept now points to second and removed is gone, so the user's only link is to second.
            Assert.Equal(new int?[] { second.user_group_id }, links.Select(l => l.user_group_id));
        }

        [Fact]
        public void UsersInLibrariesAreInsertedUpdatedDeletedAndListedByUser()
        {
            user u = NewUser();
            // Library ids here are fixed strings; lookups go by the user, whose id is new, so
            // links from earlier runs do not show up.
            var kept = new user_library { user_id = u.user_id, ID_BIBLIOTEKE = "BIH-001" };
            var removed = new user_library { user_id = u.user_id, ID_BIBLIOTEKE = "BIH-002" };
            UserInLibraryData.Insert(kept);
            UserInLibraryData.Insert(removed);
            UserInLibraryData.Update(new user_library { user_library_id = kept.user_library_id, user_id = u.user_id, ID_BIBLIOTEKE = "BIH-003" });
            UserInLibraryData.Delete(new user_library { user_library_id = removed.user_library_id });

            // BIH-001 became BIH-003 and BIH-002 was deleted.
            Assert.Equal(new[] { "BIH-003" }, UserInLibraryData.GetAllByUserID(u.user_id).Select(l => l.ID_BIBLIOTEKE));
        }

        [Fact]
        public void ActivityLogIsInsertedUpdatedDeletedAndListed()
        {
            user u = NewUser();
            var kept = new user_activity_log { user_id = u.user_id, activity = "prijava", activity_date = new DateTime(2026, 12, 1, 8, 0, 0) };
            var removed = new user_activity_log { user_id = u.user_id, activity = "odjava", activity_date = new DateTime(2026, 12, 1, 9, 0, 0) };
            UserActivityData.Insert(kept);
            UserActivityData.Insert(removed);
            // activity_date is copied from kept, so the update changes only the activity text, as
            // the date check below confirms.
            UserActivityData.Update(new user_activity_log { user_activity_log_id = kept.user_activity_log_id, user_id = u.user_id, activity = "pretraga", activity_date = kept.activity_date });
            UserActivityData.Delete(new user_activity_log { user_activity_log_id = removed.user_activity_log_id });

            // GetAll spans every user's log, so it is filtered down to this test's user.
            var log = UserActivityData.GetAll().Where(l => l.user_id == u.user_id).ToList();
            Assert.Equal("pretraga", log.Single().activity);
            Assert.Equal(new DateTime(2026, 12, 1, 8, 0, 0), log.Single().activity_date);
        }

        [Fact]
        public void UserRightsComeThroughTheUsersGroups()
        {
            user u = NewUser();
            user_group group = NewGroup(), otherGroup = NewGroup();
            var granted = new functionality { name = Unique("posudba ") };
            var other = new functionality { name = Unique("nabavka ") };
            FunctionalityData.Insert(granted);
            FunctionalityData.Insert(other);
            UserInGroupData.InsertByUserIDUserGroupID(u.user_id, group.user_group_id);
            AccessRightData.InsertByUserGroupIDFunctionalityID(group.user_group_id, granted.functionality_id);
            // other is granted only to otherGroup, which the user is not in, so it must not come
            // back.
            AccessRightData.InsertByUserGroupIDFunctionalityID(otherGroup.user_group_id, other.functionality_id);

            // Asked for the user and group, the procedure gives functionalities whose names are
            // compared; only granted is expected.
            var rights = UserData.UserRightsGetByID(u.user_id, group.user_group_id);
            Assert.Equal(new[] { granted.name }, rights.Select(r => r.name));
        }

        [Fact]
        public void LinksAreMadeAndUndoneByTheirStoredProcedures()
        {
            user u = NewUser();
            user_group group = NewGroup();

            // Functionality 7 is given as a number, not one inserted by this test.
            AccessRightData.InsertByUserGroupIDFunctionalityID(group.user_group_id, 7);
            UserInGroupData.InsertByUserIDUserGroupID(u.user_id, group.user_group_id);
            UserInLibraryData.InsertByUserIDUserLibraryID(u.user_id, "BIH-010");
            Assert.Equal(new int?[] { 7 }, AccessRightData.GetAllByUserGroupID(group.user_group_id).Select(r => r.functionality_id));
            Assert.Equal(new int?[] { group.user_group_id }, UserInGroupData.GetAllByUserID(u.user_id).Select(l => l.user_group_id));
            Assert.Equal(new[] { "BIH-010" }, UserInLibraryData.GetAllByUserID(u.user_id).Select(l => l.ID_BIBLIOTEKE));

            // Each link is undone by the same pair of keys that made it, not by its row id.
            AccessRightData.DeleteByUserGroupIDFunctionalityID(group.user_group_id, 7);
            UserInGroupData.DeleteByUserIDUserGroupID(u.user_id, group.user_group_id);
            UserInLibraryData.DeleteByUserIDUserLibraryID(u.user_id, "BIH-010");
            Assert.Empty(AccessRightData.GetAllByUserGroupID(group.user_group_id));
            Assert.Empty(UserInGroupData.GetAllByUserID(u.user_id));
            Assert.Empty(UserInLibraryData.GetAllByUserID(u.user_id));
        }

        [Fact]
        public void AuthUserGivesTheUserAndItsGroupForTheRightPassword()
        {
            user u = NewUser("lozinka");
            user_group group = NewGroup();
            UserInGroupData.InsertByUserIDUserGroupID(u.user_id, group.user_group_id);

            // The ref arguments start at 0 and null; a successful AuthUser overwrites all four
            // with the user's and its group's id and name.
            int userId = 0, groupId = 0;
            string name = null, groupName = null;
            Assert.True(EvlelorAuthData.AuthUser(u.username, "lozinka", ref userId, ref name, ref groupId, ref groupName));
            Assert.Equal(new object[] { u.user_id, u.username, group.user_group_id, group.name }, new object[] { userId, name, groupId, groupName });
        }

        [Fact]
        public void AuthUserWithAWrongPasswordGivesFalseAndKeepsTheCallersValues()
        {
            user u = NewUser("lozinka");
            // The user is put in a group as in the passing test, so only the password differs.
            UserInGroupData.InsertByUserIDUserGroupID(u.user_id, NewGroup().user_group_id);

            // Non-default starting values, so the assertion can show that a failed login leaves
            // all four as they were.
            int userId = 5, groupId = 6;
            string name = "prije", groupName = "prije";
            Assert.False(EvlelorAuthData.AuthUser(u.username, "pogresna", ref userId, ref name, ref groupId, ref groupName));
            Assert.Equal(new object[] { 5, "prije", 6, "prije" }, new object[] { userId, name, groupId, groupName });
        }

        [Fact]
        public void UpdatesOfUserLinksMoveThemToTheGivenUser()
        {
            user owner = NewUser(), other = NewUser();
            var inGroup = new user_in_group { user_id = owner.user_id, user_group_id = NewGroup().user_group_id };
            var inLibrary = new user_library { user_id = owner.user_id, ID_BIBLIOTEKE = "BIH-020" };
            UserInGroupData.Insert(inGroup);
            UserInLibraryData.Insert(inLibrary);

            // Updating with other.user_id moves the existing link rows, by their ids, to the other
            // user instead of adding new ones.
            UserInGroupData.Update(new user_in_group { user_in_group_id = inGroup.user_in_group_id, user_id = other.user_id, user_group_id = inGroup.user_group_id });
            UserInLibraryData.Update(new user_library { user_library_id = inLibrary.user_library_id, user_id = other.user_id, ID_BIBLIOTEKE = "BIH-021" });

            // The owner keeps no link, and other holds exactly the moved ones, the library link
            // now reading BIH-021.
            Assert.Empty(UserInGroupData.GetAllByUserID(owner.user_id));
            Assert.Empty(UserInLibraryData.GetAllByUserID(owner.user_id));
            Assert.Single(UserInGroupData.GetAllByUserID(other.user_id));
            Assert.Equal(new[] { "BIH-021" }, UserInLibraryData.GetAllByUserID(other.user_id).Select(l => l.ID_BIBLIOTEKE));
        }
    }
}
