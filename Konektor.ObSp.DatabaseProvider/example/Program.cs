/*
 * Exercises ObspProvider from the command line, using five arguments to build and connect it. It
 * prints every list the provider offers, then writes a new customer, product, unit and
 * configuration entry. Finally it writes an order built from the new product and the first listed
 * product. Price lists and document types are queried per warehouse, so the warehouse list is read
 * once and reused. Names, codes and the order reference carry a timestamp so separate runs do not
 * collide. The provider is closed in a finally block even when a call fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Konektor.ObSp.DatabaseProvider;

namespace Konektor.ObSp.Example
{
    /// <summary>
    /// Calls each method of ObspProvider once against the database given by the arguments
    /// host port user password database, and prints what comes back.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            // Any argument count other than five prints the usage line and exits with code 2; a
            // finished run returns 0.
            if (args.Length != 5)
            {
                Console.WriteLine("usage: KonektorObSpExample host port user password database");
                return 2;
            }
            // Connect returns the provider itself, so the connected instance is what gets stored;
            // if construction or Connect throws, the try block is never entered and Close is not
            // called.
            ObspProvider provider = new ObspProvider(args[0], args[1], args[2], args[3], args[4]).Connect();
            try
            {
                foreach (Customer c in provider.GetCustomers())
                    Console.WriteLine("customer  {0} {1} {2} {3}", c.Id, c.ShortName, c.City, c.Guid);
                foreach (Product p in provider.GetProducts())
                    Console.WriteLine("product   {0} {1} {2} {3} stock {4} price {5}", p.Id, p.Code, p.Name, p.Unit, p.State, p.Price);
                foreach (Unit u in provider.GetUnits())
                    Console.WriteLine("unit      {0} {1}", u.Id, u.Name);
                // Kept in a list because the same warehouses are walked again below to query price
                // lists and document types per warehouse id.
                List<Warehouse> warehouses = provider.GetWarehouses();
                foreach (Warehouse w in warehouses)
                    Console.WriteLine("warehouse {0} {1}", w.Id, w.Name);
                foreach (Operator o in provider.GetOperators())
                    Console.WriteLine("operator  {0} {1}", o.Id, o.Name);
                foreach (Warehouse w in warehouses)
                {
                    foreach (PriceList l in provider.GetPriceLists(w.Id))
                        Console.WriteLine("pricelist {0} {1} (warehouse {2})", l.Id, l.Name, w.Id);
                    DocumentType d = provider.GetDocumentType(w.Id);
                    Console.WriteLine("documents warehouse {0}: proforma netto [{1}] brutto [{2}], order netto [{3}] brutto [{4}]", w.Id,
                        Names(d.ProformaNetto), Names(d.ProformaBrutto), Names(d.ZamNetto), Names(d.ZamBrutto));
                }
                foreach (PaymentDoc p in provider.GetPaymentDocs())
                    Console.WriteLine("payment   {0} {1}", p.Id, p.Name);
                foreach (ConfigParam c in provider.GetConfigParam())
                    Console.WriteLine("config    {0}", c.Name);

                // Fourteen digits down to the second, so two runs within the same second reuse the
                // same names, codes and order reference.
                string stamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                Customer customer = provider.AddCustomer(new Customer
                {
                    CompanyName = "Przykładowa Firma Handlowa " + stamp, City = "Kraków", Street = "Rynek", ZipCode = "31-001",
                    Email = "biuro@example.pl", TaxId = "5260250274", Country = "PL", Firstname = "Jan", LastName = "Kowalski", PhoneNumber = "600100200"
                });
                Console.WriteLine("added customer {0} {1} {2}", customer.Id, customer.CompanyName, customer.Guid);
                Product product = provider.AddProduct(new Product { Code = "EX-" + stamp, Name = "Przykładowy towar " + stamp, Unit = "szt" });
                Console.WriteLine("added product {0} {1} {2}", product.Id, product.Code, product.Guid);
                Unit unit = provider.AddUnit(new Unit { Name = "opak" });
                Console.WriteLine("added unit {0} {1}", unit.Id, unit.Name);
                ConfigParam param = provider.AddConfigParam(new ConfigParam { Name = "konektor.przyklad", Value = stamp });
                Console.WriteLine("added config {0} = {1} (set {2})", param.Name, param.Value, param.Id);

                Product first = provider.GetProducts().First();
                // Quantities and prices are strings; only the new product gets an explicit price,
                // while the listed product keeps the price GetProducts gave it.
                product.Quantity = "2";
                product.Price = "12.50";
                first.Quantity = "1";
                // The customer is referred to by the Guid that AddCustomer returned, and the order
                // by its text reference, which GetOrders then lists.
                provider.AddOrder("ZAM-" + stamp, customer.Guid, new List<Product> { product, first });
                Console.WriteLine("added order ZAM-{0}; orders: {1}", stamp, string.Join(", ", provider.GetOrders()));
            }
            finally
            {
                provider.Close();
            }
            return 0;
        }

        /// <summary>
        /// Formats key/value entries as "id name" pairs joined by ", "; an empty list yields an
        /// empty string.
        /// </summary>
        static string Names(List<KeyValue> list)
        {
            return string.Join(", ", list.Select(k => k.Id + " " + k.Name));
        }
    }
}
