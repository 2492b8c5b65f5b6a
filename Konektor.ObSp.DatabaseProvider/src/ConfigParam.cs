/*
 * Holds one configuration entry: numeric id, key name and string value.
 */
namespace Konektor.ObSp.DatabaseProvider
{
    public class ConfigParam
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
