/*
 * Data-access helpers for setting up training records through a LINQ to SQL context. They read
 * users, training types and courses, look up IDs by name, and check for and create the Code rows
 * for a TRAINING inventory group and its TRAININGTYPE, COURSES and BOOKS types. They also store
 * group-to-type links and create training inventory items with a matching warehouse row. Every
 * method opens its own LINQTRDataContext and submits on its own, so two calls never share a
 * transaction, and a failure in a later call leaves rows from earlier calls in place. Each Checkif
 * method tests for exactly the Code1/CodeType pair that its Insert counterpart writes, so callers
 * can check first and insert only when the row is missing.
 */
using DevExpress.XtraScheduler.Recurrence;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq;

namespace ZenneRa.Classes
{
    public static class clsTraining
    {
        /// <summary>
        /// Static field, so one list lives for the whole process and is shared by every caller of
        /// clsTraining.
        /// </summary>
        public static List<UserList> UserLists = new List<UserList>();
        /// <summary>
        /// Property bag for one training course: id, name, description, active flag and an integer
        /// type id.
        /// </summary>
        public class TrainingCourseList
        {
            public int _TCID { get; set; }
            public string _Course { get; set; }
            public string _Description { get; set; }
            public bool _IsActive { get; set; }
            public int _TypeId { get; set; }
        }

        /// <summary>
        /// Property bag for one training type: id, type name, description and active flag.
        /// </summary>
        public class TrainingTypeList
        {
            public int _TypeId { get; set; }
            public string _TRType { get; set; }
            public string _Description { get; set; }
            public bool _IsActive { get; set; }
        }

        /// <summary>
        /// Property bag for one training book, holding an integer course id beside its book and
        /// training numbers, which are kept as strings.
        /// </summary>
        public class TrainingBookList
        {
            public int _BookID { get; set; }
            public int _CourseID { get; set; }
            public string _BookNumber { get; set; }
            public string _Description { get; set; }
            public string _TrainingNumber { get; set; }
        }

        /// <summary>
        /// Returns the usernames of users whose Active flag equals IsActive, upper-cased and sorted
        /// with SortUserList, so passing false lists only inactive users; an empty table or no
        /// match yields an empty list.
        /// </summary>
        public static List<UserList> GetUserList(bool IsActive)
        {
            try
            {
                using (LINQTRDataContext x = new LINQTRDataContext())
                {
                    List<UserList> _UserList = new List<UserList>();

                    // ToList runs the query while the context is still open; returning the
                    // unmaterialized query from inside the using block would fail once the context
                    // is disposed.
                    _UserList = x.Users.Where(Users => Users.Active == IsActive).Select(Users 
                       => new UserList()
                       {
                          Username = Users.Username.ToUpper()
                        }).ToList();

                    // Sorting happens in memory after the query has run, so the order is set by
                    // SortUserList and not by the database.
                    _UserList.Sort(new SortUserList());

                    return _UserList;
                }
            }
            catch (Exception)
            {

                // Rethrows the caught exception with its original stack trace, so callers see the
                // data-access error unchanged.
                throw;
            }
        }

        /// <summary>
        /// Orders UserList items by Username with the culture-sensitive string.CompareTo, which
        /// GetUserList relies on for its result order.
        /// </summary>
        public class SortUserList : IComparer<clsTraining.UserList>
        {
            public int Compare(UserList x, UserList y)
            {
                // A null Username on x throws NullReferenceException, while a null on y makes x
                // sort after it, because CompareTo(null) returns a positive value.
                return x.Username.CompareTo(y.Username);
            }
        }

        /// <summary>
        /// Holds one username; GetUserList fills it already upper-cased.
        /// </summary>
        public class UserList
        {
            public string Username { get; set; }
        }

