/*
 * Tests drive clsTraining's static helpers and frmTraining against the database that
 * LINQTRDataContext opens. Each test sets up its rows with LINQ to SQL inserts after raw DELETEs,
 * then checks what the helpers return or write. Clear empties the named tables and hands back an
 * open context, and AddTypeAndCourse builds on it to give one type and one course with their
 * generated IDs. Checks after a helper call open a new context so they read what the database now
 * holds.
 */
using System.Linq;
using Xunit;
using ZenneRa.Classes;

namespace ZenneRa.Tests
{
    /// <summary>
    /// Every test goes through clsTraining and LINQTRDataContext to the SQL Server stand-in and clears
    /// the tables it reads first. They share one database, so they run one after another.
    /// </summary>
    public class TrainingTests
    {
        /// <summary>
        /// Tables are emptied in the order given, and the context is returned still open: the
        /// caller owns it and must dispose it, either after adding rows through it or at once.
        /// </summary>
        static LINQTRDataContext Clear(params string[] tables)
        {
            var db = new LINQTRDataContext();
            foreach (var table in tables)
                db.ExecuteCommand("DELETE FROM [dbo].[" + table + "]");
            return db;
        }

        static int[] AddTypeAndCourse()
        {
            // Both tables are emptied first so the later Single() calls see only these two rows.
            using (var db = Clear("Training_Types", "Training_Courses"))
            {
                var type = new Training_Type { TrainingType = "Safety" };
                var course = new Training_Course { TrainingCourse = "Forklift" };
                db.Training_Types.InsertOnSubmit(type);
                db.Training_Courses.InsertOnSubmit(course);
                db.SubmitChanges();
                // The keys are read after SubmitChanges, which fills in the generated IDs; index 0
                // is the type's ID and index 1 the course's ID.
                return new[] { type.ID, course.ID };
            }
        }

        [Fact]
        public void LoadSetsUpTheTrainingCodesAndLinksOnceThenFillsTheLists()
        {
            using (var db = Clear("Codes", "CodeLinksGT", "Users"))
            {
                db.Users.InsertOnSubmit(new User { Username = "ann", Active = true });
                db.SubmitChanges();
            }
            // Showing the form runs its load, which must create the missing group, type and link
            // rows and then fill the user list.
            using (var form = new frmTraining())
                form.Show();
            Assert.True(clsTraining.CheckifTRGroupExist() && clsTraining.CheckifTypeGroupExist()
                && clsTraining.CheckifCourseGroupExist() && clsTraining.CheckifBOOKSGroupExist());
            // The user was stored as "ann", so the list upper-cases names, as the GetUserList test
            // also shows.
            Assert.Equal("ANN", clsTraining.UserLists.Single().Username);
            // A second load on the same tables must find the rows already there and add none.
            using (var form = new frmTraining())
                form.Show();
            using (var db = new LINQTRDataContext())
            {
                // Four rows remain after two loads: one group and three types, none of them added
                // twice.
                Assert.Equal(4, db.Codes.Count());
                var links = db.CodeLinksGTs.ToList();
                Assert.Equal(new[] { "BOOKS", "COURSES", "TRAININGTYPE" }, links.Select(l => l.InventoryType).OrderBy(t => t));
                Assert.All(links, l => Assert.Equal("TRAINING", l.InventoryGroup));
                // All three links must have a positive ID and no two may share one.
                Assert.Equal(3, links.Select(l => l.ID).Where(id => id > 0).Distinct().Count());
            }
        }

        [Fact]
        public void GetUserListGivesTheUsersOfTheFlagUpperCasedAndSorted()
        {
            using (var db = Clear("Users"))
            {
                db.Users.InsertAllOnSubmit(new[] { new User { Username = "zoe", Active = true },
                    new User { Username = "Adam", Active = true }, new User { Username = "mia", Active = false } });
                db.SubmitChanges();
            }
            // The flag picks active or inactive users, and the names are sorted after
            // upper-casing, so "Adam" comes before "zoe".
            Assert.Equal(new[] { "ADAM", "ZOE" }, clsTraining.GetUserList(true).Select(u => u.Username));
            Assert.Equal(new[] { "MIA" }, clsTraining.GetUserList(false).Select(u => u.Username));
        }

        [Fact]
        public void ListsGiveEveryTypeAndCourseWithItsID()
        {
            var ids = AddTypeAndCourse();
            // Anonymous objects with the same property names and order compare by value, so one
            // Equal checks both the name and the ID.
            Assert.Equal(new { TRType = "Safety", TRTypeID = ids[0] }, clsTraining.GetTRTypes().Select(t => new { t.TRType, t.TRTypeID }).Single());
            Assert.Equal(new { Course = "Forklift", CourseID = ids[1] }, clsTraining.GetCourseList().Select(c => new { c.Course, c.CourseID }).Single());
        }

        [Fact]
        public void IDLookupsFindTheExactNameOrGiveZero()
        {
            var ids = AddTypeAndCourse();
            Assert.Equal(ids[0], clsTraining.GetTRTypeID("Safety"));
            Assert.Equal(ids[1], clsTraining.GetTRCourseID("Forklift"));
            // Looking up a course name as a type gives 0, so each lookup searches only its own
            // table.
            Assert.Equal(0, clsTraining.GetTRTypeID("Forklift"));
            Assert.Equal(0, clsTraining.GetTRCourseID("Safety"));
        }

        [Fact]
        public void AddingATrainingItemWritesItsInventoryAndWarehouseRows()
        {
            Clear("Inventory", "InventoryWarehouse").Dispose();
            clsTraining.InsertTrainingItems("TR-001", "Fire safety", true, false, "COURSES", true);
            clsTraining.InsertTRItemToWH("TR-001");
            using (var db = new LINQTRDataContext())
            {
                Assert.Equal(new { PartNumber = "TR-001", Barcode = "TR-001", Description = "Fire safety", InventoryGroup = "TRAINING",
                    Location = "TRAINING", InventoryType = "COURSES", Serialised = true, NonStockItem = false, NotTally = 1 },
                    db.Inventories.Select(i => new { i.PartNumber, i.Barcode, i.Description, i.InventoryGroup, i.Location,
                        i.InventoryType, i.Serialised, i.NonStockItem, i.NotTally }).Single());
                // Active is stored as -1 here, while NotTally above is 1.
                Assert.Equal(new { PartNumber = "TR-001", WareHouse = "TRAINING", Location = "TRAINING", Active = -1 },
                    db.InventoryWarehouses.Select(w => new { w.PartNumber, w.WareHouse, w.Location, w.Active }).Single());
            }
        }

        [Fact]
        public void ACodesRowWithNullActiveCountsAsMissing()
        {
            using (var db = Clear("Codes"))
            {
                db.Codes.InsertOnSubmit(new Code { CodeType = "InventoryGroup", Code1 = "TRAINING", Active = null });
                db.SubmitChanges();
            }
            // CodeType and Code1 match, but a null Active still makes the check return false.
            Assert.False(clsTraining.CheckifTRGroupExist());
        }

        [Fact]
        public void InsertGroupDoesNotCheckSoTwoCallsLeaveTwoRows()
        {
            Clear("Codes").Dispose();
            clsTraining.InsertBOOKSGroup();
            clsTraining.InsertBOOKSGroup();
            using (var db = new LINQTRDataContext())
                Assert.Equal(2, db.Codes.Count(c => c.CodeType == "InventoryType" && c.Code1 == "BOOKS"));
        }
    }
}
