using aldevo.Models;
using aldevo.Sqlite;
using Newtonsoft.Json;
using SQLite;
using Xunit;

namespace App.Tests;

/// <summary>The local database helpers and models that no screen reaches, on the SQLite file of an empty phone.</summary>
public class DatabaseTests : AppTest
{
    /// <summary>The phone's database with the stock, temp, profile and serial tables; stock SN1..SN3, SN1 and SN2 also in the agent temp list.</summary>
    static SQLiteConnection Seeded()
    {
        var db = new SQLiteConnection(DatabaseFilePathRetriever.GetPath());
        db.CreateTable<MdlSerialProduct>();
        db.CreateTable<MdlSerialProductTEMP>();
        db.CreateTable<CustomerTempSerailMDL>();
        db.CreateTable<MdlLogin>();
        db.CreateTable<AgentSerailNMDL>();
        db.InsertAll(new[] { "SN1", "SN2", "SN3" }.Select(s => new MdlSerialProduct { SerialNo = s, SellPrice_1 = 25m }));
        db.Insert(new MdlSerialProductTEMP { SerialNo = "SN1", SellPrice_1 = 25m });
        db.Insert(new MdlSerialProductTEMP { SerialNo = "SN2", SellPrice_1 = 18.5m });
        return db;
    }

    // RepositoryAgentSerialN is internal: its members are called by name.
    static object AgentSerialN() => Activator.CreateInstance(typeof(ConnectionText).Assembly.GetType("aldevo.Sqlite.RepositoryAgentSerialN"), true);
    static object Call(object repository, string name, params object[] args) => repository.GetType().GetMethod(name).Invoke(repository, args);

    [Fact]
    public void ModelsMakeTheirTableAndReadTheirFields()
    {
        using var p = NewPhone();
        using var db = new SQLiteConnection(DatabaseFilePathRetriever.GetPath());
        db.CreateTable<AgentSerailNMDL>();
        db.Insert(new AgentSerailNMDL { SerialNumber = "SN1", ItemName = "Card 10" });
        Assert.Equal("Card 10", db.Find<AgentSerailNMDL>("SN1").ItemName);
        Assert.Contains("\"SerialNo\":\"SN1\"", JsonConvert.SerializeObject(new CustomerTempSerailMDL { SerialNo = "SN1" }));
        var bundle = JsonConvert.DeserializeObject<DataBundle>("{\"DataBundleInfo\":{\"title\":\"Daily 1GB\",\"price\":\"3.00\",\"allowRenewPlan\":\"Y\"}}");
        Assert.Equal("Daily 1GB", bundle.DataBundleInfo.title);
        Assert.Equal("3.00", bundle.DataBundleInfo.price);
        Assert.Equal("Y", bundle.DataBundleInfo.allowRenewPlan);
    }

    [Fact]
    public async Task DeleteAllToDoItemsEmptiesTheTable()
    {
        using var p = NewPhone();
        using var db = Seeded();
        db.Insert(new AgentSerailNMDL { SerialNumber = "SN1" });
        await new ConnectionText().DeleteAllToDoItems(null);
        Assert.Equal(0, db.Table<MdlSerialProductTEMP>().Count());
        db.Insert(new MdlSerialProductTEMP { SerialNo = "SN1" });
        await new TodoItemRepository().DeleteAllToDoItems(null);
        Assert.Equal(0, db.Table<MdlSerialProductTEMP>().Count());
        await new TodoItemRepositoryItems().DeleteAllToDoItems(null);
        Assert.Equal(0, db.Table<MdlSerialProduct>().Count());
        Call(AgentSerialN(), "DeleteAllToDoItems", new object[] { null });
        Assert.Equal(0, db.Table<AgentSerailNMDL>().Count());
    }

    [Fact]
    public void DeleteTablePersonAndDeleteAllDataUseTheRepositorysOwnFile()
    {
        using var p = NewPhone();
        using var db = Seeded();
        Assert.True(new ConnectionText().deleteTablePerson(new MdlSerialProductTEMP { SerialNo = "SN1" }));
        Assert.Equal("SN2", db.Table<MdlSerialProductTEMP>().Single().SerialNo);
        Assert.True(new ConnectionText().DeleteAllData());
        Assert.Equal(0, db.Table<MdlSerialProductTEMP>().Count());
        db.Insert(new MdlSerialProductTEMP { SerialNo = "SN1" });
        db.Insert(new MdlSerialProductTEMP { SerialNo = "SN2" });
        Assert.True(new TodoItemRepository().deleteTablePerson(new MdlSerialProductTEMP { SerialNo = "SN1" }));
        Assert.Equal("SN2", db.Table<MdlSerialProductTEMP>().Single().SerialNo);
        Assert.True(new TodoItemRepository().DeleteAllData());
        Assert.Equal(0, db.Table<MdlSerialProductTEMP>().Count());
        Assert.True(new TodoItemRepositoryItems().DeleteAllData());
        Assert.Equal(0, db.Table<MdlSerialProduct>().Count());
        db.Insert(new MdlLogin { MemberCode = "A1001" });
        Assert.True(new RepositoryAgentProfile().DeleteAllData());
        Assert.Equal(0, db.Table<MdlLogin>().Count());
        db.Insert(new AgentSerailNMDL { SerialNumber = "SN1" });
        db.Insert(new AgentSerailNMDL { SerialNumber = "SN2" });
        var serials = AgentSerialN();
        Assert.True((bool)Call(serials, "deleteTablePerson", new AgentSerailNMDL { SerialNumber = "SN1" }));
        Assert.Equal("SN2", db.Table<AgentSerailNMDL>().Single().SerialNumber);
        Assert.True((bool)Call(serials, "DeleteAllData"));
        Assert.Equal(0, db.Table<AgentSerailNMDL>().Count());
        var first = new CustomerTempSerailMDL { SerialNo = "SN1" };
        db.Insert(first);
        db.Insert(new CustomerTempSerailMDL { SerialNo = "SN2" });
        Assert.True(new RepositoryCustomerTempTB().deleteTablePerson(first));
        Assert.Equal("SN2", db.Table<CustomerTempSerailMDL>().Single().SerialNo);
        Assert.True(new RepositoryCustomerTempTB().DeleteAllData());
        Assert.Equal(0, db.Table<CustomerTempSerailMDL>().Count());
    }

