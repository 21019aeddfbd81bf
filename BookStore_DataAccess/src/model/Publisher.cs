/*
 * Publisher entity; with no Key attribute, the PublisherId name makes it the key by convention.
 */
namespace BookStore_DataAccess.model
{
    public class Publisher
    {
        public int PublisherId { get; set; }
        public string PublisherName { get; set; }
        public int BookId { get; set; }
        public virtual Book Book { get; set; }
    }
}