         /// <summary>
         /// Lists every Training_Types row as a name/ID pair with no filter and no ordering, so
         /// rows come back in whatever order the database returns them.
         /// </summary>
         public static List<TRTypeDetail> GetTRTypes()
        {
            List<TRTypeDetail> _list = new List<TRTypeDetail>();
            using (LINQTRDataContext x = new LINQTRDataContext())
            {
                 // The list is materialized here, before the context is disposed; the empty list
                 // created above is replaced, so an empty table returns an empty list.
                 _list= x.Training_Types.Select(T => new TRTypeDetail() {TRType = T.TrainingType, TRTypeID = T.ID }).ToList(); 

            }
            return _list;
        }

        public class TRTypeDetail
        {
            public string TRType { get; set; }
            public int TRTypeID { get; set; }
        }

        /// <summary>
        /// Lists every Training_Courses row as a name/ID pair, with the same unordered, unfiltered
        /// behaviour as GetTRTypes.
        /// </summary>
        public static List<TRCourseDetails> GetCourseList()
        {
            List<TRCourseDetails> _list = new List<TRCourseDetails>();
            using (LINQTRDataContext x = new LINQTRDataContext())
            {
                _list = x.Training_Courses.Select(T => new TRCourseDetails()
                { Course = T.TrainingCourse, CourseID = T.ID }).ToList();
            }
            return _list;
        }

        public class TRCourseDetails
        {
            public string Course { get; set; }
            public int CourseID { get; set; }
        }
        /// <summary>
        /// Looks up a training type's ID by its exact name.
        /// </summary>
        public static int GetTRTypeID(string TRType)
        {
            int _value = 0;
            using (LINQTRDataContext x = new LINQTRDataContext())
            {
                // FirstOrDefault yields 0 when no row has that name; if several rows share the
                // name, which ID comes back is not fixed, because the query has no ordering.
                _value = x.Training_Types.Where(T => T.TrainingType == TRType).Select(T => T.ID).FirstOrDefault();
            }
            return _value;
        }
        /// <summary>
        /// Same lookup as GetTRTypeID but against Training_Courses, again returning 0 when no
        /// course has that name.
        /// </summary>
        public static int GetTRCourseID(string TRCourse)
        {
            int _value = 0;
            using (LINQTRDataContext x = new LINQTRDataContext())
            {
                _value = x.Training_Courses.Where(T => T.TrainingCourse == TRCourse).Select(T => T.ID).FirstOrDefault();
            }
            return _value;
        }

        /// <summary>
        /// Reports whether the TRAINING inventory-group Code row written by InsertTRAININGGroup is
        /// present.
        /// </summary>
        public static bool CheckifTRGroupExist()
        {
            bool _Exist = false;
            using (LINQTRDataContext dc = new LINQTRDataContext())
            {
                // Active is nullable: no matching row gives null, so false; a row with Active
                // false still gives true, because only a null value makes HasValue false, so a
                // matching row whose Active is null also reads as absent.
                _Exist = dc.Codes.Where(x => x.CodeType == "InventoryGroup" && x.Code1 == "TRAINING")
                    .Select(x => x.Active).FirstOrDefault().HasValue;
            }
            return _Exist;
        }


        /// <summary>
        /// Same test as CheckifTRGroupExist for the TRAININGTYPE InventoryType row that
        /// InsertTYPEGroup writes, returning from inside the using block.
        /// </summary>
        public static bool CheckifTypeGroupExist()
        {
            using (LINQTRDataContext dc = new LINQTRDataContext())
            {
                return dc.Codes.Where(x => x.CodeType == "InventoryType" && x.Code1 == "TRAININGTYPE")
                    .Select(x => x.Active).FirstOrDefault().HasValue;
            }
        }

        /// <summary>
        /// Checks for the COURSES InventoryType row written by InsertCOURSEGroup, with the same
        /// null-Active rule.
        /// </summary>
        public static bool CheckifCourseGroupExist()
        {
            using (LINQTRDataContext dc = new LINQTRDataContext())
            {
                return dc.Codes.Where(x => x.CodeType == "InventoryType" && x.Code1 == "COURSES")
                    .Select(x => x.Active).FirstOrDefault().HasValue;
            }
        }
        /// <summary>
        /// Checks for the BOOKS InventoryType row written by InsertBOOKSGroup, with the same
        /// null-Active rule.
        /// </summary>
        public static bool CheckifBOOKSGroupExist()
        {
            using (LINQTRDataContext dc = new LINQTRDataContext())
            {
                return dc.Codes.Where(x => x.CodeType == "InventoryType" && x.Code1 == "BOOKS")
                    .Select(x => x.Active).FirstOrDefault().HasValue;
            }
        }


