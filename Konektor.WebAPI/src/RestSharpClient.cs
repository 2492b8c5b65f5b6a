/*
 * Wraps a REST web service's products, orders, taxes, stock, customers and addresses endpoints
 * behind typed methods. Reads use a RestSharp helper that sends GET requests asking for JSON and
 * turns 200 replies into model objects with Json.NET. Writes use a HttpWebRequest helper that
 * sends hand-built XML and parses the JSON reply. Both helpers use HTTP Basic with the
 * constructor's key as user name and an empty password. AddProduct and AddCustomer each create a
 * record, read its new id from the reply, then write a second record tied to that id.
 */
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Web;

namespace Konektor.WebAPI
{
    public class RestSharpClient
    {
        /// <summary>
        /// Carries the base URL, timeout and authenticator for every GET; the XML write helper uses
        /// only its BaseUrl.
        /// </summary>
        private RestClient _client;
        /// <summary>
        /// The raw key is kept because the XML write helper builds its own Authorization header
        /// instead of going through RestSharp.
        /// </summary>
        private string _autorize;
        /// <summary>
        /// A call with no arguments binds here rather than to the optional-parameter constructor,
        /// and it passes the same default host.
        /// </summary>
        public RestSharpClient() : this("http://localhost:80/")
        {

        }
        public RestSharpClient(string host = "http://localhost:80/", string Authorize = null, int Timeout = 10000)
        {
            if (!host.Contains("http"))
                host = string.Format("http://{0}", host);
            _client = new RestClient(host)
            {
                Timeout = Timeout,
            };
            // The key is the Basic user name and the password is empty, which matches the header
            // built by hand in the write helper.
            _client.Authenticator = new HttpBasicAuthenticator(Authorize, string.Empty);
            _autorize = Authorize;
        }

        /// <summary>
        /// Header values are cast to string, so a header whose value is not a string throws
        /// InvalidCastException before any request is sent.
        /// </summary>
        private T Execute<T>(Method method, string path, List<Parameter> headers = null, List<Parameter> parameters = null, object body = null)
        {
            RestRequest request = new RestRequest(path, method);
            if (headers != null)
                foreach (var header in headers)
                    request.AddHeader(header.Name, (string)header.Value);

            if (parameters != null)
                foreach (var param in parameters)
                    request.AddParameter(param);
            if (body != null)
                request.AddJsonBody(body);

            var response = _client.Execute(request);
            // Only 200 is deserialized; any other status, including another 2xx, goes to the throw
            // branch.
            if (response.StatusCode == HttpStatusCode.OK)
                return JsonConvert.DeserializeObject<T>(response.Content);
            else
            {
                string message = "";
                // The error text is the response body when there is one; otherwise it is
                // RestSharp's transport error, for example when no reply arrived.
                if (!string.IsNullOrEmpty(response.Content))
                    message += response.Content;
                else
                    message += response.ErrorMessage;

                throw new HttpException(string.Format("RestAPI zwróciło status code {0} [{1}]", response.StatusCode, message));
            }
        }
        /// <summary>
        /// Sends the XML in data as UTF-8 and deserializes the JSON reply; its 25-second timeout is
        /// fixed and ignores the constructor's Timeout.
        /// </summary>
        private T Execute<T>(Method method, string path, string data)
        {
            // The path is appended to BaseUrl with nothing inserted, and output_format=JSON makes
            // the service answer in JSON.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_client.BaseUrl + path + "?output_format=JSON");
            byte[] bytes = Encoding.UTF8.GetBytes(data);
            // With the key "ABC" the encoded text is base64 of "ABC:", giving "Basic QUJDOg==".
            string credentials = Convert.ToBase64String(Encoding.GetEncoding("UTF-8").GetBytes(_autorize + ":"));
            request.Headers.Add("Authorization", "Basic " + credentials);
            request.ContentType = "application/x-www-form-urlencoded";
            request.Timeout = 25000;
            // ContentLength must equal the byte count written below, or the request stream rejects
            // the write.
            request.ContentLength = bytes.Length;
            request.Method = method.ToString();
            // This runs outside the try, so a failure while connecting surfaces as the raw
            // WebException and never reaches the catch.
            Stream requestStream = request.GetRequestStream();
            requestStream.Write(bytes, 0, bytes.Length);
            requestStream.Close();
            try
            {
                // The response is closed so that its connection is free for the next call.
                using (WebResponse response = request.GetResponse())
                return JsonConvert.DeserializeObject<T>(new
                    StreamReader(response.GetResponseStream()).ReadToEnd());
            }
            catch (WebException weberror)
            {
                // A timeout or an unreachable host gives no response; its own error is rethrown.
                if (weberror.Response == null)
                    throw;
                // An error reply's body becomes the message of a plain Exception.
                using (Stream responseStream = weberror.Response.GetResponseStream())
                using (StreamReader streamReader = new StreamReader(responseStream))
                    throw new Exception(streamReader.ReadToEnd());
            }
        }

