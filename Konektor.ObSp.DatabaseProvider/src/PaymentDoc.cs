/*
 * Id and name pair that GetPaymentDocs builds from each spospl row.
 */
namespace Konektor.ObSp.DatabaseProvider
{
    public class PaymentDoc
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