        /// <summary>
        /// Adds the TRAINING InventoryGroup Code row; it checks nothing itself, so calling it twice
        /// stores two rows unless the caller tests CheckifTRGroupExist first.
        /// </summary>
        public static void InsertTRAININGGroup()
        {
            Code _Code = new Code();
            using (LINQTRDataContext x = new LINQTRDataContext())
            {
                _Code.Active = true;
                _Code.Code1 = "TRAINING"; 
                _Code.CodeNo1 = "0";
                _Code.CodeNo2 = "0";
                _Code.CodeNo3 = "0";
                _Code.CodeText = "TRAINING";
                _Code.CodeType = "InventoryGroup";
                // Stores the current time as text in the current culture's format; this is the
                // only Insert*Group method that sets ModDate.
                _Code.ModDate = DateTime.Now.ToString();
                x.Codes.InsertOnSubmit(_Code);
                x.SubmitChanges();
            }
        }
        /// <summary>
        /// Adds the TRAININGTYPE InventoryType row with CodeText TRAINING; like the other type
        /// inserts, it leaves ModDate unset and does no duplicate check.
        /// </summary>
        public static void InsertTYPEGroup()
        {
            Code _Code = new Code();
            using (LINQTRDataContext x = new LINQTRDataContext())
            {
                _Code.Active = true;
                _Code.Code1 = "TRAININGTYPE";
                _Code.CodeNo1 = "0";
                _Code.CodeNo2 = "0";
                _Code.CodeNo3 = "0";
                _Code.CodeText = "TRAINING";
                _Code.CodeType = "InventoryType";
                x.Codes.InsertOnSubmit(_Code);
                x.SubmitChanges();
            }
        }

        /// <summary>
        /// Adds the COURSES InventoryType row, with the same fields as InsertTYPEGroup apart from
        /// Code1.
        /// </summary>
        public static void InsertCOURSEGroup()
        {
            Code _Code = new Code();
            using (LINQTRDataContext x = new LINQTRDataContext())
            {
                _Code.Active = true;
                _Code.Code1 = "COURSES";
                _Code.CodeNo1 = "0";
                _Code.CodeNo2 = "0";
                _Code.CodeNo3 = "0";
                _Code.CodeText = "TRAINING";
                _Code.CodeType = "InventoryType";
                x.Codes.InsertOnSubmit(_Code);
                x.SubmitChanges();
            }
        }
        /// <summary>
        /// Adds the BOOKS InventoryType row, with the same fields as InsertTYPEGroup apart from
        /// Code1.
        /// </summary>
        public static void InsertBOOKSGroup()
        {
            Code _Code = new Code();
            using (LINQTRDataContext x = new LINQTRDataContext())
            {
                _Code.Active = true;
                _Code.Code1 = "BOOKS";
                _Code.CodeNo1 = "0";
                _Code.CodeNo2 = "0";
                _Code.CodeNo3 = "0";
                _Code.CodeText = "TRAINING";
                _Code.CodeType = "InventoryType";
                x.Codes.InsertOnSubmit(_Code);
                x.SubmitChanges();
            }
        }

        /// <summary>
        /// Stores one group-to-type pair. ID is an identity column filled in by the server and
        /// copied back to _CodeLink on submit. Duplicate pairs are not checked.
        /// </summary>
        public static void InsertGTLinks(string Group, string Type)
        {
            // Group and Type are stored exactly as passed, into columns mapped as NVarChar(100).
            CodeLinksGT _CodeLink = new CodeLinksGT();
            using (LINQTRDataContext x = new LINQTRDataContext())
            {
                _CodeLink.InventoryGroup = Group;
                _CodeLink.InventoryType = Type;
                x.CodeLinksGTs.InsertOnSubmit(_CodeLink);
                x.SubmitChanges();
            }
        }

