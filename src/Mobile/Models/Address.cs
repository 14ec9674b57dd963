namespace Dranetia.System3.Mobile.Models
{
    /// <summary>
    /// A customer's main postal address.
    /// </summary>
    public class Address
    {
        public int Id { get; set; }
        public string Street { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
    }
}
