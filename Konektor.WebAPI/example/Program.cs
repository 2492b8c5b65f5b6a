/*
 * Exercises RestSharpClient against a shop web service given by address and API key. It prints the
 * resource list, every product, order, stock entry, customer and address, and tax 1. Each order is
 * read again by id and its rows are turned into products, each split into one entry per option
 * value. It then adds a product and a customer, both stamped with the time. The last entries of
 * the matching lists are printed as the new ones.
 */
using System;
using System.Linq;
using Konektor.WebAPI;

namespace Konektor.WebAPI.Example
{
    /// <summary>
    /// Calls each method of RestSharpClient once against the shop web service given by the arguments
    /// address apikey, and prints what comes back.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            // Any argument count other than two prints the usage line and exits with code 2.
            if (args.Length != 2)
            {
                Console.WriteLine("usage: KonektorWebAPIExample http://host:port/ apikey");
                return 2;
            }
            RestSharpClient client = new RestSharpClient(args[0], args[1]);

            Console.WriteLine("resources: " + string.Join(", ", client.GetAveibleMethod()));
            foreach (Product p in client.GetProduct())
                Console.WriteLine("product   {0} {1} {2} price {3} {4}", p.Id, p.Reference, p.Name, p.Price, p.Unity);
            foreach (Order o in client.GetOrder())
            {
                // Only the Id of the listed order is used; reference, customer, shipping total and
                // rows come from this second read.
                Order order = client.GetOrder(o.Id);
                Console.WriteLine("order     {0} {1} customer {2} shipping {3}", order.Id, order.Reference, order.IdCustomer, order.TotalShippingTaxIncl);
                // Each order row becomes a product carrying the ordered quantity and price;
                // sorting by Id gives a fixed row order.
                foreach (Product p in order.Associations.ConvertToProducts(client).OrderBy(p => p.Id))
                {
                    Console.WriteLine("  row     product {0} {1} quantity {2} price {3}", p.Id, p.Name, p.Quantity, p.Price);
                    foreach (Product v in p.SeparateProductsWithTheSameName(client))
                        Console.WriteLine("    variant {0}", v.Name);
                }
            }
            foreach (StockAvailable s in client.GetStockAvailable())
                Console.WriteLine("stock     {0} product {1} quantity {2}", s.Id, s.IdProduct, s.Quantity);
            Tax tax = client.GetTaxes(1);
            Console.WriteLine("tax       {0} {1} rate {2}", tax.Id, tax.Name, tax.Rate);
            foreach (Customer c in client.GetCustomer())
                Console.WriteLine("customer  {0} {1} {2} {3}", c.Id, c.Firstname, c.Lastname, c.Email);
            foreach (Address a in client.GetAddress())
                Console.WriteLine("address   {0} customer {1} {2} {3} {4}", a.Id, a.IdCustomer, a.Address1, a.Postcode, a.City);

            string stamp = DateTime.Now.ToString("HHmmss");
            // The fourth argument becomes the tax rules group and the fifth the quantity of the
            // new product's own stock entry.
            client.AddProduct("EX-" + stamp, "Przykładowy towar " + stamp, "szt", "1", "7", "1", 12.5m);
            Product added = client.GetProduct().Last();
            StockAvailable stock = client.GetStockAvailable().Last();
            Console.WriteLine("added product {0} {1} price {2}; stock {3} product {4} quantity {5}",
                added.Id, added.Name, added.Price, stock.Id, stock.IdProduct, stock.Quantity);
            // Besides the customer, this also creates an address for it, which is why the address
            // list is read next.
            client.AddCustomer("Jan", "Kowalski", "jan.kowalski." + stamp + "@example.pl", "Rynek Główny", "1", "Kraków", "600100200", "31-001");
            Customer customer = client.GetCustomer().Last();
            Address address = client.GetAddress().Last();
            Console.WriteLine("added customer {0} {1} {2} {3}; address {4} {5} {6}",
                customer.Id, customer.Firstname, customer.Lastname, customer.Email, address.Id, address.Address1, address.City);
            return 0;
        }
    }
}
