/*
 * Author data access over the context passed in: every change method only stages work in the
 * change tracker, and nothing reaches the database until SaveChanges runs on that context.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using BookStore_DataAccess.context;
using BookStore_DataAccess.model;

namespace BookStore_DataAccess.repository
{
    public class AuthorRepository:IRepository<Author>
    {
        private BookStoreDataModel BookStoreContext;
        private DbSet<Author> dbSet;

        public AuthorRepository(BookStoreDataModel BookStoreContext)
        {
            this.BookStoreContext = BookStoreContext;
            dbSet = BookStoreContext.Set<Author>();
        }

        public List<Author> GetAll()
        {
            // ToList runs the query at once, loading every author row.
            return dbSet.ToList();
        }

        public Author GetById(object id)
        {
            // Find returns a tracked instance without a query when one exists, and null when no
            // row matches.
            return dbSet.Find(id);
        }

        public void Insert(Author entity)
        {
            dbSet.Add(entity);
        }

        public void Delete(object id)
        {
            // An unknown id yields null here, and Remove throws on null.
            Author existingAuthor = GetById(id);
            dbSet.Remove(existingAuthor);
        }

        /// <summary>
        /// The entity is attached and marked modified, so SaveChanges writes all its values, edits
        /// made before this call included.
        /// </summary>
        public void Update(Author entity)
        {
            dbSet.Attach(entity);
            BookStoreContext.Entry(entity).State = EntityState.Modified;
        }
    }
}
