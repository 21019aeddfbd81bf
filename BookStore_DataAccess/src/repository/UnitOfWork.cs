/*
 * Groups the three repositories around one context so that changes staged through any of them are
 * written together by a single Save call.
 */
using BookStore_DataAccess.context;
using BookStore_DataAccess.model;

namespace BookStore_DataAccess.repository
{
    public class UnitOfWork
    {
        /// <summary>
        /// Created with the unit of work and handed to every repository, so all share one change
        /// tracker.
        /// </summary>
        private BookStoreDataModel bookStoreContext = new BookStoreDataModel();
        private IRepository<Book> bookRepository;
        private IRepository<Author> authorRepository;
        private IRepository<Publisher> publisherRepository;
        public IRepository<Author> AuthorRepository
        {
            get
            {

                // Built on first access and reused afterwards, so each call returns the same
                // repository and context.
                if (this.authorRepository == null)
                {
                    this.authorRepository = new AuthorRepository(bookStoreContext);
                }
                return authorRepository;
            }
        }


        public IRepository<Book> BookRepository
        {
            get
            {

                if (this.bookRepository == null)
                {
                    this.bookRepository = new BookRepository(bookStoreContext);
                }
                return bookRepository;
            }
        }

        public IRepository<Publisher> PublisherRepository
        {
            get
            {

                if (this.publisherRepository == null)
                {
                    this.publisherRepository = new PublisherRepository(bookStoreContext);
                }
                return publisherRepository;
            }
        }

        public void Save()
        {
            // SaveChanges writes every Added, Modified and Deleted entity staged through any of
            // the three repositories.
            bookStoreContext.SaveChanges();
        }
    }
}
