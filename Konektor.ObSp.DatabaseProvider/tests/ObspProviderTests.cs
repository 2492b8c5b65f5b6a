/*
 * Checks ObspProvider against a PostgreSQL database located through environment variables. Results
 * are read back through the provider, or through direct SQL where the provider has no reader.
 * xUnit builds a new instance for every test, so each test gets its own provider, closed in
 * Dispose. Each test also gets its own random stamp, which keeps added names, codes and references
 * apart from other tests and earlier runs. The listing tests expect fixed rows in that database,
 * such as one warehouse, one operator, two payment documents and a product coded KUB-01.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Npgsql;
using Xunit;

namespace Konektor.ObSp.DatabaseProvider.Tests
{
    /// <summary>
    /// Runs against the stand-in database that stubs/ObspDatabase/pg.sh starts. OBSP_HOST,
    /// OBSP_PORT, OBSP_USER and OBSP_DATABASE point at it.
    /// </summary>
    public class ObspProviderTests : IDisposable
    {
        /// <summary>
        /// Returns the environment variable of that name, or the given default when it is unset.
        /// </summary>
        static string Ustawienie(string nazwa, string domyslna)
        {
            return Environment.GetEnvironmentVariable(nazwa) ?? domyslna;
        }

        static readonly string Host = Ustawienie("OBSP_HOST", "localhost");
        static readonly string Port = Ustawienie("OBSP_PORT", "55432");
        static readonly string User = Ustawienie("OBSP_USER", "postgres");
        static readonly string Database = Ustawienie("OBSP_DATABASE", "obsp");

        readonly ObspProvider provider = new ObspProvider(Host, Port, User, "", Database);
        /// <summary>
        /// First ten hex characters of a fresh Guid; the "N" format has no hyphens.
        /// </summary>
        readonly string stamp = Guid.NewGuid().ToString("N").Substring(0, 10);

        public void Dispose()
        {
            provider.Close();
        }

        static object Sql(string sql, params object[] args)
        {
            using (var c = new NpgsqlConnection(string.Format("Server={0};Port={1};User Id={2};Database={3}", Host, Port, User, Database)))
            {
                c.Open();
                var cmd = new NpgsqlCommand(sql, c);
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("p" + i, args[i]);
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void Customers_added_are_listed_with_their_id_and_guid()
        {
            Customer added = provider.AddCustomer(new Customer { CompanyName = "Firma " + stamp, City = "Kraków", TaxId = "1234563218" });
            Customer listed = provider.GetCustomers().Single(c => c.Guid == added.Guid);
            Assert.Equal(added.Id, listed.Id);
            Assert.Equal("Firma " + stamp, listed.ShortName);
            Assert.Equal("Kraków", listed.City);
            // A never-set email lists as an empty string, while HouseNumber stays null.
            Assert.Equal("", listed.Email);
            Assert.Null(listed.HouseNumber);
        }

        [Fact]
        public void Short_name_is_the_company_name_cut_to_20_characters()
        {
            // The ShortName passed in is not used: the listed short name is CompanyName cut to 20
            // characters, here "Przedsiębiorstwo Han".
            Customer added = provider.AddCustomer(new Customer { CompanyName = "Przedsiębiorstwo Handlowe " + stamp, ShortName = "ignored" });
            Assert.Equal("Przedsiębiorstwo Han", provider.GetCustomers().Single(c => c.Guid == added.Guid).ShortName);
            // A customer with no company name makes AddCustomer throw NullReferenceException.
            Assert.Throws<NullReferenceException>(() => provider.AddCustomer(new Customer()));
        }

        [Fact]
        public void Products_added_are_listed_with_their_unit_and_a_missing_stock_as_1()
        {
            Product added = provider.AddProduct(new Product { Code = "T-" + stamp, Name = "Towar " + stamp, Unit = "szt", Price = "99" });
            List<Product> products = provider.GetProducts();
            Product listed = products.Single(p => p.Guid == added.Guid);
            // The price given to AddProduct does not come back: the new product lists with price
            // "0.00" and, having no stock, state "1".
            Assert.Equal(new[] { "T-" + stamp, "Towar " + stamp, "szt", "1", "0.00" }, new[] { listed.Code, listed.Name, listed.Unit, listed.State, listed.Price });
            Assert.Equal(added.Id, listed.Id);
            Assert.Equal(1, listed.DescriptionId);
            // The expected text follows the current culture, e.g. "12.5" under the invariant
            // culture but "12,5" under pl-PL.
            Assert.Equal(12.5.ToString(), products.Single(p => p.Code == "KUB-01").State);
        }

        [Fact]
        public void Product_name_is_cut_to_80_and_code_to_50_characters()
        {
            // The stamp leads both strings so the cut keeps them unique: the 70-character code is
            // cut to 50 and the 100-character name to 80.
            Product added = provider.AddProduct(new Product { Code = stamp + new string('K', 60), Name = stamp + new string('N', 90), Unit = "kg" });
            Product listed = provider.GetProducts().Single(p => p.Guid == added.Guid);
            Assert.Equal((stamp + new string('K', 60)).Substring(0, 50), listed.Code);
            Assert.Equal((stamp + new string('N', 90)).Substring(0, 80), listed.Name);
        }

        [Fact]
        public void An_order_is_written_with_its_lines_and_client_and_listed_by_its_reference()
        {
            Customer client = provider.AddCustomer(new Customer { CompanyName = "Klient " + stamp });
            List<Product> products = provider.GetProducts().Take(2).ToList();
            products[0].Quantity = "2";
            products[1].Quantity = "1.5";
            provider.AddOrder("ZAM-" + stamp, client.Guid, products);

            Assert.Contains("ZAM-" + stamp, provider.GetOrders());
            // Expected values are typed as ExecuteScalar boxes them: count(*) as long, sum(nilosc)
            // as decimal, lklient as short. Assert.Equal compares them as objects, so an int 2 or
            // a double 3.5 would not match.
            Assert.Equal(2L, Sql("SELECT count(*) FROM zm_poz JOIN zm_ ON zm_._id = lzm WHERE _origguid = @p0", "ZAM-" + stamp));
            // 3.5 is the two line quantities added together, 2 + 1.5.
            Assert.Equal(3.5m, Sql("SELECT sum(nilosc) FROM zm_poz JOIN zm_ ON zm_._id = lzm WHERE _origguid = @p0", "ZAM-" + stamp));
            Assert.Equal((short)client.Id, Sql("SELECT lklient FROM zm_ WHERE _origguid = @p0", "ZAM-" + stamp));
        }

        [Fact]
        public void An_order_with_an_unknown_product_is_rolled_back_as_a_whole()
        {
            Customer client = provider.AddCustomer(new Customer { CompanyName = "Klient " + stamp });
            List<Product> products = new List<Product> { provider.GetProducts().First(), new Product { Guid = "brak-" + stamp } };
            // Row count taken before the failing call; matching it afterwards shows that not even
            // the line for the known product was kept.
            long lines = (long)Sql("SELECT count(*) FROM zm_poz");
            // The second product's Guid matches no product, and the database error surfaces as
            // PostgresException.
            Assert.Throws<PostgresException>(() => provider.AddOrder("ZAM-" + stamp, client.Guid, products));

            Assert.DoesNotContain("ZAM-" + stamp, provider.GetOrders());
            Assert.Equal(lines, Sql("SELECT count(*) FROM zm_poz"));
        }

        [Fact]
        public void Units_added_are_listed()
        {
            Unit added = provider.AddUnit(new Unit { Name = "j" + stamp });
            Assert.Contains(provider.GetUnits(), u => u.Id == added.Id && u.Name == "j" + stamp);
        }

        [Fact]
        public void Warehouses_are_the_clients_marked_78()
        {
            Assert.Equal(new[] { "1 MAGAZYN" }, provider.GetWarehouses().Select(w => w.Id + " " + w.Name));
        }

        [Fact]
        public void Operators_are_listed()
        {
            Assert.Equal(new[] { "1 Administrator" }, provider.GetOperators().Select(o => o.Id + " " + o.Name));
        }

        [Fact]
        public void Payment_documents_are_listed()
        {
            Assert.Equal(new[] { "Gotówka", "Przelew" }, provider.GetPaymentDocs().Select(p => p.Name));
        }

        [Fact]
        public void Price_lists_belong_to_one_warehouse()
        {
            // Each warehouse id gets only its own price lists: two for warehouse 1, one for
            // warehouse 2.
            Assert.Equal(new[] { "Detal", "Hurt" }, provider.GetPriceLists(1).Select(p => p.Name));
            Assert.Equal(new[] { "Inny magazyn" }, provider.GetPriceLists(2).Select(p => p.Name));
        }

        [Fact]
        public void Document_types_are_sorted_by_netto_and_P_or_A()
        {
            DocumentType d = provider.GetDocumentType(1);
            Assert.Equal(new[] { "Proforma netto" }, d.ProformaNetto.Select(k => k.Name));
            Assert.Equal(new[] { "Proforma brutto" }, d.ProformaBrutto.Select(k => k.Name));
            Assert.Equal(new[] { "Zamówienie netto" }, d.ZamNetto.Select(k => k.Name));
            Assert.Equal(new[] { "Zamówienie brutto" }, d.ZamBrutto.Select(k => k.Name));
            // Warehouse 2 has its own netto order type, id 7.
            Assert.Equal(new[] { 7 }, provider.GetDocumentType(2).ZamNetto.Select(k => k.Id));
        }

        [Fact]
        public void A_configuration_key_added_again_replaces_the_old_value()
        {
            provider.AddConfigParam(new ConfigParam { Name = "klucz." + stamp, Value = "1" });
            ConfigParam again = provider.AddConfigParam(new ConfigParam { Name = "klucz." + stamp, Value = "2" });
            // Adding an existing key again returns Id 1 and leaves a single entry holding the new
            // value "2".
            Assert.Equal(1, again.Id);
            Assert.Single(provider.GetConfigParam(), c => c.Name == "klucz." + stamp);
            Assert.Equal("2", Sql("SELECT cfg_val FROM __config WHERE cfg_key = @p0", "klucz." + stamp));
        }

        [Fact]
        public void Single_quotes_are_doubled()
        {
            // Each single quote becomes two, as SQL string literals require.
            Assert.Equal("it''s ''ok''", provider.RemoveDirtyCharIfExist("it's 'ok'"));
        }
    }
}
