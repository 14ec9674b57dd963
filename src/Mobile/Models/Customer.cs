using System.Collections.Generic;

namespace Dranetia.System3.Mobile.Models
{
    /// <summary>
    /// A customer as the pages show it, mapped from the API's Customer.
    /// </summary>
    public class Customer
    {
        public int Id { get; set; }
        public int PersonId { get; set; }
        public string Company { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public Address MainAddress { get; set; }
        public IEnumerable<Communication> Communications { get; set; }
        public bool IsFavourite { get; set; }
    }
}
