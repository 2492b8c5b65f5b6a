/*
 * TaxModel wraps the "tax" object that GetTaxes reads. Tax keeps Rate, Active and Deleted as
 * strings rather than parsing them.
 */
using Newtonsoft.Json;

namespace Konektor.WebAPI
{
    public class TaxModel
    {
        [JsonProperty("tax")]
        public Tax Tax { get; set; }
    }

    public class Tax
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("rate")]
        public string Rate { get; set; }

        [JsonProperty("active")]
        public string Active { get; set; }

        [JsonProperty("deleted")]
        public string Deleted { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
