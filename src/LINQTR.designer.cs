#pragma warning disable 1591

namespace ZenneRa
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    public partial class LINQTRDataContext : DataContext
    {
        private static MappingSource mappingSource = new AttributeMappingSource();

        public LINQTRDataContext() : base(global::ZenneRa.Properties.Settings.Default.NewDataSQLConnectionString, mappingSource)
        {
        }

        public Table<User> Users { get { return this.GetTable<User>(); } }
        public Table<Training_Type> Training_Types { get { return this.GetTable<Training_Type>(); } }
        public Table<Training_Course> Training_Courses { get { return this.GetTable<Training_Course>(); } }
        public Table<Code> Codes { get { return this.GetTable<Code>(); } }
        public Table<CodeLinksGT> CodeLinksGTs { get { return this.GetTable<CodeLinksGT>(); } }
        public Table<Inventory> Inventories { get { return this.GetTable<Inventory>(); } }
        public Table<InventoryWarehouse> InventoryWarehouses { get { return this.GetTable<InventoryWarehouse>(); } }
    }

    [Table(Name = "dbo.Users")]
    public class User
    {
        [Column(IsPrimaryKey = true)] public string Username { get; set; }
        [Column] public bool Active { get; set; }
    }

    [Table(Name = "dbo.Training_Types")]
    public class Training_Type
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string TrainingType { get; set; }
    }

    [Table(Name = "dbo.Training_Courses")]
    public class Training_Course
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string TrainingCourse { get; set; }
    }

    [Table(Name = "dbo.Codes")]
    public class Code
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column(Name = "Code")] public string Code1 { get; set; }
        [Column] public string CodeType { get; set; }
        [Column] public string CodeText { get; set; }
        [Column] public string CodeNo1 { get; set; }
        [Column] public string CodeNo2 { get; set; }
        [Column] public string CodeNo3 { get; set; }
        [Column] public bool? Active { get; set; }
        [Column] public string ModDate { get; set; }
    }

    [Table(Name = "dbo.Inventory")]
    public class Inventory
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string AccountCode { get; set; }
        [Column] public bool Active { get; set; }
        [Column] public bool Alert { get; set; }
        [Column] public string AltCode { get; set; }
        [Column] public string Barcode { get; set; }
        [Column] public bool Category { get; set; }
        [Column] public bool Clearance { get; set; }
        [Column] public string Cloth { get; set; }
        [Column] public string Colour { get; set; }
        [Column] public decimal ConsOHQty { get; set; }
        [Column] public decimal ConsOOQty { get; set; }
        [Column] public bool CoreItem { get; set; }
        [Column] public int Counted { get; set; }
        [Column] public bool Deleted { get; set; }
        [Column] public string Description { get; set; }
        [Column] public int Discontinued { get; set; }
        [Column] public bool Imported { get; set; }
        [Column] public string InventoryCategory { get; set; }
        [Column] public string InventoryGroup { get; set; }
        [Column] public string InventoryType { get; set; }
        [Column] public bool IsWholesale { get; set; }
        [Column] public bool LabourItem { get; set; }
        [Column] public decimal LabourTime { get; set; }
        [Column] public decimal LastReceivedCost { get; set; }
        [Column] public DateTime? LastReceivedDate { get; set; }
        [Column] public DateTime? LastSellingDate { get; set; }
        [Column] public decimal LastWebOHQty { get; set; }
        [Column] public string Location { get; set; }
        [Column] public bool NonStockItem { get; set; }
        [Column] public string Notes { get; set; }
        [Column] public int NotTally { get; set; }
        [Column] public decimal OnHandQty { get; set; }
        [Column] public decimal OnOrderQty { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public bool Posted { get; set; }
        [Column] public decimal ReOrderPoint { get; set; }
        [Column] public decimal ReOrderQty { get; set; }
        [Column] public bool Serialised { get; set; }
        [Column] public string Sise { get; set; }
        [Column] public decimal SpecialPrice { get; set; }
        [Column] public string Specifications { get; set; }
        [Column] public decimal StandardCost { get; set; }
        [Column] public string Supplier { get; set; }
        [Column] public string TaxType { get; set; }
        [Column] public decimal UnitPrice { get; set; }
        [Column] public bool WebActive { get; set; }
        [Column] public decimal WebPrice { get; set; }
        [Column] public bool WebUploaded { get; set; }
        [Column] public decimal WholesalePrice { get; set; }
        [Column] public bool Wood { get; set; }
        [Column] public DateTime CommissionDateFrom { get; set; }
        [Column] public DateTime CommissionDateTo { get; set; }
        [Column] public DateTime DateFromInv { get; set; }
        [Column] public DateTime DateFromWeb { get; set; }
        [Column] public DateTime SpecialPriceFromDate { get; set; }
        [Column] public DateTime SpecialPriceToDate { get; set; }
    }

    [Table(Name = "dbo.InventoryWarehouse")]
    public class InventoryWarehouse
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int Active { get; set; }
        [Column] public decimal AmtSellLast { get; set; }
        [Column] public decimal AmtSellThis01 { get; set; }
        [Column] public decimal AmtSellThis02 { get; set; }
        [Column] public decimal AmtSellThis03 { get; set; }
        [Column] public decimal AmtSellThis04 { get; set; }
        [Column] public decimal AmtSellThis05 { get; set; }
        [Column] public decimal AmtSellThis06 { get; set; }
        [Column] public decimal AmtSellThis07 { get; set; }
        [Column] public decimal AmtSellThis08 { get; set; }
        [Column] public decimal AmtSellThis09 { get; set; }
        [Column] public decimal AmtSellThis10 { get; set; }
        [Column] public decimal AmtSellThis11 { get; set; }
        [Column] public decimal AmtSellThis12 { get; set; }
        [Column] public decimal AmtSellThis13 { get; set; }
        [Column] public decimal ConsOHQty { get; set; }
        [Column] public decimal CostLast { get; set; }
        [Column] public decimal CostThis01 { get; set; }
        [Column] public decimal CostThis02 { get; set; }
        [Column] public decimal CostThis03 { get; set; }
        [Column] public decimal CostThis04 { get; set; }
        [Column] public decimal CostThis05 { get; set; }
        [Column] public decimal CostThis06 { get; set; }
        [Column] public decimal CostThis07 { get; set; }
        [Column] public decimal CostThis08 { get; set; }
        [Column] public decimal CostThis09 { get; set; }
        [Column] public decimal CostThis10 { get; set; }
        [Column] public decimal CostThis11 { get; set; }
        [Column] public decimal CostThis12 { get; set; }
        [Column] public decimal CostThis13 { get; set; }
        [Column] public bool Deleted { get; set; }
        [Column] public decimal LastReceivedCost { get; set; }
        [Column] public string Location { get; set; }
        [Column] public decimal OnHandQty { get; set; }
        [Column] public decimal OnOrderQty { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public decimal QtyAdjustLast { get; set; }
        [Column] public decimal QtyAdjustThis01 { get; set; }
        [Column] public decimal QtyAdjustThis02 { get; set; }
        [Column] public decimal QtyAdjustThis03 { get; set; }
        [Column] public decimal QtyAdjustThis04 { get; set; }
        [Column] public decimal QtyAdjustThis05 { get; set; }
        [Column] public decimal QtyAdjustThis06 { get; set; }
        [Column] public decimal QtyAdjustThis07 { get; set; }
        [Column] public decimal QtyAdjustThis08 { get; set; }
        [Column] public decimal QtyAdjustThis09 { get; set; }
        [Column] public decimal QtyAdjustThis10 { get; set; }
        [Column] public decimal QtyAdjustThis11 { get; set; }
        [Column] public decimal QtyAdjustThis12 { get; set; }
        [Column] public decimal QtyAdjustThis13 { get; set; }
        [Column] public decimal QtyBuyLast { get; set; }
        [Column] public decimal QtyBuyLast01 { get; set; }
        [Column] public decimal QtyBuyLast02 { get; set; }
        [Column] public decimal QtyBuyLast03 { get; set; }
        [Column] public decimal QtyBuyLast04 { get; set; }
        [Column] public decimal QtyBuyLast05 { get; set; }
        [Column] public decimal QtyBuyLast06 { get; set; }
        [Column] public decimal QtyBuyLast07 { get; set; }
        [Column] public decimal QtyBuyLast08 { get; set; }
        [Column] public decimal QtyBuyLast09 { get; set; }
        [Column] public decimal QtyBuyLast10 { get; set; }
        [Column] public decimal QtyBuyLast11 { get; set; }
        [Column] public decimal QtyBuyLast12 { get; set; }
        [Column] public decimal QtyBuyThis01 { get; set; }
        [Column] public decimal QtyBuyThis02 { get; set; }
        [Column] public decimal QtyBuyThis03 { get; set; }
        [Column] public decimal QtyBuyThis04 { get; set; }
        [Column] public decimal QtyBuyThis05 { get; set; }
        [Column] public decimal QtyBuyThis06 { get; set; }
        [Column] public decimal QtyBuyThis07 { get; set; }
        [Column] public decimal QtyBuyThis08 { get; set; }
        [Column] public decimal QtyBuyThis09 { get; set; }
        [Column] public decimal QtyBuyThis10 { get; set; }
        [Column] public decimal QtyBuyThis11 { get; set; }
        [Column] public decimal QtyBuyThis12 { get; set; }
        [Column] public decimal QtyBuyThis13 { get; set; }
        [Column] public decimal QtySellLast { get; set; }
        [Column] public decimal QtySellLast01 { get; set; }
        [Column] public decimal QtySellLast02 { get; set; }
        [Column] public decimal QtySellLast03 { get; set; }
        [Column] public decimal QtySellLast04 { get; set; }
        [Column] public decimal QtySellLast05 { get; set; }
        [Column] public decimal QtySellLast06 { get; set; }
        [Column] public decimal QtySellLast07 { get; set; }
        [Column] public decimal QtySellLast08 { get; set; }
        [Column] public decimal QtySellLast09 { get; set; }
        [Column] public decimal QtySellLast10 { get; set; }
        [Column] public decimal QtySellLast11 { get; set; }
        [Column] public decimal QtySellLast12 { get; set; }
        [Column] public decimal QtySellThis01 { get; set; }
        [Column] public decimal QtySellThis02 { get; set; }
        [Column] public decimal QtySellThis03 { get; set; }
        [Column] public decimal QtySellThis04 { get; set; }
        [Column] public decimal QtySellThis05 { get; set; }
        [Column] public decimal QtySellThis06 { get; set; }
        [Column] public decimal QtySellThis07 { get; set; }
        [Column] public decimal QtySellThis08 { get; set; }
        [Column] public decimal QtySellThis09 { get; set; }
        [Column] public decimal QtySellThis10 { get; set; }
        [Column] public decimal QtySellThis11 { get; set; }
        [Column] public decimal QtySellThis12 { get; set; }
        [Column] public decimal QtySellThis13 { get; set; }
        [Column] public decimal ReceivedLast01 { get; set; }
        [Column] public decimal ReceivedLast02 { get; set; }
        [Column] public decimal ReceivedLast03 { get; set; }
        [Column] public decimal ReceivedLast04 { get; set; }
        [Column] public decimal ReceivedLast05 { get; set; }
        [Column] public decimal ReceivedLast06 { get; set; }
        [Column] public decimal ReceivedLast07 { get; set; }
        [Column] public decimal ReceivedLast08 { get; set; }
        [Column] public decimal ReceivedLast09 { get; set; }
        [Column] public decimal ReceivedLast10 { get; set; }
        [Column] public decimal ReceivedLast11 { get; set; }
        [Column] public decimal ReceivedLast12 { get; set; }
        [Column] public decimal ReceivedThis01 { get; set; }
        [Column] public decimal ReceivedThis02 { get; set; }
        [Column] public decimal ReceivedThis03 { get; set; }
        [Column] public decimal ReceivedThis04 { get; set; }
        [Column] public decimal ReceivedThis05 { get; set; }
        [Column] public decimal ReceivedThis06 { get; set; }
        [Column] public decimal ReceivedThis07 { get; set; }
        [Column] public decimal ReceivedThis08 { get; set; }
        [Column] public decimal ReceivedThis09 { get; set; }
        [Column] public decimal ReceivedThis10 { get; set; }
        [Column] public decimal ReceivedThis11 { get; set; }
        [Column] public decimal ReceivedThis12 { get; set; }
        [Column] public decimal SalesLast01 { get; set; }
        [Column] public decimal SalesLast02 { get; set; }
        [Column] public decimal SalesLast03 { get; set; }
        [Column] public decimal SalesLast04 { get; set; }
        [Column] public decimal SalesLast05 { get; set; }
        [Column] public decimal SalesLast06 { get; set; }
        [Column] public decimal SalesLast07 { get; set; }
        [Column] public decimal SalesLast08 { get; set; }
        [Column] public decimal SalesLast09 { get; set; }
        [Column] public decimal SalesLast10 { get; set; }
        [Column] public decimal SalesLast11 { get; set; }
        [Column] public decimal SalesLast12 { get; set; }
        [Column] public decimal SalesThis01 { get; set; }
        [Column] public decimal SalesThis02 { get; set; }
        [Column] public decimal SalesThis03 { get; set; }
        [Column] public decimal SalesThis04 { get; set; }
        [Column] public decimal SalesThis05 { get; set; }
        [Column] public decimal SalesThis06 { get; set; }
        [Column] public decimal SalesThis07 { get; set; }
        [Column] public decimal SalesThis08 { get; set; }
        [Column] public decimal SalesThis09 { get; set; }
        [Column] public decimal SalesThis10 { get; set; }
        [Column] public decimal SalesThis11 { get; set; }
        [Column] public decimal SalesThis12 { get; set; }
        [Column] public string WareHouse { get; set; }
    }
}
#pragma warning restore 1591
