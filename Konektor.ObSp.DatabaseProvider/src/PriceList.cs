/*
 * Id and name pair that GetPriceLists builds from each gcs row.
 */
namespace Konektor.ObSp.DatabaseProvider
{
    public class PriceList
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
