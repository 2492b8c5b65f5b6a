/*
 * Carries one customer record between ObspProvider and its callers: GetCustomers fills it from
 * klient rows, and AddCustomer reads it to insert a row and then writes the generated Id and Guid
 * back into it.
 */
using System;

namespace Konektor.ObSp.DatabaseProvider
{
    public class Customer
    {
        public int Id { get; set; }
        public string ShortName { get; set; }
        public string CompanyName { get; set; }
        public string Email { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string Street { get; set; }
        public string TaxId { get; set; }
        public string Country { get; set; }
        public string HouseNumber { get; set; }
        public string Guid { get; set; }
        public string Firstname { get; set; }
        public string LastName { get; set; }
        public string PhoneNumber { get; set; }
    }
}
