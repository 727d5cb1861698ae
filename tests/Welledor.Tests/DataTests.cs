/*
 * Checks that SQLiteBootstrap creates each listed table or view on a new database, and that a
 * second bootstrap keeps rows already stored along with the Class row with ID 0.
 */
using Welledor.Class.Data;
using Xunit;

namespace Welledor.Tests
{
    public class DataTests
    {
        [Fact]
        public void Bootstrap_creates_schema_and_keeps_data_on_a_second_start()
        {
            Harness.FreshDb();
            foreach (var name in new[] { "AppConfig", "Item", "BarCode", "Sales", "SalesItem", "Loanfacts", "Income",
                                         "Baraa", "BillQuery", "Grafik", "LoanQuery", "Statist", "Remainder" })
                Assert.Equal(1L, Harness.Scalar("SELECT COUNT(*) FROM sqlite_master WHERE name=@n", ("@n", name)));
            Harness.Scalar("INSERT INTO Item(ItemName, Price) VALUES('Талх', 1500)");

            // Rebootstrap clears the bootstrap's run-once flag, so Initialize runs again over the
            // same file.
            Harness.Rebootstrap();

            Assert.Equal("Талх", Harness.Scalar("SELECT ItemName FROM Item"));
            Assert.Equal(1L, Harness.Scalar("SELECT COUNT(*) FROM Class WHERE ID=0"));
        }
    }
}
