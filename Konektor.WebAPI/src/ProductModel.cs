/*
 * Json.NET classes for product payloads, for the id lists under a product's associations, and for
 * the option value and stock records. ProductCollectionModel and ProductModel wrap products under
 * "products" or "product", and ProductOptionValueModel, StockAvailableModel and
 * StockAvailableCollectionModel wrap their records the same way.
 * Product.SeparateProductsWithTheSameName reads the option value ids from Associations and asks
 * the RestSharpClient for each one's name. It then splits one product into one copy per option
 * value, naming each copy with that value as a suffix.
 */
using System;
using Newtonsoft.Json;

namespace Konektor.WebAPI
{
    public class ProductCollectionModel
    {
        [JsonProperty("products")]
        public System.Collections.Generic.List<Product> Products { get; set; }
    }

    public class ProductModel
    {
        [JsonProperty("product")]
        public Product Product { get; set; }
    }

    public class Product
    {
        /// <summary>
        /// Returns a list holding just this product when Associations or its ProductOptionValues is
        /// null. Returns an empty list when product_option_values is present but empty. Otherwise
        /// it yields one new Product per option value id, in the order the ids appear; for example,
        /// "T-shirt" with option values named "S" and "M" gives "T-shirt S" and "T-shirt M".
        /// </summary>
        public System.Collections.Generic.List<Product> SeparateProductsWithTheSameName(RestSharpClient restSharpClient)
        {
            System.Collections.Generic.List<Product> products = new System.Collections.Generic.List<Product>();
            System.Collections.Generic.List<string> suffixs = new System.Collections.Generic.List<string>();
            if (Associations == null || Associations.ProductOptionValues == null)
                return new System.Collections.Generic.List<Product>() { this };

            // All names are fetched before any product is built, so a failed lookup, or an id that
            // Int32.Parse rejects, ends the call with an exception and no list at all.
            foreach (var optionValue in this.Associations.ProductOptionValues)
            {
                suffixs.Add(restSharpClient.GetProductOptionValues(Int32.Parse(optionValue.Id)).Name);
            }

            foreach (var suffix in suffixs)
            {
                // Only these fields are copied; every other property, including Tax,
                // StockAvailable and ids such as IdTaxRulesGroup, is left at its default.
                // Associations is assigned by reference, so every copy shares the same object as
                // this product.
                var p = new Product
                {
                    Name = string.Format("{0} {1}", this.Name, suffix),
                    Associations = this.Associations,
                    Id = this.Id,
                    Price = this.Price,
                    Quantity = this.Quantity,
                    Reference = this.Reference,
                    Unity = this.Unity
                };
                products.Add(p);
            }
            return products;
        }

