/*
 * Id and name pair that GetOperators builds from each uzytkow row.
 */
namespace Konektor.ObSp.DatabaseProvider
{
    public class Operator
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
