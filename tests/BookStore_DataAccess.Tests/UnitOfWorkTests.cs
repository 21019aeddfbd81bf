/*
 * Tests the repositories and unit of work against a SQLite file that is emptied and rebuilt before
 * every test. Since xUnit builds a new instance per test, the constructor recreates the database
 * each time. Each test then writes through one UnitOfWork and reads back through a fresh one, so
 * results come from stored rows rather than from the writer's own objects. Parallel runs are
 * turned off for the assembly because every test uses the same database file.
 */
using System;
using System.Configuration;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using BookStore_DataAccess.model;
using BookStore_DataAccess.repository;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BookStore_DataAccess.Tests
{
    /// <summary>
    /// Each test starts from an empty database made from the shipped schema, in the file that the
    /// program's connection string names.
    /// </summary>
    public class UnitOfWorkTests
    {
        public UnitOfWorkTests()
        {
            // The tests take the same connection string as the program, so they write to the file
            // the program itself would use.
            string connectionString = ConfigurationManager.ConnectionStrings["BookStoreDataModel"].ConnectionString;
            // Deleting a file that does not exist raises no error, so the very first run needs no
            // special case.
            File.Delete(new SQLiteConnectionStringBuilder(connectionString).DataSource);
            // The schema script's path is read from the "Schema" assembly metadata entry; Single
            // fails the test setup if that entry is absent or appears twice.
            string schema = typeof(UnitOfWorkTests).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>()
                .Single(a => a.Key == "Schema").Value;
            using (var connection = new SQLiteConnection(connectionString))
            {
                connection.Open();
                new SQLiteCommand(File.ReadAllText(schema), connection).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The book carries a new Author and Publisher, so inserting it also inserts both;
        /// InsertedBookIsStoredOnlyOnSave checks that all three get keys.
        /// </summary>
        private static Book NewBook(string title)
        {
            return new Book
            {
                BookTitle = title,
                BookEdition = "2nd",
                BookYear = 2020,
                BookPrice = 12.5f,
                BookImg = "cover.png",
                Author = new Author { AuthorName = "author1", AuthorMail = "author1@mail.tn" },
                Publisher = new Publisher { PublisherName = "publisher1" }
            };
        }

        /// <summary>
        /// The returned book has its keys filled in by Save, so later tests can look up the stored
        /// book, author and publisher by id.
        /// </summary>
        private static Book SaveNewBook()
        {
            UnitOfWork unitOfWork = new UnitOfWork();
            Book book = NewBook("title");
            unitOfWork.BookRepository.Insert(book);
            unitOfWork.Save();
            return book;
        }

        [Fact]
        public void ProgramSeedsPublishersAndAuthors()
        {
            // Calls the program's entry point with an empty argument array, then checks which rows
            // it left in the database.
            Assembly.Load("Test_BookStore_DataAccess").EntryPoint.Invoke(null, new object[] { new string[0] });

            UnitOfWork unitOfWork = new UnitOfWork();
            // Assert.Equal compares sequences in order, so the expected lists include the repeated
            // entries in the order GetAll returns them.
            Assert.Equal(new[] { "publisher1", "publisher2", "publisher2" },
                unitOfWork.PublisherRepository.GetAll().Select(p => p.PublisherName));
            Assert.Equal(new[] { "author1:author1@mail.tn", "author2:author2@mail.tn", "author2:author2@mail.tn" },
                unitOfWork.AuthorRepository.GetAll().Select(a => a.AuthorName + ":" + a.AuthorMail));
        }

        [Fact]
        public void InsertedBookIsStoredOnlyOnSave()
        {
            UnitOfWork unitOfWork = new UnitOfWork();
            Book book = NewBook("title");
            unitOfWork.BookRepository.Insert(book);
            // A second UnitOfWork reads from the database, so it sees no book until the first one
            // calls Save.
            Assert.Empty(new UnitOfWork().BookRepository.GetAll());

            unitOfWork.Save();

            Assert.NotEqual(0, book.BookId);
            Assert.NotEqual(0, book.Author.AuthorId);
            Assert.NotEqual(0, book.Publisher.PublisherId);
            Book stored = new UnitOfWork().BookRepository.GetById(book.BookId);
            Assert.Equal(new object[] { "title", "2nd", 2020, 12.5f, "cover.png" },
                new object[] { stored.BookTitle, stored.BookEdition, stored.BookYear, stored.BookPrice, stored.BookImg });
        }

        [Fact]
        public void GetAllGivesEveryRow()
        {
            UnitOfWork unitOfWork = new UnitOfWork();
            foreach (string title in new[] { "a", "b", "c" })
            {
                unitOfWork.BookRepository.Insert(NewBook(title));
            }
            unitOfWork.Save();

            // Titles are sorted before the comparison because the test only checks which rows
            // exist, not their order.
            Assert.Equal(new[] { "a", "b", "c" },
                new UnitOfWork().BookRepository.GetAll().Select(b => b.BookTitle).OrderBy(t => t));
        }

        [Fact]
        public void GetByIdLoadsLinksAndGivesNullForUnknownKey()
        {
            Book book = SaveNewBook();

            // A fresh UnitOfWork makes the author and publisher come from the database, which
            // shows that GetById loads the linked rows.
            IRepository<Book> books = new UnitOfWork().BookRepository;
            Book found = books.GetById(book.BookId);
            Assert.Equal("author1", found.Author.AuthorName);
            Assert.Equal("publisher1", found.Publisher.PublisherName);
            // The fresh database holds only this book, so the next id matches no row.
            Assert.Null(books.GetById(book.BookId + 1));
        }

        [Fact]
        public void DeleteRemovesOnlyThatRow()
        {
            UnitOfWork unitOfWork = new UnitOfWork();
            foreach (string name in new[] { "author1", "author2", "author3" })
            {
                unitOfWork.AuthorRepository.Insert(new Author { AuthorName = name });
            }
            unitOfWork.Save();
            int id = unitOfWork.AuthorRepository.GetAll().Single(a => a.AuthorName == "author2").AuthorId;

            // The delete runs in a new UnitOfWork, so it must find the row by id rather than rely
            // on the instance tracked by the earlier unit of work.
            unitOfWork = new UnitOfWork();
            unitOfWork.AuthorRepository.Delete(id);
            unitOfWork.Save();

            Assert.Equal(new[] { "author1", "author3" },
                new UnitOfWork().AuthorRepository.GetAll().Select(a => a.AuthorName).OrderBy(n => n));
        }

        [Fact]
        public void UpdateSavesEditsMadeBeforeIt()
        {
            Book book = SaveNewBook();

            UnitOfWork unitOfWork = new UnitOfWork();
            // Update gets new detached objects that share only their key with the stored rows, not
            // the tracked instances.
            unitOfWork.BookRepository.Update(new Book { BookId = book.BookId, BookTitle = "title2", BookYear = 2021 });
            unitOfWork.AuthorRepository.Update(new Author { AuthorId = book.Author.AuthorId, AuthorName = "author2" });
            unitOfWork.PublisherRepository.Update(new Publisher { PublisherId = book.Publisher.PublisherId, PublisherName = "publisher2" });
            unitOfWork.Save();

            unitOfWork = new UnitOfWork();
            Book found = unitOfWork.BookRepository.GetById(book.BookId);
            Assert.Equal(new object[] { "title2", 2021, "author2", "publisher2" },
                new object[] { found.BookTitle, found.BookYear, found.Author.AuthorName, found.Publisher.PublisherName });
        }

        [Fact]
        public void FailedSaveKeepsNoChange()
        {
            UnitOfWork unitOfWork = new UnitOfWork();
            unitOfWork.AuthorRepository.Insert(new Author { AuthorName = "author1" });
            Publisher missing = new Publisher { PublisherId = 99, PublisherName = "publisher1" };
            // Updating a publisher with id 99, which has no row, changes nothing in the database,
            // so Save throws.
            unitOfWork.PublisherRepository.Update(missing);
            missing.PublisherName = "publisher2";

            Assert.Throws<DbUpdateConcurrencyException>(() => unitOfWork.Save());
            // The author inserted in the same Save is also missing, so the failed Save stored none
            // of its changes.
            Assert.Empty(new UnitOfWork().AuthorRepository.GetAll());
        }
    }
}
