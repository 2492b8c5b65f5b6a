/*
 * Checks RestSharpClient against a shop web service whose address and key come from SHOP_URL and
 * SHOP_KEY. The tests expect fixed records there, such as products 1 and 2, order 1, customer 1,
 * address 1 and tax 1. Writes carry a random per-test stamp so the added references and e-mails
 * can be found again among earlier data. Failing requests are expected to surface as
 * HttpException.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Web;
using Xunit;

namespace Konektor.WebAPI.Tests
{
    /// <summary>
    /// Runs against the stand-in shop web service from stubs/ShopWebService, which SHOP_URL and
    /// SHOP_KEY point at.
    /// </summary>
    public class RestSharpClientTests
    {
        static readonly string Url = Environment.GetEnvironmentVariable("SHOP_URL") ?? "http://localhost:18080/";
        static readonly string Key = Environment.GetEnvironmentVariable("SHOP_KEY") ?? "TESTKEY";

        readonly RestSharpClient client = new RestSharpClient(Url, Key);
        /// <summary>
        /// Eight hex characters of a fresh Guid; xUnit makes a new instance per test, so each test
        /// has its own stamp.
        /// </summary>
        readonly string stamp = Guid.NewGuid().ToString("N").Substring(0, 8);

        [Fact]
        public void Products_are_listed_and_read_one_by_one()
        {
            Assert.Contains(client.GetProduct(), p => p.Id == 1 && p.Reference == "KUB-01");
            Product p2 = client.GetProduct(2);
            // Prices come back as text with six decimals, not as numbers.
            Assert.Equal(new[] { "Koszulka", "40.000000", "szt" }, new[] { p2.Name, p2.Price, p2.Unity });
            Assert.Equal(new[] { "3", "4" }, p2.Associations.ProductOptionValues.Select(v => v.Id));
        }

        [Fact]
        public void A_product_added_gets_its_own_stock_set_to_the_state()
        {
            // pl-PL writes decimals with a comma, yet the stored price must read "12.35", so the
            // price sent does not follow the thread culture; 12.345 is rounded to two places.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            // The angle brackets in the name must come back unchanged.
            client.AddProduct("T-" + stamp, "Towar <" + stamp + ">", "kg", "2", "7", "1", 12.345m);

            Product added = client.GetProduct().Single(p => p.Reference == "T-" + stamp);
            Assert.Equal(new[] { "Towar <" + stamp + ">", "12.35", "kg", "2" }, new[] { added.Name, added.Price, added.Unity, added.IdTaxRulesGroup });
            // IdProduct is text, so the numeric Id is compared through ToString.
            StockAvailable stock = client.GetStockAvailable().Single(s => s.IdProduct == added.Id.ToString());
            Assert.Equal("7", stock.Quantity);
            // Adding a product leaves the stock of product 1 at 10.
            Assert.Equal("10", client.GetStockAvailable(1).Quantity);
        }

        [Fact]
        public void Order_rows_become_products_with_the_ordered_quantity_and_price()
        {
            Assert.Equal(new[] { 1 }, client.GetOrder().Select(o => o.Id));
            Assert.Equal(new[] { 1 }, client.GetOrderId().Select(o => o.Id));
            Order order = client.GetOrder(1);
            Assert.Equal(new[] { "ZAM000001", "1" }, new[] { order.Reference, order.IdCustomer });
            Assert.Equal(12.3, order.TotalShippingTaxIncl);

            var products = order.Associations.ConvertToProducts(client).OrderBy(p => p.Id).ToList();
            // Each row reads id, name, ordered quantity, ordered price and reference, in that
            // order.
            Assert.Equal(new[] { "1 Kubek biały 2 12.290000 KUB-01", "2 Koszulka 1 49.200000 KOS-01" },
                products.Select(p => string.Join(" ", p.Id, p.Name, p.Quantity, p.Price, p.Reference)));
        }

        [Fact]
        public void A_product_with_option_values_is_split_into_one_product_per_value()
        {
            Product shirt = client.GetProduct(2);
            Assert.Equal(new[] { "Koszulka Czerwona", "Koszulka Niebieska" }, shirt.SeparateProductsWithTheSameName(client).Select(p => p.Name));
            Product mug = client.GetProduct(1);
            // A product without option values yields itself, the very same instance, as its only
            // entry.
            Assert.Same(mug, mug.SeparateProductsWithTheSameName(client).Single());
        }

        [Fact]
        public void A_tax_is_read()
        {
            Tax tax = client.GetTaxes(1);
            Assert.Equal(new[] { "VAT 23%", "23.000" }, new[] { tax.Name, tax.Rate });
        }

        [Fact]
        public void Stock_is_listed_and_read_one_by_one()
        {
            Assert.Contains(client.GetStockAvailable(), s => s.Id == 2 && s.IdProduct == "2");
            Assert.Equal("1", client.GetStockAvailable(1).IdProduct);
        }

        [Fact]
        public void An_option_value_is_read()
        {
            Assert.Equal("Niebieska", client.GetProductOptionValues(4).Name);
        }

        [Fact]
        public void Customers_are_listed_and_read_one_by_one()
        {
            Assert.Contains(client.GetCustomer(), c => c.Id == 1);
            Customer anna = client.GetCustomer(1);
            Assert.Equal(new[] { "Anna", "Nowak", "anna.nowak@example.pl" }, new[] { anna.Firstname, anna.Lastname, anna.Email });
            Assert.Equal(1, anna.Associations.Groups.Single().Id);
        }

        [Fact]
        public void A_customer_is_added_with_an_address_cut_to_32_characters()
        {
            string mail = "jan." + stamp + "@example.pl";
            // The ampersand in the last name must come back unchanged.
            client.AddCustomer("Jan", "Kowalski & Syn", mail, "Aleja Trzech Wieszczów Narodowych", "12A", "Kraków", "600100200", "31-001");

            Customer added = client.GetCustomer().Single(c => c.Email == mail);
            Assert.Equal("Kowalski & Syn", added.Lastname);
            Address address = client.GetAddress().Single(a => a.IdCustomer == added.Id);
            // The 33-character street is cut to 32, dropping the final "h".
            Assert.Equal("Aleja Trzech Wieszczów Narodowyc", address.Address1);
            // The address alias is the customer's e-mail.
            Assert.Equal(new[] { mail, "Kraków", "31-001", "14" }, new[] { address.Alias, address.City, address.Postcode, address.IdCountry });
        }

        [Fact]
        public void Addresses_are_listed_and_read_one_by_one()
        {
            Assert.Contains(client.GetAddress(), a => a.Id == 1 && a.IdCustomer == 1);
            Assert.Equal("Długa 5", client.GetAddress(1).Address1);
        }

        [Fact]
        public void The_method_list_names_the_resources()
        {
            Assert.Equal(new[] { "addresses", "customers", "orders", "product_option_values", "products", "stock_availables", "taxes" }, client.GetAveibleMethod());
        }

        [Fact]
        public void A_wrong_key_gives_HttpException_with_the_service_message()
        {
            HttpException e = Assert.Throws<HttpException>(() => new RestSharpClient(Url, "zly-" + Key).GetTaxes(1));
            // The message carries both the HTTP status text and the service's own error text.
            Assert.Contains("Unauthorized", e.Message);
            Assert.Contains("Wrong API key", e.Message);
        }

        [Fact]
        public void A_client_made_with_no_arguments_calls_the_default_host()
        {
            // The parameterless constructor also ends in HttpException on its first call.
            Assert.Throws<HttpException>(() => new RestSharpClient().GetTaxes(1));
        }
    }
}
