/*
 * Main loads data.json into one list per resource key of Singular and then serves one request at a
 * time in an endless loop. Handle checks the key, the format and the path, then allows GET on any
 * list or item, POST of new products, customers and addresses, and PUT on stock rows. A posted
 * product also gets a stock row with quantity "0". Any exception becomes a 400 with a JSON error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ShopWebService
{
    /// <summary>
    /// Stand-in for the online shop's REST web service that RestSharpClient talks to. It serves
    /// on a loopback port only the resources the client calls, answers JSON for
    /// output_format=JSON, takes the XML bodies the client posts and keeps them in memory, and
    /// refuses every request whose HTTP Basic user name is not the API key it was started with.
    /// Usage: ShopWebService port apikey [data.json]
    /// </summary>
    class Program
    {
        static readonly Dictionary<string, string> Singular = new Dictionary<string, string>
        {
            { "products", "product" }, { "stock_availables", "stock_available" }, { "orders", "order" }, { "taxes", "tax" },
            { "product_option_values", "product_option_value" }, { "customers", "customer" }, { "addresses", "address" },
        };
        static readonly string[] Posted = { "products", "customers", "addresses" };

        static Dictionary<string, List<JObject>> data;
        static string key;

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: ShopWebService port apikey [data.json]");
                return 2;
            }
            key = args[1];
            string file = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");
            JObject loaded = JObject.Parse(File.ReadAllText(file));
            data = Singular.Keys.ToDictionary(r => r, r => loaded[r] == null ? new List<JObject>() : loaded[r].Children<JObject>().ToList());

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Prefixes.Add("http://localhost:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("shop web service on port " + args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                int status;
                string answer;
                try
                {
                    status = Handle(context.Request, out answer);
                }
                catch (Exception e)
                {
                    status = 400;
                    answer = Error(e.Message);
                }
                Console.WriteLine("{0} {1} -> {2}", context.Request.HttpMethod, context.Request.RawUrl, status);
                byte[] body = Encoding.UTF8.GetBytes(answer);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        static string Error(string message)
        {
            return new JObject { ["error"] = message }.ToString(Formatting.None);
        }

        static int Handle(HttpListenerRequest request, out string answer)
        {
            string user = null;
            string auth = request.Headers["Authorization"];
            if (auth != null && auth.StartsWith("Basic "))
                user = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6))).Split(':')[0];
            if (user != key)
            {
                answer = Error("Wrong API key");
                return 401;
            }
            if (request.QueryString["output_format"] != "JSON")
            {
                answer = Error("Only output_format=JSON is served");
                return 400;
            }

            // The client builds some addresses with a doubled slash after the host.
            string[] path = request.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            answer = Error("No such resource");
            if (path.Length == 0 || path[0] != "api")
                return 404;
            if (path.Length == 1 && request.HttpMethod == "GET")
            {
                answer = JsonConvert.SerializeObject(Singular.Keys.OrderBy(r => r));
                return 200;
            }
            string resource = path[1];
            if (!data.ContainsKey(resource) || path.Length > 3)
                return 404;
            List<JObject> list = data[resource];
            JObject item = null;
            if (path.Length == 3)
            {
                item = list.FirstOrDefault(o => (string)o["id"] == path[2]);
                if (item == null)
                    return 404;
            }

            if (request.HttpMethod == "GET")
            {
                answer = item == null ? new JObject { [resource] = new JArray(list) }.ToString() : Wrap(resource, item);
                return 200;
            }
            if (request.HttpMethod == "POST" && item == null && Posted.Contains(resource))
            {
                item = Read(request, resource);
                item["id"] = list.Count == 0 ? 1 : list.Max(o => (int)o["id"]) + 1;
                list.Add(item);
                if (resource == "products")
                {
                    List<JObject> stock = data["stock_availables"];
                    stock.Add(new JObject
                    {
                        ["id"] = stock.Count == 0 ? 1 : stock.Max(o => (int)o["id"]) + 1, ["id_product"] = item["id"].ToString(),
                        ["id_product_attribute"] = "0", ["id_shop"] = "1", ["id_shop_group"] = "0", ["quantity"] = "0",
                        ["depends_on_stock"] = "0", ["out_of_stock"] = "0",
                    });
                }
                answer = Wrap(resource, item);
                return 201;
            }
            if (request.HttpMethod == "PUT" && item != null && resource == "stock_availables")
            {
                foreach (JProperty p in Read(request, resource).Properties())
                    if (p.Name != "id")
                        item[p.Name] = p.Value;
                answer = Wrap(resource, item);
                return 200;
            }
            answer = Error("Method not allowed");
            return 405;
        }

        static string Wrap(string resource, JObject item)
        {
            return new JObject { [Singular[resource]] = item }.ToString();
        }

        /// <summary>
        /// Takes the fields of &lt;root&gt;&lt;product&gt;… as strings; a multilingual field keeps
        /// its first language, and the associations are left out.
        /// </summary>
        static JObject Read(HttpListenerRequest request, string resource)
        {
            string body;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            XElement element = XDocument.Parse(body).Root.Element(Singular[resource]);
            if (element == null)
                throw new ArgumentException("The body has no " + Singular[resource] + " element");
            JObject item = new JObject();
            foreach (XElement field in element.Elements().Where(e => e.Name != "associations"))
                item[field.Name.LocalName] = field.HasElements ? field.Elements().First().Value : field.Value;
            return item;
        }
    }
}
