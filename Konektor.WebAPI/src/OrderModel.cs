/*
 * Json.NET classes for order payloads, plus the step that turns an order's rows into Product
 * objects. OrdersModel and OrderModel wrap orders under "orders" or "order", and each Order
 * carries its order_rows in OrderAssociations. ConvertToProducts fans the rows out over
 * Parallel.ForEach. Each OrderRows.ConvertToProduct fetches the catalogue product through the
 * RestSharpClient and overwrites its name, price and quantity with the values recorded on the row.
 * The Customer and Product members of Order are ignored by JSON and are left for callers to fill.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Konektor.WebAPI
{
    public class OrdersModel
    {
        [JsonProperty("orders")]
        public System.Collections.Generic.List<Order> Orders { get; set; }
    }

    public class OrderModel
    {
        [JsonProperty("order")]
        public Order Order { get; set; }
    }

    public class Order
    {
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("id_address_delivery")]
        public string IdAddressDelivery { get; set; }
        [JsonProperty("id_address_invoice")]
        public string IdAddressInvoice { get; set; }
        [JsonProperty("id_cart")]
        public string IdCart { get; set; }
        [JsonProperty("id_currency")]
        public string IdCurrency { get; set; }
        [JsonProperty("id_lang")]
        public string IdLang { get; set; }
        /// <summary>
        /// IdCustomer is the raw string id from the payload; no code here links the Customer object
        /// below to it, and that object stays null until set.
        /// </summary>
        [JsonProperty("id_customer")]
        public string IdCustomer { get; set; }
        [JsonIgnore]
        public Customer Customer { get; set; }
        [JsonProperty("id_carrier")]
        public string IdCarrier { get; set; }
        [JsonProperty("current_state")]
        public string CurrentState { get; set; }
        [JsonProperty("module")]
        public string Module { get; set; }
        [JsonProperty("invoice_number")]
        public string InvoiceNumber { get; set; }
        [JsonProperty("invoice_date")]
        public string InvoiceDate { get; set; }
        [JsonProperty("delivery_number")]
        public string DeliveryNumber { get; set; }
        [JsonProperty("delivery_date")]
        public string DeliveryDate { get; set; }
        [JsonProperty("valid")]
        public string Valid { get; set; }
        [JsonProperty("date_add")]
        public string DateAdd { get; set; }
        [JsonProperty("date_upd")]
        public string DateUpd { get; set; }
        [JsonProperty("shipping_number")]
        public string ShippingNumber { get; set; }
        [JsonProperty("id_shop_group")]
        public string IdShopGroup { get; set; }
        [JsonProperty("id_shop")]
        public string IdShop { get; set; }
        [JsonProperty("secure_key")]
        public string SecureKey { get; set; }
        [JsonProperty("payment")]
        public string Payment { get; set; }
        [JsonProperty("recyclable")]
        public string Recyclable { get; set; }
        [JsonProperty("gift")]
        public string Gift { get; set; }
        [JsonProperty("gift_message")]
        public string GiftMessage { get; set; }
        [JsonProperty("mobile_theme")]
        public string MobileTheme { get; set; }
        [JsonProperty("total_discounts")]
        public string TotalDiscounts { get; set; }
        [JsonProperty("total_discounts_tax_incl")]
        public string TotalDiscountsTaxIncl { get; set; }
        [JsonProperty("total_discounts_tax_excl")]
        public string TotalDiscountsTaxExcl { get; set; }
        [JsonProperty("total_paid")]
        public string TotalPaid { get; set; }
        [JsonProperty("total_paid_tax_incl")]
        public string TotalPaidTaxIncl { get; set; }
        [JsonProperty("total_paid_tax_excl")]
        public string TotalPaidTaxExcl { get; set; }
        [JsonProperty("total_paid_real")]
        public string TotalPaidReal { get; set; }
        [JsonProperty("total_products")]
        public string TotalProducts { get; set; }
        [JsonProperty("total_products_wt")]
        public string TotalProductsWt { get; set; }
        [JsonProperty("total_shipping")]
        public string TotalShipping { get; set; }
        /// <summary>
        /// Unlike the other money fields this one is a double, so Json.NET converts the JSON value
        /// to a number, and a value it cannot convert fails deserialization of the whole order.
        /// </summary>
        [JsonProperty("total_shipping_tax_incl")]
        public double TotalShippingTaxIncl { get; set; }
        [JsonProperty("total_shipping_tax_excl")]
        public string TotalShippingTaxExcl { get; set; }
        [JsonProperty("carrier_tax_rate")]
        public string CarrierTaxRate { get; set; }
        [JsonProperty("total_wrapping")]
        public string TotalWrapping { get; set; }
        [JsonProperty("total_wrapping_tax_incl")]
        public string TotalWrappingTaxIncl { get; set; }
        [JsonProperty("total_wrapping_tax_excl")]
        public string TotalWrappingTaxExcl { get; set; }
        [JsonProperty("round_mode")]
        public string RoundMode { get; set; }
        [JsonProperty("round_type")]
        public string RoundType { get; set; }
        [JsonProperty("conversion_rate")]
        public string ConversionRate { get; set; }
        [JsonProperty("reference")]
        public string Reference { get; set; }
        [JsonProperty("associations")]
        public OrderAssociations Associations { get; set; }
        /// <summary>
        /// Ignored by JSON; a list such as the result of OrderAssociations.ConvertToProducts can be
        /// stored here.
        /// </summary>
        [JsonIgnore]
        public List<Product> Product { get; set; }
    }

    public class OrderAssociations
    {
        [JsonProperty("order_rows")]
        public List<OrderRows> OrderRows { get; set; }

        /// <summary>
        /// Runs ConvertToProduct for every row concurrently, so the REST lookups overlap. The
        /// shared list is guarded by a lock because List&lt;T&gt; does not support concurrent Add
        /// calls. The result follows the order in which lookups finish, not the order of OrderRows;
        /// for example, rows for products 7 and 3 may come back as 3 then 7. A null OrderRows makes
        /// Parallel.ForEach throw ArgumentNullException, and an exception in any row surfaces as an
        /// AggregateException once the loop ends.
        /// </summary>
        public List<Product> ConvertToProducts(RestSharpClient rest)
        {
            var products = new List<Product>();
            Parallel.ForEach(OrderRows, (row) => 
            {
                var product = row.ConvertToProduct(rest);
                lock (products)
                {
                    products.Add(product);
                }
            });
            return products;
        }

        /// <summary>
        /// Appends the option value's name to each row's ProductName after a space; for example,
        /// "Mug" with attribute 12 named "Blue" becomes "Mug Blue". The rows are changed in place,
        /// and the returned list holds those same objects. ProductAttributeId must parse as an int,
        /// otherwise Int32.Parse throws and the rows already processed keep their new names.
        /// </summary>
        private List<OrderRows> AddAttributeName(RestSharpClient rest)
        {
            List<OrderRows> orderRows = new List<OrderRows>();
            foreach (var item in OrderRows)
            {
                item.ProductName = string.Format("{0} {1}", item.ProductName, rest.GetProductOptionValues(Int32.Parse(item.ProductAttributeId)).Name);
                orderRows.Add(item);
            }
            return orderRows;
        }
    }

    public class OrderRows
    {
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("product_id")]
        public int ProductId { get; set; }
        [JsonProperty("product_attribute_id")]
        public string ProductAttributeId { get; set; }
        [JsonProperty("product_quantity")]
        public string ProductQuantity { get; set; }
        [JsonProperty("product_name")]
        public string ProductName { get; set; }
        [JsonProperty("product_reference")]
        public string ProductReference { get; set; }
        [JsonProperty("product_ean13")]
        public string ProductEan13 { get; set; }
        [JsonProperty("product_upc")]
        public string ProductUpc { get; set; }
        [JsonProperty("product_price")]
        public string ProductPrice { get; set; }
        [JsonProperty("unit_price_tax_incl")]
        public string UnitPriceTaxIncl { get; set; }
        [JsonProperty("unit_price_tax_excl")]
        public string UnitPriceTaxExcl { get; set; }

        /// <summary>
        /// Takes the product from the REST client by ProductId, then overwrites Name, Price and
        /// Quantity with the row's values. The result therefore shows what was ordered: the name
        /// stored on the order and the tax-inclusive unit price, not the catalogue price.
        /// </summary>
        public Product ConvertToProduct(RestSharpClient rest)
        {
            var product = rest.GetProduct(this.ProductId);
            product.Name = this.ProductName;
            product.Price = this.UnitPriceTaxIncl;
            product.Quantity = this.ProductQuantity;
            return product;
        }
    }
}