        /// <summary>
        /// Tax, StockAvailable and OrderRows have no JsonProperty, so Json.NET matches them by
        /// property name; no method here sets them.
        /// </summary>
        public Tax Tax { get; set; }
        public StockAvailable StockAvailable { get; set; }
        public OrderRows OrderRows { get; set; }
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("id_manufacturer")]
        public string IdManufacturer { get; set; }
        [JsonProperty("id_supplier")]
        public string IdSupplier { get; set; }
        [JsonProperty("id_category_default")]
        public string IdCategoryDefault { get; set; }
        /// <summary>
        /// Typed as object so any JSON shape under "new" is kept without conversion.
        /// </summary>
        [JsonProperty("new")]
        public object New { get; set; }
        [JsonProperty("cache_default_attribute")]
        public string CacheDefaultAttribute { get; set; }
        [JsonProperty("id_default_image")]
        public string IdDefaultImage { get; set; }
        [JsonProperty("id_default_combination")]
        public string IdDefaultCombination { get; set; }
        [JsonProperty("id_tax_rules_group")]
        public string IdTaxRulesGroup { get; set; }
        [JsonProperty("position_in_category")]
        public string PositionInCategory { get; set; }
        [JsonProperty("manufacturer_name")]
        public string ManufacturerName { get; set; }
        /// <summary>
        /// Kept as the string from the payload; OrderRows.ConvertToProduct replaces it with the
        /// ordered quantity.
        /// </summary>
        [JsonProperty("quantity")]
        public string Quantity { get; set; }
        [JsonProperty("type")]
        public string Type { get; set; }
        [JsonProperty("id_shop_default")]
        public string IdShopDefault { get; set; }
        [JsonProperty("reference")]
        public string Reference { get; set; }
        [JsonProperty("supplier_reference")]
        public string SupplierReference { get; set; }
        [JsonProperty("location")]
        public string Location { get; set; }
        [JsonProperty("width")]
        public string Width { get; set; }
        [JsonProperty("height")]
        public string Height { get; set; }
        [JsonProperty("depth")]
        public string Depth { get; set; }
        [JsonProperty("weight")]
        public string Weight { get; set; }
        [JsonProperty("quantity_discount")]
        public string QuantityDiscount { get; set; }
        [JsonProperty("ean13")]
        public string Ean13 { get; set; }
        [JsonProperty("upc")]
        public string Upc { get; set; }
        [JsonProperty("cache_is_pack")]
        public string CacheIsPack { get; set; }
        [JsonProperty("cache_has_attachments")]
        public string CacheHasAttachments { get; set; }
        [JsonProperty("is_virtual")]
        public string IsVirtual { get; set; }
        [JsonProperty("on_sale")]
        public string OnSale { get; set; }
        [JsonProperty("online_only")]
        public string OnlineOnly { get; set; }
        [JsonProperty("ecotax")]
        public string Ecotax { get; set; }
        [JsonProperty("minimal_quantity")]
        public string MinimalQuantity { get; set; }
        /// <summary>
        /// String as received; OrderRows.ConvertToProduct overwrites it with the row's
        /// tax-inclusive unit price.
        /// </summary>
        [JsonProperty("price")]
        public string Price { get; set; }
        [JsonProperty("wholesale_price")]
        public string WholesalePrice { get; set; }
        [JsonProperty("unity")]
        public string Unity { get; set; }
        [JsonProperty("unit_price_ratio")]
        public string UnitPriceRatio { get; set; }
        [JsonProperty("additional_shipping_cost")]
        public string AdditionalShippingCost { get; set; }
        [JsonProperty("customizable")]
        public string Customizable { get; set; }
        [JsonProperty("text_fields")]
        public string TextFields { get; set; }
        [JsonProperty("uploadable_files")]
        public string UploadableFiles { get; set; }
        [JsonProperty("active")]
        public string Active { get; set; }
        [JsonProperty("redirect_type")]
        public string RedirectType { get; set; }
        [JsonProperty("id_product_redirected")]
        public string IdProductRedirected { get; set; }
        [JsonProperty("available_for_order")]
        public string AvailableForOrder { get; set; }
        [JsonProperty("available_date")]
        public string AvailableDate { get; set; }
        [JsonProperty("condition")]
        public string Condition { get; set; }
        [JsonProperty("show_price")]
        public string ShowPrice { get; set; }
        [JsonProperty("indexed")]
        public string Indexed { get; set; }
        [JsonProperty("visibility")]
        public string Visibility { get; set; }
        [JsonProperty("advanced_stock_management")]
        public string AdvancedStockManagement { get; set; }
        [JsonProperty("date_add")]
        public string DateAdd { get; set; }
        [JsonProperty("date_upd")]
        public string DateUpd { get; set; }
        [JsonProperty("pack_stock_type")]
        public string PackStockType { get; set; }
        [JsonProperty("meta_description")]
        public string MetaDescription { get; set; }
        [JsonProperty("meta_keywords")]
        public string MetaKeywords { get; set; }
        [JsonProperty("meta_title")]
        public string MetaTitle { get; set; }
        [JsonProperty("link_rewrite")]
        public string LinkRewrite { get; set; }
        /// <summary>
        /// SeparateProductsWithTheSameName uses this as the prefix of each split product's name,
        /// and OrderRows.ConvertToProduct replaces it with the name stored on the order row.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        [JsonProperty("description_short")]
        public string DescriptionShort { get; set; }
        [JsonProperty("available_now")]
        public string AvailableNow { get; set; }
        [JsonProperty("available_later")]
        public string AvailableLater { get; set; }
        [JsonProperty("associations")]
        public Associations Associations { get; set; }

    }

    /// <summary>
    /// Each list holds only ids; a key missing from the payload leaves its list null, which
    /// SeparateProductsWithTheSameName checks for ProductOptionValues.
    /// </summary>
    public class Associations
    {
        [JsonProperty("categories")]
        public System.Collections.Generic.List<Category> Categories { get; set; }
        [JsonProperty("images")]
        public System.Collections.Generic.List<Image> Images { get; set; }
        [JsonProperty("combinations")]
        public System.Collections.Generic.List<Combination> Combinations { get; set; }
        [JsonProperty("product_option_values")]
        public System.Collections.Generic.List<ProductOptionValues> ProductOptionValues { get; set; }
        [JsonProperty("tags")]
        public System.Collections.Generic.List<Tag> Tags { get; set; }
        [JsonProperty("stock_availables")]
        public System.Collections.Generic.List<StockAvailables> StockAvailables { get; set; }
    }

    public class Category
    {
        [JsonProperty("id")]
        public string Id { get; set; }
    }

    public class Image
    {
        [JsonProperty("id")]
        public string Id { get; set; }
    }

    public class Combination
    {
        [JsonProperty("id")]
        public string Id { get; set; }
    }

    /// <summary>
    /// Id is a string here and is parsed with Int32.Parse before the option value lookup, so it
    /// must hold a plain integer.
    /// </summary>
    public class ProductOptionValues
    {
        [JsonProperty("id")]
        public string Id { get; set; }
    }

    public class Tag
    {
        [JsonProperty("id")]
        public string Id { get; set; }
    }

    /// <summary>
    /// Pairs a stock record id with the product attribute id it belongs to; both stay as strings.
    /// </summary>
    public class StockAvailables
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("id_product_attribute")]
        public string IdProductAttribute { get; set; }
    }

    public class ProductOptionValueModel
    {
        [JsonProperty("product_option_value")]
        public ProductOptionValue ProductOptionValue { get; set; }
    }

    /// <summary>
    /// Name is the part that SeparateProductsWithTheSameName and AddAttributeName append after a
    /// space; the id here arrives as an int, unlike the string id in ProductOptionValues.
    /// </summary>
    public class ProductOptionValue
    {
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("id_attribute_group")]
        public string IdAttributeGroup { get; set; }
        [JsonProperty("color")]
        public string Color { get; set; }
        [JsonProperty("position")]
        public string Position { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
    }

    public class StockAvailableModel
    {
        [JsonProperty("stock_available")]
        public StockAvailable StockAvailable { get; set; }
    }

    /// <summary>
    /// Follows the same envelope pattern: one record under "stock_available" above, and a list
    /// under "stock_availables" here.
    /// </summary>
    public class StockAvailableCollectionModel
    {
        [JsonProperty("stock_availables")]
        public System.Collections.Generic.List<StockAvailable> StockAvailables { get; set; }
    }
}
