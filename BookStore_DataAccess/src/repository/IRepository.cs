/*
 * Generic data access contract each repository implements; ids are object so they pass straight to
 * DbSet.Find.
 */
using System.Collections.Generic;

namespace BookStore_DataAccess.repository
{
    public interface IRepository<TEntity>
    {
        List<TEntity> GetAll();

        TEntity GetById(object id);

        void Insert(TEntity entity);

        void Delete(object id);

        void Update(TEntity entity);

    }
}
