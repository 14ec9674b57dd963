namespace Dranetia.System3.Mobile.Models
{
    /// <summary>
    /// The signed-in user; only the name is recorded.
    /// </summary>
    public class User
    {
        public string Username { get; set; }
    }
}