        /// <summary>
        /// Creates one Inventory row for a training item in group TRAINING and location TRAINING,
        /// with the given Type, zero prices, costs and quantities, and TaxType VAT; the matching
        /// warehouse row comes from a separate call to InsertTRItemToWH.
        /// </summary>
        public static void InsertTrainingItems(string Partnumber, string Description, bool SerialItem, bool NonStock, string Type
            , bool NotTally)
        {
            Inventory _inventory = new Inventory();
            using (LINQTRDataContext x = new LINQTRDataContext())
            {
                _inventory.AccountCode = "";
                _inventory.Active = true;
                _inventory.Alert = false;
                _inventory.AltCode = "";
                // The part number doubles as the barcode, so both columns hold the same text.
                _inventory.Barcode = Partnumber;
                _inventory.Category = false;
                _inventory.Clearance = false;
                _inventory.Cloth = "";
                _inventory.Colour = "";
                _inventory.ConsOHQty = 0;
                _inventory.ConsOOQty = 0;
                _inventory.CoreItem = false;
                _inventory.Counted = 0;
                _inventory.Deleted = false;
                _inventory.Description = Description;
                _inventory.Discontinued = 0;
                _inventory.Imported = false;
                _inventory.InventoryCategory = "";
                _inventory.InventoryGroup = "TRAINING";
                _inventory.InventoryType = Type;
                _inventory.IsWholesale = false;
                _inventory.LabourItem = false;
                _inventory.LabourTime = 0;
                _inventory.LastReceivedCost = 0;
                _inventory.LastReceivedDate = null;
                _inventory.LastSellingDate = null;
                _inventory.LastWebOHQty = 0;
                _inventory.Location = "TRAINING";
                _inventory.NonStockItem = NonStock;
                _inventory.Notes = "";
                // The database column is an integer, so the flag is stored as 1 for true and 0 for
                // false.
                _inventory.NotTally = NotTally ? 1 : 0;
                _inventory.OnHandQty = 0;
                _inventory.OnOrderQty = 0;
                _inventory.PartNumber = Partnumber;
                _inventory.Posted = false;
                _inventory.ReOrderPoint = 0;
                _inventory.ReOrderQty = 0;
                _inventory.Serialised = SerialItem;
                _inventory.Sise = "";
                _inventory.SpecialPrice = 0;
                _inventory.Specifications = "";
                _inventory.StandardCost = 0;
                _inventory.Supplier = "";
                _inventory.TaxType = "VAT";
                _inventory.UnitPrice = 0;
                _inventory.WebActive = false;
                _inventory.WebPrice = 0;
                _inventory.WebUploaded = false;
                _inventory.WholesalePrice = 0;
                _inventory.Wood = false;
                // Each date reads DateTime.Now on its own, so each From/To pair is equal or
                // differs by a few ticks, which gives a range of about zero length.
                _inventory.CommissionDateFrom = DateTime.Now;
                _inventory.CommissionDateTo = DateTime.Now;
                _inventory.DateFromInv = DateTime.Now;
                _inventory.DateFromWeb = DateTime.Now;
                // These overwrite the null values assigned earlier, so both dates end up holding
                // the current time.
                _inventory.LastReceivedDate = DateTime.Now;
                _inventory.LastSellingDate = DateTime.Now;
                _inventory.SpecialPriceFromDate = DateTime.Now;
                _inventory.SpecialPriceToDate = DateTime.Now;
                x.Inventories.InsertOnSubmit(_inventory);
                x.SubmitChanges();
            }
        }

