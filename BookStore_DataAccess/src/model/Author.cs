/*
 * Entity mapped to an author row with a database-generated key, a single book link by id and a
 * book collection.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BookStore_DataAccess.model
{
    public class Author
    {
        public Author()
        {
            // Starting with an empty set lets callers add books to a new author without a null
            // check.
            Books = new HashSet<Book>();
        }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int AuthorId { get; set; }
        public string AuthorName { get; set; }
        public string AuthorMail { get; set; }

        public int BookID { get; set; }
        public virtual Book Book { get; set; }
        public virtual ICollection<Book> Books { get; set; }
    }
}
