/*
 * Json.NET data classes for address payloads. AddressCollectionModel and AddressModel are
 * envelopes whose single JSON key, "addresses" or "address", wraps a list of Address objects or
 * one Address, so a response body is deserialized into the envelope and the Address is read from
 * it. Most Address fields stay as the strings that come over the wire; only id and id_customer are
 * converted to int.
 */
using Newtonsoft.Json;

namespace Konektor.WebAPI
{
    /// <summary>
    /// Deserializing a body without the "addresses" key leaves Addresses null rather than an empty
    /// list.
    /// </summary>
    public class AddressCollectionModel 
    {
        [JsonProperty("addresses")]
        public System.Collections.Generic.List<Address> Addresses { get; set; }
    }

    public class AddressModel 
    {
        [JsonProperty("address")]
        public Address Address { get; set; }
    }

    public class Address
    {
        /// <summary>
        /// Has no JsonProperty, so Json.NET matches it by its own property name.
        /// </summary>
        public string Ulica { get; set; }

        /// <summary>
        /// Converted to int on read, so a JSON value that is not a whole number makes
        /// deserialization fail instead of arriving as text.
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("id_customer")]
        public int IdCustomer { get; set; }
        [JsonProperty("id_manufacturer")]
        public string IdManufacturer { get; set; }
        [JsonProperty("id_supplier")]
        public string IdSupplier { get; set; }
        [JsonProperty("id_warehouse")]
        public string IdWarehouse { get; set; }
        [JsonProperty("id_country")]
        public string IdCountry { get; set; }
        [JsonProperty("id_state")]
        public string IdState { get; set; }
        [JsonProperty("alias")]
        public string Alias { get; set; }
        [JsonProperty("company")]
        public string Company { get; set; }
        [JsonProperty("lastname")]
        public string Lastname { get; set; }
        [JsonProperty("firstname")]
        public string Firstname { get; set; }
        [JsonProperty("vat_number")]
        public string VatNumber { get; set; }
        [JsonProperty("address1")]
        public string Address1 { get; set; }
        [JsonProperty("address2")]
        public string Address2 { get; set; }
        [JsonProperty("postcode")]
        public string Postcode { get; set; }
        [JsonProperty("city")]
        public string City { get; set; }
        [JsonProperty("other")]
        public string Other { get; set; }
        [JsonProperty("phone")]
        public string Phone { get; set; }
        [JsonProperty("phone_mobile")]
        public string PhoneMobile { get; set; }
        [JsonProperty("dni")]
        public string Dni { get; set; }
        [JsonProperty("deleted")]
        public string Deleted { get; set; }
        [JsonProperty("date_add")]
        public string DateAdd { get; set; }
        [JsonProperty("date_upd")]
        public string DateUpd { get; set; }
    }

}