        /// <summary>
        /// Adds the warehouse row for a part in warehouse and location TRAINING, with every sales,
        /// cost, quantity and received counter zero. It is tied to the Inventory row only by
        /// matching PartNumber text, and neither method checks that the other's row exists.
        /// </summary>
        public static void InsertTRItemToWH(string Partnumber)
        {
            InventoryWarehouse _invWH = new InventoryWarehouse();
            using (LINQTRDataContext x = new LINQTRDataContext())
            {

                // Active here is an integer field, set to -1, unlike the bool Active written on
                // Inventory.
                _invWH.Active = -1;
                _invWH.AmtSellLast = 0;
                _invWH.AmtSellThis01 = 0;
                _invWH.AmtSellThis02 = 0;
                _invWH.AmtSellThis03 = 0;
                _invWH.AmtSellThis04 = 0;
                _invWH.AmtSellThis05 = 0;
                _invWH.AmtSellThis06 = 0;
                _invWH.AmtSellThis07 = 0;
                _invWH.AmtSellThis08 = 0;
                _invWH.AmtSellThis09 = 0;
                _invWH.AmtSellThis10 = 0;
                _invWH.AmtSellThis11 = 0;
                _invWH.AmtSellThis12 = 0;
                _invWH.AmtSellThis13 = 0;
                _invWH.ConsOHQty = 0;
                _invWH.CostLast = 0;
                _invWH.CostThis01 = 0;
                _invWH.CostThis02 = 0;
                _invWH.CostThis03 = 0;
                _invWH.CostThis04 = 0;
                _invWH.CostThis05 = 0;
                _invWH.CostThis06 = 0;
                _invWH.CostThis07 = 0;
                _invWH.CostThis08 = 0;
                _invWH.CostThis09 = 0;
                _invWH.CostThis10 = 0;
                _invWH.CostThis11 = 0;
                _invWH.CostThis12 = 0;
                _invWH.CostThis13 = 0;
                _invWH.Deleted = false;
                _invWH.LastReceivedCost = 0;
                _invWH.Location = "TRAINING";
                _invWH.OnHandQty = 0;
                _invWH.OnOrderQty = 0;
                _invWH.PartNumber = Partnumber;
                _invWH.QtyAdjustLast = 0;
                _invWH.QtyAdjustThis01 = 0;
                _invWH.QtyAdjustThis02 = 0;
                _invWH.QtyAdjustThis03 = 0;
                _invWH.QtyAdjustThis04 = 0;
                _invWH.QtyAdjustThis05 = 0;
                _invWH.QtyAdjustThis06 = 0;
                _invWH.QtyAdjustThis07 = 0;
                _invWH.QtyAdjustThis08 = 0;
                _invWH.QtyAdjustThis09 = 0;
                _invWH.QtyAdjustThis10 = 0;
                _invWH.QtyAdjustThis11 = 0;
                _invWH.QtyAdjustThis12 = 0;
                _invWH.QtyAdjustThis13 = 0;
                _invWH.QtyBuyLast = 0;
                _invWH.QtyBuyLast01 = 0;
                _invWH.QtyBuyLast02 = 0;
                _invWH.QtyBuyLast03 = 0;
                _invWH.QtyBuyLast04 = 0;
                _invWH.QtyBuyLast05 = 0;
                _invWH.QtyBuyLast06 = 0;
                _invWH.QtyBuyLast07 = 0;
                _invWH.QtyBuyLast08 = 0;
                _invWH.QtyBuyLast09 = 0;
                _invWH.QtyBuyLast10 = 0;
                _invWH.QtyBuyLast11 = 0;
                _invWH.QtyBuyLast12 = 0;
                _invWH.QtyBuyThis01 = 0;
                _invWH.QtyBuyThis02 = 0;
                _invWH.QtyBuyThis03 = 0;
                _invWH.QtyBuyThis04 = 0;
                _invWH.QtyBuyThis05 = 0;
                _invWH.QtyBuyThis06 = 0;
                _invWH.QtyBuyThis07 = 0;
                _invWH.QtyBuyThis08 = 0;
                _invWH.QtyBuyThis09 = 0;
                _invWH.QtyBuyThis10 = 0;
                _invWH.QtyBuyThis11 = 0;
                _invWH.QtyBuyThis12 = 0;
                _invWH.QtyBuyThis13 = 0;
                _invWH.QtySellLast = 0;
                _invWH.QtySellLast01 = 0;
                _invWH.QtySellLast02 = 0;
                _invWH.QtySellLast03 = 0;
                _invWH.QtySellLast04 = 0;
                _invWH.QtySellLast05 = 0;
                _invWH.QtySellLast06 = 0;
                _invWH.QtySellLast07 = 0;
                _invWH.QtySellLast08 = 0;
                _invWH.QtySellLast09 = 0;
                _invWH.QtySellLast10 = 0;
                _invWH.QtySellLast11 = 0;
                _invWH.QtySellLast12 = 0;
                _invWH.QtySellThis01 = 0;
                _invWH.QtySellThis02 = 0;
                _invWH.QtySellThis03 = 0;
                _invWH.QtySellThis04 = 0;
                _invWH.QtySellThis05 = 0;
                _invWH.QtySellThis06 = 0;
                _invWH.QtySellThis07 = 0;
                _invWH.QtySellThis08 = 0;
                _invWH.QtySellThis09 = 0;
                _invWH.QtySellThis10 = 0;
                _invWH.QtySellThis11 = 0;
                _invWH.QtySellThis12 = 0;
                _invWH.QtySellThis13 = 0;
                _invWH.ReceivedLast01 = 0;
                _invWH.ReceivedLast02 = 0;
                _invWH.ReceivedLast03 = 0;
                _invWH.ReceivedLast04 = 0;
                _invWH.ReceivedLast05 = 0;
                _invWH.ReceivedLast06 = 0;
                _invWH.ReceivedLast07 = 0;
                _invWH.ReceivedLast08 = 0;
                _invWH.ReceivedLast09 = 0;
                _invWH.ReceivedLast10 = 0;
                _invWH.ReceivedLast11 = 0;
                _invWH.ReceivedLast12 = 0;
                _invWH.ReceivedThis01 = 0;
                _invWH.ReceivedThis02 = 0;
                _invWH.ReceivedThis03 = 0;
                _invWH.ReceivedThis04 = 0;
                _invWH.ReceivedThis05 = 0;
                _invWH.ReceivedThis06 = 0;
                _invWH.ReceivedThis07 = 0;
                _invWH.ReceivedThis08 = 0;
                _invWH.ReceivedThis09 = 0;
                _invWH.ReceivedThis10 = 0;
                _invWH.ReceivedThis11 = 0;
                _invWH.ReceivedThis12 = 0;
                _invWH.SalesLast01 = 0;
                _invWH.SalesLast02 = 0;
                _invWH.SalesLast03 = 0;
                _invWH.SalesLast04 = 0;
                _invWH.SalesLast05 = 0;
                _invWH.SalesLast06 = 0;
                _invWH.SalesLast07 = 0;
                _invWH.SalesLast08 = 0;
                _invWH.SalesLast09 = 0;
                _invWH.SalesLast10 = 0;
                _invWH.SalesLast11 = 0;
                _invWH.SalesLast12 = 0;
                _invWH.SalesThis01 = 0;
                _invWH.SalesThis02 = 0;
                _invWH.SalesThis03 = 0;
                _invWH.SalesThis04 = 0;
                _invWH.SalesThis05 = 0;
                _invWH.SalesThis06 = 0;
                _invWH.SalesThis07 = 0;
                _invWH.SalesThis08 = 0;
                _invWH.SalesThis09 = 0;
                _invWH.SalesThis10 = 0;
                _invWH.SalesThis11 = 0;
                _invWH.SalesThis12 = 0;
                // Warehouse and Location hold the same TRAINING value that InsertTrainingItems
                // writes to the item's Location.
                _invWH.WareHouse = "TRAINING";
                x.InventoryWarehouses.InsertOnSubmit(_invWH);
                x.SubmitChanges();
            }
        }
    }
}
