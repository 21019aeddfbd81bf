/*
 * Publisher data access that mirrors the other repositories: GetAll queries the database through
 * the set, while Insert, Delete and Update only change tracking state until the context saves.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using BookStore_DataAccess.context;
using BookStore_DataAccess.model;

namespace BookStore_DataAccess.repository
{
   public class PublisherRepository:IRepository<Publisher>
    {
        private BookStoreDataModel BookStoreContext;
        private DbSet<Publisher> dbSet;

        public PublisherRepository(BookStoreDataModel BookStoreContext)
        {
            this.BookStoreContext = BookStoreContext;
            dbSet = BookStoreContext.Set<Publisher>();
        }

        public List<Publisher> GetAll()
        {
            // Each call queries the database again and returns a new list.
            return dbSet.ToList();
        }

        public Publisher GetById(object id)
        {
            return dbSet.Find(id);
        }

        public void Insert(Publisher entity)
        {
            dbSet.Add(entity);
        }

        public void Delete(object id)
        {
            // If nothing matches the id, existingPublisher is null and Remove throws instead of
            // doing nothing.
            Publisher existingPublisher = GetById(id);
            dbSet.Remove(existingPublisher);
        }

        /// <summary>
        /// The entity is tracked as modified, so SaveChanges writes all its values.
        /// </summary>
        public void Update(Publisher entity)
        {
            dbSet.Attach(entity);
            BookStoreContext.Entry(entity).State = EntityState.Modified;
        }
    }
}