    [Fact]
    public void UpdateRecordTicksTheGivenSerial()
    {
        using var p = NewPhone();
        using var db = Seeded();
        var path = DatabaseFilePathRetriever.GetPath();
        Assert.Equal("1", new ConnectionText().UpdateRecord(path, "SN1"));
        Assert.Equal("1", new TodoItemRepository().UpdateRecord(path, "SN2"));
        Assert.All(db.Table<MdlSerialProductTEMP>().ToList(), t => Assert.True(t.Checked));
        db.Insert(new CustomerTempSerailMDL { SerialNo = "SN3" });
        Assert.Equal("1", new RepositoryCustomerTempTB().UpdateRecord(path, "SN3"));
        Assert.True(db.Table<CustomerTempSerailMDL>().Single().Checked);
    }

    [Fact]
    public void InsertUpdateDataUpdatesAStoredItemAndInsertsANewOne()
    {
        using var p = NewPhone();
        using var db = Seeded();
        var path = DatabaseFilePathRetriever.GetPath();
        Assert.Equal("Single data file inserted or updated", new ConnectionText().insertUpdateData(new MdlSerialProductTEMP { SerialNo = "SN1", SellPrice_1 = 30m }, path));
        Assert.Equal("Single data file inserted or updated", new TodoItemRepository().insertUpdateData(new MdlSerialProductTEMP { SerialNo = "SN3", SellPrice_1 = 12m }, path));
        Assert.Equal(new[] { 30m, 18.5m, 12m }, db.Table<MdlSerialProductTEMP>().ToList().Select(t => t.SellPrice_1));
        var item = new CustomerTempSerailMDL { SerialNo = "SN1" };
        new RepositoryCustomerTempTB().insertUpdateData(item, path);
        item.SellPrice_1 = 9m;
        new RepositoryCustomerTempTB().insertUpdateData(item, path);
        Assert.Equal(9m, db.Table<CustomerTempSerailMDL>().Single().SellPrice_1);
    }

    [Fact]
    public async Task AReservedSerialIsHiddenAndAReleasedOneFoundAgain()
    {
        using var p = NewPhone();
        using var db = Seeded();
        await new TodoItemRepositoryItems().UpdateToDoItem("SN1");
        Assert.Null(await new TodoItemRepositoryItems().GetToDoItem("SN1"));
        Assert.True(db.Table<MdlSerialProduct>().First(s => s.SerialNo == "SN1").ReservedItem);
        var serials = AgentSerialN();
        await (Task)Call(serials, "UpdateToDoItem", "SN3");
        Assert.Null(Call(serials, "GetToDoItem", "SN3"));
        await (Task)Call(serials, "UpdateReserverdItemFalse", "SN3");
        Assert.Equal("SN3", ((MdlSerialProduct)Call(serials, "GetToDoItem", "SN3")).SerialNo);
    }

    [Fact]
    public async Task GetTottalPriceSumsTheTempPrices()
    {
        using var p = NewPhone();
        using var db = Seeded();
        Assert.Equal(43.5, await new TodoItemRepository().GetTottalPrice());
    }

    [Fact]
    public async Task DelteCheckitemsItemKeepsTheTickedRowsWhenTheReleaseFails()
    {
        using var p = NewPhone();
        using (var db = new SQLiteConnection(DatabaseFilePathRetriever.GetPath()))
        {
            db.CreateTable<MdlSerialProductTEMP>();
            db.Insert(new MdlSerialProductTEMP { SerialNo = "SN1" });
        }
        var temp = new TodoItemRepository();
        await temp.UpdateToDoItem("SN1");
        Assert.False(await temp.DelteCheckitemsItem());
        Assert.Single(await temp.GetToDoItems());
    }

    [Fact]
    public void AddSerialNItemStoresEachSerialOfTheList()
    {
        using var p = NewPhone();
        using var db = Seeded();
        Call(AgentSerialN(), "AddSerialNItem", new List<MdlSerialProduct> { new() { SerialNo = "SN4" }, new() { SerialNo = "SN5" } });
        Assert.Equal(5, db.Table<MdlSerialProduct>().Count());
    }
}
