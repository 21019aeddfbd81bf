/*
 * Adds sample publishers and authors through one UnitOfWork: three Publisher objects and three
 * Author objects are passed to the matching repository's Insert, then Save is called once at the
 * end. The second and third entry of each kind carry identical values.
 */
using BookStore_DataAccess.model;
using BookStore_DataAccess.repository;

namespace Test_BookStore_DataAccess
{
    class Program
    {
        static void Main(string[] args)
        {
            // Both repositories are reached through this single UnitOfWork instance, so all six
            // inserts and the final Save go through the same object.
            UnitOfWork unitOfWork = new UnitOfWork();

            //insert 
            unitOfWork.PublisherRepository
                .Insert(
                        new Publisher
                        {
                            PublisherName = "publisher1"
                        }
                );
            unitOfWork.PublisherRepository
                .Insert(
                        new Publisher
                        {
                            PublisherName = "publisher2"
                        }
                );
            // Same name as the previous publisher, but a new Publisher object is passed.
            unitOfWork.PublisherRepository
                .Insert(
                        new Publisher
                        {
                            PublisherName = "publisher2"
                        }
                );
            unitOfWork.AuthorRepository
                .Insert(
                        new Author
                        {
                            AuthorName = "author1",
                            AuthorMail = "author1@mail.tn"
                        }
                );
            unitOfWork.AuthorRepository
                .Insert(
                        new Author
                        {
                            AuthorName = "author2",
                            AuthorMail = "author2@mail.tn"
                        }
                );
            // Repeats author2's name and mail in a new Author object.
            unitOfWork.AuthorRepository
                .Insert(
                        new Author
                        {
                            AuthorName = "author2",
                            AuthorMail = "author2@mail.tn"
                        }
                );
            // Save is called only once, after every Insert, as the last step of Main.
            unitOfWork.Save();

        }


    }
}
