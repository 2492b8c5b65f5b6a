/*
 * Id and name pair that GetWarehouses builds from matching klient rows.
 */
namespace Konektor.ObSp.DatabaseProvider
{
    public class Warehouse
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
