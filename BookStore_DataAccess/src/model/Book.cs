/*
 * Entity mapped to a book row whose key the database generates; it carries single author and
 * publisher links by id alongside author and publisher collections.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BookStore_DataAccess.model
{
    public class Book
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int BookId { get; set; }
        public string BookTitle { get; set; }
        public string BookEdition { get; set; }
        public int BookYear { get; set; }
        public float BookPrice { get; set; }
        public string BookImg { get; set; }

        public int AuthorId { get; set; }
        public int PublisherId { get; set; }
        /// <summary>
        /// With no constructor, Authors and Publishers stay null on a newly built Book until set by
        /// the caller or by Entity Framework.
        /// </summary>
        public virtual ICollection<Author> Authors { get; set; }

        public virtual Author Author { get; set; }
        public virtual ICollection<Publisher> Publishers { get; set; }
        public virtual Publisher Publisher { get; set; }


    }
}
