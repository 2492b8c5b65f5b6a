/*
 * Maps one stock record that the web service returns under the stock_availables endpoint.
 * JsonProperty attributes bind its snake_case JSON keys. Id is an int; the other fields stay as
 * strings.
 */
using Newtonsoft.Json;

namespace Konektor.WebAPI
{
    public class StockAvailable
    {
        [JsonProperty("id")]
        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as text, so AddProduct compares it with productId.ToString() and copies it back
        /// unchanged into its update XML.
        /// </summary>
        [JsonProperty("id_product")]
        public string IdProduct
        {
            get;
            set;
        }

        [JsonProperty("id_product_attribute")]
        public string IdProductAttribute
        {
            get;
            set;
        }

        [JsonProperty("id_shop")]
        public string IdShop
        {
            get;
            set;
        }

        [JsonProperty("id_shop_group")]
        public string IdShopGroup
        {
            get;
            set;
        }

        /// <summary>
        /// The value AddProduct writes here is whatever text the caller passed as state.
        /// </summary>
        [JsonProperty("quantity")]
        public string Quantity
        {
            get;
            set;
        }

        [JsonProperty("depends_on_stock")]
        public string DependsOnStock
        {
            get;
            set;
        }

        [JsonProperty("out_of_stock")]
        public string OutOfStock
        {
            get;
            set;
        }
    }
}
