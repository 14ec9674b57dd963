/*
 * Holds one communication entry with its category name, numeric category type and identifier.
 */
namespace Dranetia.System3.Mobile.Models
{
    public class Communication
    {
        public int Id { get; set; }
        public string CommunicationCategory { get; set; }
        public int CommunicationCategoryTyp { get; set; }
        public string Entry { get; set; }
    }
}
