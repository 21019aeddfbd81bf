/*
 * Book data access built on the context passed in, such as the one UnitOfWork shares; Insert,
 * Delete and Update just mark entities for the next SaveChanges.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using BookStore_DataAccess.context;
using BookStore_DataAccess.model;

namespace BookStore_DataAccess.repository
{
    public class BookRepository : IRepository<Book>
    {
        private BookStoreDataModel BookStoreContext;
        private DbSet<Book> dbSet;

        public BookRepository(BookStoreDataModel BookStoreContext)
        {
            this.BookStoreContext = BookStoreContext;
            dbSet = BookStoreContext.Set<Book>();
        }

        public List<Book> GetAll()
        {
            return dbSet.ToList();
        }

        public Book GetById(object id)
        {
            // Find takes the key value as object, here a BookId, and looks in tracked entities
            // before querying.
            return dbSet.Find(id);
        }

        public void Insert(Book entity)
        {
            // Add marks the book Added; its identity key is filled in only after SaveChanges.
            dbSet.Add(entity);
        }

        public void Delete(object id)
        {
            Book existingBook = GetById(id);
            dbSet.Remove(existingBook);
        }

        /// <summary>
        /// Attaching and marking the entity modified makes SaveChanges write all its values.
        /// </summary>
        public void Update(Book entity)
        {
            dbSet.Attach(entity);
            BookStoreContext.Entry(entity).State = EntityState.Modified;
        }
    }
}
