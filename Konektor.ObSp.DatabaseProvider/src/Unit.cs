/*
 * Id and name pair read from jednmiar; AddUnit writes back the new Id.
 */
namespace Konektor.ObSp.DatabaseProvider
{
    public class Unit
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