        public List<Product> GetProduct()
        {
            return Execute<ProductCollectionModel>(Method.GET, "api/products?output_format=JSON").Products;
        }

        public Product GetProduct(int Id)
        {
            return Execute<ProductModel>(Method.GET, string.Format("api/products/{0}?output_format=JSON", Id)).Product;
        }

        public void AddProduct(string code, string name, string unit, string tax, string state, string unitId, decimal price)
        {
            // "0.##" keeps at most two decimals, and the comma swap gives a dot under a
            // decimal-comma culture: 3.456m gives "3,46" and then "3.46".
            string priceText = price.ToString("0.##").Replace(",", ".");
            // Each caller value goes through SecurityElement.Escape, which turns characters such
            // as & and < into entities so they cannot break the XML.
            string data =
                "<?xml version =\"1.0\" encoding = \"UTF-8\"?>" +
                "<root>" +
                "<product>" +

                "<active>1</active>" +
                "<associations>" +

                "<tags api =\"tags\" nodeType = \"tag\"/>" +
                "</associations>" +
                "<ean13/>" +
                "<id_tax_rules_group>" + SecurityElement.Escape(tax) + "</id_tax_rules_group>" +
                "<isbn/>" +

                "<name>" +
                "<language href =\"http://shop.example/presta/api/languages/1\" id = \"1\">" + SecurityElement.Escape(name) + "</language> " +
                "</name>" +
                "<new></new>" +
                "<price>" + priceText + "</price>" +
                "<reference>" + SecurityElement.Escape(code) + "</reference>" +
                "<unity>" + SecurityElement.Escape(unit) + "</unity>" +
                "<state >1</state>" +
                "<upc/>" +

                "</product>" +
                "</root>";
            // The new product's id is read from the JSON reply. If a later step throws, the
            // product stays created on the service.
            int productId = Execute<ProductModel>(Method.POST, "/api/products/", data).Product.Id;

            // Takes the stock record that the service made for the new product and reloads it in
            // full; First throws if the service returns no stock record for it.
            var stocks = GetStockAvailable();
            StockAvailable stock = GetStockAvailable(stocks.First(s => s.IdProduct == productId.ToString()).Id);

            // Only quantity comes from the caller, taken from state; the other stock fields are
            // fixed values.
            string xmlString = $"<?xml version =\"1.0\" encoding = \"UTF-8\"?>" +
"<root>" +
"<stock_available>" +
"<depends_on_stock>0</depends_on_stock>" +
        $"<id>{stock.Id}</id>" +
        $"<id_product>{SecurityElement.Escape(stock.IdProduct)}</id_product>" +
        "<id_product_attribute>0</id_product_attribute>" +
        "<id_shop>1</id_shop>" +
        "<id_shop_group>0</id_shop_group>" +
        "<out_of_stock>0</out_of_stock>" +
        $"<quantity>{SecurityElement.Escape(state)}</quantity>" +
"</stock_available>" +
"</root>";
            // The reply is parsed as a plain object and then discarded.
            Execute<Object>(Method.PUT, string.Format("/api/stock_availables/{0}", stock.Id), xmlString);
        }

        /// <summary>
        /// Returns the same list as GetOrder().
        /// </summary>
        public List<Order> GetOrderId()
        {
            return Execute<OrdersModel>(Method.GET, "api/orders?output_format=JSON").Orders;
        }
        public List<Order> GetOrder()
        {
            return Execute<OrdersModel>(Method.GET, "api/orders?output_format=JSON").Orders;

        }
        public Order GetOrder(int Id)
        {
            return Execute<OrderModel>(Method.GET, string.Format("api/orders/{0}?output_format=JSON", Id)).Order;
        }

