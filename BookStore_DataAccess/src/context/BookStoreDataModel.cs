/*
 * Entity Framework context whose author, book and publisher sets the repositories read and change.
 */
using System.Data.Entity;
using BookStore_DataAccess.model;

namespace BookStore_DataAccess.context
{
    public class BookStoreDataModel : DbContext
    {
        /// <summary>
        /// name= makes the connection string come from configuration.
        /// </summary>
        public BookStoreDataModel()
            : base("name=BookStoreDataModel")
        {
        }

        public virtual DbSet<Author> Authors { get; set; }
        public virtual DbSet<Book> Books { get; set; }
        public virtual DbSet<Publisher> Publishers { get; set; }

        
    }
}
