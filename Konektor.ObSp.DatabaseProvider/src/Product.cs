/*
 * Carries one product: GetProducts fills all but Quantity, AddProduct writes back Id and Guid, and
 * AddOrder sends Guid, Quantity and Price.
 */
using System;

namespace Konektor.ObSp.DatabaseProvider
{
    public class Product
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Unit { get; set; }
        public int DescriptionId { get; set; }
        public string State { get; set; }
        public string Guid { get; set; }
        public string Price { get; set; }
        public string Quantity { get; set; }
    }
}