        public Tax GetTaxes(int id)
        {
            return Execute<TaxModel>(Method.GET, string.Format("api/taxes/{0}?output_format=JSON", id)).Tax;
        }

        public StockAvailable GetStockAvailable(int id)
        {
            return Execute<StockAvailableModel>(Method.GET, string.Format("api/stock_availables/{0}?output_format=JSON", id)).StockAvailable;
        }
        /// <summary>
        /// AddProduct searches this full list for the stock record of a product it has just
        /// created.
        /// </summary>
        public List<StockAvailable> GetStockAvailable()
        {
            return Execute<StockAvailableCollectionModel>(Method.GET, "api/stock_availables?output_format=JSON").StockAvailables;
        }
        /// <summary>
        /// The reply from the API root must be a JSON array of strings, or deserialization throws.
        /// </summary>
        public List<string> GetAveibleMethod()
        {
            return Execute<List<string>>(Method.GET, "api?output_format=JSON");
        }


        public ProductOptionValue GetProductOptionValues(int id)
        {
            return Execute<ProductOptionValueModel>(Method.GET, string.Format("api/product_option_values/{0}?output_format=JSON", id)).ProductOptionValue;
        }

        public List<Customer> GetCustomer()
        {
            return Execute<CustomersModel>(Method.GET, "api/customers?output_format=JSON").Customer;
        }
        public Customer GetCustomer(int id)
        {
            return Execute<CustomerModel>(Method.GET, string.Format("api/customers/{0}?output_format=JSON", id)).Customer;
        }
        /// <summary>
        /// Runs two POSTs in order: first the customer, then an address linked to the customer id
        /// returned by the first call.
        /// </summary>
        public void AddCustomer(string firstname, string lastname, string mail, string street, string housenumber, string city, string phone, string zipcode)
        {
            string adres = string.Format("{0} {1}", street, housenumber);

            var customerString = "<?xml version =\"1.0\" encoding = \"UTF-8\"?>" +
"<root>" +
"<customer>" +

"<active>1</active>" +
"<company/>" +
"<email>" + SecurityElement.Escape(mail) + "</email>" +
"<firstname>" + SecurityElement.Escape(firstname) + "</firstname>" +
"<lastname>" + SecurityElement.Escape(lastname) + "</lastname>" +
"<passwd>CUSTOMER_PASSWORD_PLACEHOLDER</passwd>" +


"</customer>" +
"</root>";



            int customerId = Execute<CustomerModel>(Method.POST, "/api/customers/", customerString).Customer.Id;
            // The 32-character cut happens after the customer exists. A 30-character street plus "
            // 12A" gives 34 characters, so the cut drops "2A".
            if (adres.Length > 32)
                adres = adres.Substring(0, 32);

            var xmlString = "<?xml version =\"1.0\" encoding = \"UTF-8\"?>" +
"<root>" +
"<address>" +
"<address1>" + SecurityElement.Escape(adres) + "</address1>" +
        "<alias>" + SecurityElement.Escape(mail) + "</alias>" +
        "<city>" + SecurityElement.Escape(city) + "</city>" +
        "<company />" +
        "<firstname>" + SecurityElement.Escape(firstname) + "</firstname>" +
        "<id_country>14</id_country>" +
        "<id_customer>" + customerId + "</id_customer>" +
        "<lastname>" + SecurityElement.Escape(lastname) + "</lastname>" +
        "<phone>" + SecurityElement.Escape(phone) + "</phone>" +
        "<postcode>" + SecurityElement.Escape(zipcode) + "</postcode>" +
        "</address >" +
"</root >";
            // If this call throws, the customer created above stays on the service without an
            // address.
            Execute<object>(Method.POST, "/api/addresses/", xmlString);
        }
        public List<Address> GetAddress()
        {
            return Execute<AddressCollectionModel>(Method.GET, "api/addresses?output_format=JSON").Addresses;
        }
        public Address GetAddress(int id)
        {
            return Execute<AddressModel>(Method.GET, string.Format("api/addresses/{0}?output_format=JSON", id)).Address;
        }
    }
}
