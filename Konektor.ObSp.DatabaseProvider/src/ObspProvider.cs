/*
 * Reads and writes a PostgreSQL database through one Npgsql connection and maps table rows to
 * small data classes. The connection is built in the constructor, and each public query or insert
 * method first calls Connect, which opens it if it is closed, so callers need not open it
 * themselves. Each method then builds a command, runs it inside a transaction it commits itself,
 * and copies rows into new objects. Insert methods write the server-generated id (and guid where
 * returned) back into the object they were given and return that same object. The connection stays
 * open after each call until Close is called, and all methods share it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Npgsql;
using NpgsqlTypes;

namespace Konektor.ObSp.DatabaseProvider
{
    public class ObspProvider
    {
        /// <summary>
        /// Created unopened by the constructor. It is opened by Connect and shared by every query
        /// method.
        /// </summary>
        private NpgsqlConnection _npgsqlConnection;

        /// <summary>
        /// Only builds the connection object. Nothing contacts the server until the first Connect,
        /// so bad credentials surface on the first query, not here.
        /// </summary>
        public ObspProvider(string server, string port, string user, string password, string datebase)
        {
            _npgsqlConnection = GetConnection(server, port, user, password, datebase);
        }

        /// <summary>
        /// Opens only from the Closed state; in any other state it returns without acting.
        /// Returning this lets a caller chain a query, as in provider.Connect().GetUnits().
        /// </summary>
        public ObspProvider Connect()
        {
            if(_npgsqlConnection.State == ConnectionState.Closed)
            {
                _npgsqlConnection.Open();
            }
            return this;
        }

        /// <summary>
        /// Closes only an open connection, so calling it twice, or before any query, does nothing.
        /// </summary>
        public void Close()
        {
            if (_npgsqlConnection != null)
            {
                if (_npgsqlConnection.State == ConnectionState.Open)
                {
                    _npgsqlConnection.Close();
                }
            }
        }

        /// <summary>
        /// Returns one Customer per klient row, in the order the server returns them.
        /// </summary>
        public List<Customer> GetCustomers()
        {
            Connect();
            List<Customer> customers = new List<Customer>();
            NpgsqlCommand command = _npgsqlConnection.CreateCommand();
            // The column order here must match the ordinal reads below. CompanyName is not
            // selected, so it stays null, and a NULL column, such as the house number that
            // AddCustomer never writes, is read as null.
            string commandText = "SELECT _id, snazwaskrocona, semail, skodpocztowy, smiasto, sulica, snip, spanstwo, snrdomu, _guid, simie, snazwisko, stelefon " + " FROM klient";
            command.CommandText = commandText;

            // The read runs in its own transaction, committed after the reader is disposed,
            // because the connection cannot commit while a reader is still open on it.
            using (NpgsqlTransaction transaction = _npgsqlConnection.BeginTransaction())
            {
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        customers.Add(
                            new Customer()
                            {
                                Id = reader.GetInt16(0),
                                ShortName = reader.IsDBNull(1) ? null : reader.GetString(1),
                                Email = reader.IsDBNull(2) ? null : reader.GetString(2),
                                ZipCode = reader.IsDBNull(3) ? null : reader.GetString(3),
                                City = reader.IsDBNull(4) ? null : reader.GetString(4),
                                Street = reader.IsDBNull(5) ? null : reader.GetString(5),
                                TaxId = reader.IsDBNull(6) ? null : reader.GetString(6),
                                Country = reader.IsDBNull(7) ? null : reader.GetString(7),
                                HouseNumber = reader.IsDBNull(8) ? null : reader.GetString(8),
                                Guid = reader.IsDBNull(9) ? null : reader.GetString(9),
                                Firstname = reader.IsDBNull(10) ? null : reader.GetString(10),
                                LastName = reader.IsDBNull(11) ? null : reader.GetString(11),
                                PhoneNumber = reader.IsDBNull(12) ? null : reader.GetString(12),
                            });
                    }
                }
                transaction.Commit();
            }
            return customers;
        }

        /// <summary>
        /// CompanyName must not be null, because its Length is read before anything is sent.
        /// Missing address or contact fields reach the table as empty strings, not NULL, through
        /// AddParameter.
        /// </summary>
        public Customer AddCustomer(Customer value)
        {
            Connect();
            NpgsqlCommand command = _npgsqlConnection.CreateCommand();
            var companyName = value.CompanyName;
            // The short name is the company name cut to at most 20 characters. For example, a
            // 25-character name keeps its first 20, and a 12-character name is stored unchanged.
            var shortName = companyName;
            if (shortName.Length > 20)
            {
                shortName = shortName.Substring(0, 20);
            }
            // The last column always gets the same fixed literal. RETURNING yields the new row's
            // _id and _guid, which the loop below copies into value.
            string commandText = "INSERT INTO klient (spelnanazwa,snazwaskrocona,skodpocztowy, smiasto, sulica, simie, snazwisko, semail, snip, spanstwo, stelefon, latrybuty) VALUES" +
                                 "(@companyName, @shortName, @zipCode, @city, @street, @firstname, @lastName, @email, @taxId, @country, @phoneNumber, " +
                                 "'1073742369')"+
                                 "RETURNING _id, _guid";
            command.CommandText = commandText;
            AddParameter(command, "companyName", companyName);
            AddParameter(command, "shortName", shortName);
            AddParameter(command, "zipCode", value.ZipCode);
            AddParameter(command, "city", value.City);
            AddParameter(command, "street", value.Street);
            AddParameter(command, "firstname", value.Firstname);
            AddParameter(command, "lastName", value.LastName);
            AddParameter(command, "email", value.Email);
            AddParameter(command, "taxId", value.TaxId);
            AddParameter(command, "country", value.Country);
            AddParameter(command, "phoneNumber", value.PhoneNumber);
            using (NpgsqlTransaction transaction = _npgsqlConnection.BeginTransaction())
            {
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    // A single-row insert returns one row, so the loop runs once and sets Id and
                    // Guid.
                    while (reader.Read())
                    {
                        value.Id = reader.GetInt16(0);
                        value.Guid = reader.GetString(1);
                    }
                }
                transaction.Commit();
            }
            return value;
        }

        /// <summary>
        /// Returns one Product per __towary row. Quantity is never filled, and a NULL in any column
        /// other than stan makes the typed getter throw.
        /// </summary>
        public List<Product> GetProducts()
        {
            Connect();
            List<Product> products = new List<Product>();
            NpgsqlCommand command = _npgsqlConnection.CreateCommand();
            string commandText = "SELECT _id, kod_towaru, nazwa_towaru, jm_nazwa, stawka_id, stan, _guid, cena_sp" + " FROM __towary";
            command.CommandText = commandText;

            using (NpgsqlTransaction transaction = _npgsqlConnection.BeginTransaction())
            {
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var product = new Product()
                        {
                            Id = reader.GetInt16(0),
                            Code = reader.GetString(1),
                            Name = reader.GetString(2),
                            Unit = reader.GetString(3),
                            DescriptionId = reader.GetInt16(4),
                            Guid = reader.GetString(6),
                            Price = reader.GetString(7),
                        };

                        // A NULL stock becomes "1". Otherwise the double is formatted with the
                        // current culture, so 2.5 may read "2.5" or "2,5".
                        if (!reader.IsDBNull(5))
                        {
                            product.State = reader.GetDouble(5).ToString();
                        }
                        else
                        {
                            product.State = "1";
                        }
                        products.Add(product);
                    }
                }
                transaction.Commit();
            }

            return products;
        }

        /// <summary>
        /// Name and Code must not be null, because their lengths are read first. The generated id
        /// and guid are written back into product.
        /// </summary>
        public Product AddProduct(Product product)
        {
            Connect();
            NpgsqlCommand command = _npgsqlConnection.CreateCommand();

            var productName = product.Name;
            // Names longer than 80 characters and codes longer than 50 are cut to those lengths
            // before the insert. For example, a 90-character name keeps its first 80.
            if (productName.Length > 80)
            {
                productName = productName.Substring(0, 80);
            }

            var productCode = product.Code;
            if (productCode.Length > 50)
            {
                productCode = productCode.Substring(0, 50);
            }
            var productUnit = product.Unit;
            // The same unit string goes to the purchase, sale and stock unit columns, and the last
            // two columns get fixed literals.
            string commandText = "INSERT INTO tow (skodtowaru,snazwatowaru, ljmzakup, ljmsprzedaz, ljmmagazyn, lpodatek, cgrodzaj) VALUES" +
                                 "(@productCode, @productName, @unitPurchase, @unitSale, @unitStock, '1', '84')"+
                                 "RETURNING _id, _guid";
            command.CommandText = commandText;
            AddParameter(command, "productCode", productCode);
            AddParameter(command, "productName", productName);
            AddParameter(command, "unitPurchase", productUnit);
            AddParameter(command, "unitSale", productUnit);
            AddParameter(command, "unitStock", productUnit);
            using (NpgsqlTransaction transaction = _npgsqlConnection.BeginTransaction())
            {
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        product.Id = reader.GetInt16(0);
                        product.Guid = reader.GetString(1);
                    }
                }
                transaction.Commit();
            }
            return product;
        }

        /// <summary>
        /// Returns the _origguid value of every zm_ row, with no filter.
        /// </summary>
        public List<string> GetOrders()
        {
            Connect();
            List<string> orderReferences = new List<string>();
            NpgsqlCommand command = _npgsqlConnection.CreateCommand();
            string commandText = "SELECT _origguid FROM zm_";
            command.CommandText = commandText;
            using (NpgsqlTransaction transaction = _npgsqlConnection.BeginTransaction())
            {
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        orderReferences.Add(reader.GetString(0));
                    }
                }
                transaction.Commit();
            }
            return orderReferences;
        }

        /// <summary>
        /// Builds one order through three server functions in a fixed order: zam_prep first, then
        /// zam_addtow once per product, then zam_do with the reference and client guid. An empty
        /// list still runs prep and finish with no lines.
        /// </summary>
        public void AddOrder(string reference, string clientGuid,List<Product> products)
        {
            Connect();
            NpgsqlCommand command = _npgsqlConnection.CreateCommand();

            string initOrder = "SELECT zam_prep()";
            string finishOrder = "SELECT zam_do(@reference,@clientGuid,' ')";
            // All calls share one transaction, so an exception before Commit disposes it
            // uncommitted and none of the order's steps are kept.
            using (NpgsqlTransaction transaction = _npgsqlConnection.BeginTransaction())
            {
                command.CommandText = initOrder;
                command.ExecuteScalar();
                foreach (var product in products)
                {
                    string initProduct = "SELECT zam_addtow(@productGuid,@quantity,@price)";
                    // The command is reused, so its parameters are cleared before each call.
                    // Otherwise the earlier names and values would stay attached to the next
                    // statement.
                    command.Parameters.Clear();
                    command.CommandText = initProduct;
                    AddParameter(command, "productGuid", product.Guid);
                    // Quantity and Price go as strings with an unknown type, and the server
                    // converts them to whatever zam_addtow expects.
                    AddParameter(command, "quantity", product.Quantity);
                    AddParameter(command, "price", product.Price);
                    command.ExecuteScalar();
                }
                // Clears the last product's parameters before binding the two values zam_do takes.
                // Its third argument is a fixed single space.
                command.Parameters.Clear();
                command.CommandText = finishOrder;
                AddParameter(command, "reference", reference);
                AddParameter(command, "clientGuid", clientGuid);
                command.ExecuteScalar();
                transaction.Commit();
            }
        }
      
        /// <summary>
        /// Returns every jednmiar row as a Unit with its id and name.
        /// </summary>
        public List<Unit> GetUnits()
        {
            Connect();
            List<Unit> units = new List<Unit>();
            NpgsqlCommand command = _npgsqlConnection.CreateCommand();
            string commandText = "SELECT _id, snazwa FROM jednmiar";
            command.CommandText = commandText;

            using (NpgsqlTransaction transaction = _npgsqlConnection.BeginTransaction())
            {
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        units.Add(
                            new Unit()
                            {
                                Id = reader.GetInt16(0),
                                Name = reader.GetString(1),
                            });
                    }
                }
                transaction.Commit();
            }
            return units;
        }

        /// <summary>
        /// Inserts a unit with a fixed attribute literal and copies the returned _id into value. A
        /// null Name is stored as an empty string.
        /// </summary>
        public Unit AddUnit(Unit value)
        {
            Connect();
            NpgsqlCommand command = _npgsqlConnection.CreateCommand();
            string commandText = "INSERT INTO jednmiar (snazwa, latrybut) VALUES" +
                                 "(@name, '1') "+
                                 "RETURNING _id";
            command.CommandText = commandText;
            AddParameter(command, "name", value.Name);
            using (NpgsqlTransaction transaction = _npgsqlConnection.BeginTransaction())
            {
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        value.Id = reader.GetInt16(0);
                    }
                }
                transaction.Commit();
            }
            return value;
        }

        /// <summary>
        /// Warehouses are read from klient rows whose cnasz equals 78, taking the short name as the
        /// warehouse name.
        /// </summary>
        public List<Warehouse> GetWarehouses()
        {
            Connect();
            List<Warehouse> warehouses = new List<Warehouse>();
            NpgsqlCommand command = _npgsqlConnection.CreateCommand();
            string commandText = "SELECT _id, snazwaskrocona from klient WHERE (cnasz=78)";
            command.CommandText = commandText;

            using (NpgsqlTransaction transaction = _npgsqlConnection.BeginTransaction())
            {
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        warehouses.Add(
                            new Warehouse()
                            {
                                Id = reader.GetInt16(0),
                                Name = reader.GetString(1),
                            });
                    }
                }
                transaction.Commit();
            }
            return warehouses;
        }

        /// <summary>
        /// Returns every uzytkow row as an Operator with its id and name.
        /// </summary>
        public List<Operator> GetOperators()
        {
            Connect();
            List<Operator> operators = new List<Operator>();
            NpgsqlCommand command = _npgsqlConnection.CreateCommand();
            string commandText = "select _id, snazwa from uzytkow";
            command.CommandText = commandText;

            using (NpgsqlTransaction transaction = _npgsqlConnection.BeginTransaction())
            {
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        operators.Add(
                            new Operator()
                            {
                                Id = reader.GetInt16(0),
                                Name = reader.GetString(1),
                            });
                    }
                }
                transaction.Commit();
            }
            return operators;
        }

        /// <summary>
        /// Returns the gcs rows whose _sect, cast to integer, equals warehouseId.
        /// </summary>
        public List<PriceList> GetPriceLists(int warehouseId)
        {
            Connect();
            List<PriceList> priceLists = new List<PriceList>();
            NpgsqlCommand command = _npgsqlConnection.CreateCommand();
            // warehouseId is an int, so it is formatted as plain digits. For example, 3 gives
            // "where (_sect::integer=3)".
            string commandText = "select _id, snazwagrupy from gcs where (_sect::integer="+warehouseId+")";
            command.CommandText = commandText;

            using (NpgsqlTransaction transaction = _npgsqlConnection.BeginTransaction())
            {
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        priceLists.Add(
                            new PriceList()
                            {
                                Id = reader.GetInt16(0),
                                Name = reader.GetString(1),
                            });
                    }
                }
                transaction.Commit();
            }
            return priceLists;
        }

        /// <summary>
        /// Returns every spospl row as a PaymentDoc with its id and name.
        /// </summary>
        public List<PaymentDoc> GetPaymentDocs()
        {
            Connect();
            List<PaymentDoc> paymentDocs = new List<PaymentDoc>();
            NpgsqlCommand command = _npgsqlConnection.CreateCommand();
            string commandText = "select _id, snazwa from spospl";
            command.CommandText = commandText;

            using (NpgsqlTransaction transaction = _npgsqlConnection.BeginTransaction())
            {
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        paymentDocs.Add(
                            new PaymentDoc()
                            {
                                Id = reader.GetInt16(0),
                                Name = reader.GetString(1),
                            });
                    }
                }
                transaction.Commit();
            }
            return paymentDocs;
        }

        /// <summary>
        /// Sorts the fa rows for one warehouse into the four DocumentType lists. The result is
        /// never null; lists with no matching rows stay empty.
        /// </summary>
        public DocumentType GetDocumentType(int warehouseId)
        {
            Connect();
            DocumentType result = new DocumentType();

            NpgsqlCommand command = _npgsqlConnection.CreateCommand();
            // Each fa row is joined to its __fainfo entry by kind, and rows whose netto is NULL
            // are dropped, so GetBoolean below never sees NULL.
            string commandText = "SELECT fa._id, fi.nazwa, fi.typ, fi.netto from fa "+
                                 "join __fainfo as fi on (fi.rodzaj=fa.crodzaj) "+
                                 "where netto is not NULL and (_sect::integer="+ warehouseId +")";
            command.CommandText = commandText;

            using (NpgsqlTransaction transaction = _npgsqlConnection.BeginTransaction())
            {
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        KeyValue keyValue = new KeyValue()
                        {
                            Id = reader.GetInt16(0),
                            Name = reader.GetString(1),
                        };
                        string docType = reader.GetString(2);
                        // netto true selects the net lists and false the gross ones. Type "P" goes
                        // to the proforma list and "A" to the Zam list, and any other type code is
                        // skipped. For example, type "A" with netto false lands in ZamBrutto.
                        if (reader.GetBoolean(3))
                        {

                            switch (docType)
                            {
                                case "P":
                                    result.ProformaNetto.Add(keyValue);
                                    break;
                                case "A":
                                    result.ZamNetto.Add(keyValue);
                                    break;
                            }
                        }
                        else
                        {
                            switch (docType)
                            {
                                case "P":
                                    result.ProformaBrutto.Add(keyValue);
                                    break;
                                case "A":
                                    result.ZamBrutto.Add(keyValue);
                                    break;
                            }

                        }
                    }
                }
                transaction.Commit();
            }
            return result;
        }

        /// <summary>
        /// Reads only cfg_key, so each returned ConfigParam has a Name but keeps Id 0 and Value
        /// null.
        /// </summary>
        public List<ConfigParam> GetConfigParam()
        {
            Connect();
            List<ConfigParam> configParams = new List<ConfigParam>();
            NpgsqlCommand command = _npgsqlConnection.CreateCommand();
            string commandText = "select cfg_key from __config";
            command.CommandText = commandText;
            using (NpgsqlTransaction transaction = _npgsqlConnection.BeginTransaction())
            {
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        configParams.Add(
                            new ConfigParam()
                            {
                                Name = reader.GetString(0)
                            });
                    }
                }
                transaction.Commit();
            }
            return configParams;
        }

        /// <summary>
        /// Replaces a key's entry: any existing rows for that name are deleted, then one row is
        /// inserted with the fixed cfg_set '1', which is read back into Id.
        /// </summary>
        public ConfigParam AddConfigParam(ConfigParam configParam)
        {
            Connect();
            NpgsqlCommand command = _npgsqlConnection.CreateCommand();
            string commandDeleteText = "Delete from __config where cfg_key=@name";
            string commandText = "INSERT INTO __config (cfg_set, cfg_key, cfg_val) VALUES" +
                                 " ('1',@name,@value) "+
                                 "RETURNING cfg_set";

            // Delete and insert share one transaction, so a failure between them leaves the old
            // entry in place.
            using (NpgsqlTransaction transaction = _npgsqlConnection.BeginTransaction())
            {
                command.CommandText = commandDeleteText;
                AddParameter(command, "name", configParam.Name);
                command.ExecuteNonQuery();
                // The name parameter added for the delete stays on the command and is reused by
                // the insert. Only the value parameter is added here.
                command.CommandText = commandText;
                AddParameter(command, "value", configParam.Value);
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        configParam.Id = reader.GetInt16(0);
                    }
                }
                transaction.Commit();
            }

            return configParam;
        }

        /// <summary>
        /// Doubles every single quote, so "it's" becomes "it''s". A null value throws.
        /// </summary>
        public string RemoveDirtyCharIfExist(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// The value is sent with an unknown type, so PostgreSQL infers the column type from the
        /// statement. A null value becomes an empty string.
        /// </summary>
        private static void AddParameter(NpgsqlCommand command, string name, string value)
        {
            command.Parameters.Add(new NpgsqlParameter(name, NpgsqlDbType.Unknown) { Value = value ?? String.Empty });
        }

        /// <summary>
        /// Password is appended only when it is non-empty. For example, server "h", port "5432",
        /// user "u", database "db" and an empty password give "Server=h;Port=5432;User
        /// Id=u;Database=db".
        /// </summary>
        private NpgsqlConnection GetConnection(string server, string port, string user, string password, string datebase)
        {
            string connectionString = String.Format("Server={0};Port={1};User Id={2};Database={3}", server, port, user, datebase);
            if (!String.IsNullOrEmpty(password))
            {
                connectionString += String.Format(";Password={0}", password);
            }
            return new NpgsqlConnection(connectionString);
        }
    }
}
