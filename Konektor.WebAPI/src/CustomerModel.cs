/*
 * Json.NET classes for customer payloads. CustomersModel and CustomerModel wrap a list of Customer
 * objects or one Customer under the "customers" or "customer" key. Customer keeps the wire fields,
 * mostly as strings. It also holds an Address that is never read from or written to JSON and is
 * attached afterwards through AddAddress. Group memberships arrive as id-only Group entries under
 * associations.
 */
using Newtonsoft.Json;

namespace Konektor.WebAPI
{
    public class CustomersModel
    {
        [JsonProperty("customers")]
        public System.Collections.Generic.List<Customer> Customer { get; set; }
    }

    public class CustomerModel
    {
        [JsonProperty("customer")]
        public Customer Customer { get; set; }
    }

    public class Customer
    {
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("id_default_group")]
        public string IdDefaultGroup { get; set; }
        [JsonProperty("id_lang")]
        public string IdLang { get; set; }
        [JsonProperty("newsletter_date_add")]
        public string NewsletterDateAdd { get; set; }
        /// <summary>
        /// Typed as object so whatever JSON shape arrives, whether string, number or null, is kept
        /// as Json.NET produces it, with no conversion that could fail.
        /// </summary>
        [JsonProperty("ip_registration_newsletter")]
        public object IpRegistrationNewsletter { get; set; }
        [JsonProperty("last_passwd_gen")]
        public string LastPasswdGen { get; set; }
        [JsonProperty("secure_key")]
        public string SecureKey { get; set; }
        [JsonProperty("deleted")]
        public string Deleted { get; set; }
        [JsonProperty("passwd")]
        public string Passwd { get; set; }
        [JsonProperty("lastname")]
        public string Lastname { get; set; }
        [JsonProperty("firstname")]
        public string Firstname { get; set; }
        [JsonProperty("email")]
        public string Email { get; set; }
        [JsonProperty("id_gender")]
        public string IdGender { get; set; }
        [JsonProperty("birthday")]
        public string Birthday { get; set; }
        [JsonProperty("newsletter")]
        public string Newsletter { get; set; }
        [JsonProperty("optin")]
        public string Optin { get; set; }
        [JsonProperty("website")]
        public object Website { get; set; }
        [JsonProperty("company")]
        public string Company { get; set; }
        [JsonProperty("siret")]
        public object Siret { get; set; }
        [JsonProperty("ape")]
        public object Ape { get; set; }
        [JsonProperty("outstanding_allow_amount")]
        public string OutstandingAllowAmount { get; set; }
        [JsonProperty("show_public_prices")]
        public string ShowPublicPrices { get; set; }
        [JsonProperty("id_risk")]
        public string IdRisk { get; set; }
        [JsonProperty("max_payment_days")]
        public string MaxPaymentDays { get; set; }
        [JsonProperty("active")]
        public string Active { get; set; }
        [JsonProperty("note")]
        public object Note { get; set; }
        [JsonProperty("is_guest")]
        public string IsGuest { get; set; }
        [JsonProperty("id_shop")]
        public string IdShop { get; set; }
        [JsonProperty("id_shop_group")]
        public string IdShopGroup { get; set; }
        [JsonProperty("date_add")]
        public string DateAdd { get; set; }
        [JsonProperty("date_upd")]
        public string DateUpd { get; set; }
        [JsonProperty("associations")]
        public CustomersAssociations Associations { get; set; }
        /// <summary>
        /// Excluded from JSON in both directions, so it stays null after deserializing and is never
        /// sent back; it is filled only through AddAddress or a direct set.
        /// </summary>
        [JsonIgnore]
        public Address Address { get; set; }

        /// <summary>
        /// Replaces any address already attached and returns this same instance, so calls can be
        /// chained; for example, customer.AddAddress(a).Email reads from the original customer
        /// object.
        /// </summary>
        public Customer AddAddress(Address value)
        {
            this.Address = value;
            return this;
        }

    }

    /// <summary>
    /// Groups holds only ids; a payload without the "groups" key leaves the list null.
    /// </summary>
    public class CustomersAssociations
    {
        [JsonProperty("groups")]
        public System.Collections.Generic.List<Group> Groups {get;set;}
    }

    /// <summary>
    /// Only the id is mapped; any other keys inside a group entry are ignored by Json.NET.
    /// </summary>
    public class Group
    {
        [JsonProperty("id")]
        public int Id { get; set; }
    }
}
