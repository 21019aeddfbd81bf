CREATE TABLE Books (
    BookId INTEGER PRIMARY KEY AUTOINCREMENT,
    BookTitle TEXT,
    BookEdition TEXT,
    BookYear INTEGER NOT NULL,
    BookPrice REAL NOT NULL,
    BookImg TEXT,
    AuthorId INTEGER NOT NULL,
    PublisherId INTEGER NOT NULL,
    Author_AuthorId INTEGER REFERENCES Authors (AuthorId),
    Publisher_PublisherId INTEGER REFERENCES Publishers (PublisherId),
    Author_AuthorId1 INTEGER REFERENCES Authors (AuthorId)
);

CREATE TABLE Authors (
    AuthorId INTEGER PRIMARY KEY AUTOINCREMENT,
    AuthorName TEXT,
    AuthorMail TEXT,
    BookID INTEGER NOT NULL,
    Book_BookId INTEGER REFERENCES Books (BookId),
    Book_BookId1 INTEGER REFERENCES Books (BookId)
);

CREATE TABLE Publishers (
    PublisherId INTEGER PRIMARY KEY AUTOINCREMENT,
    PublisherName TEXT,
    BookId INTEGER NOT NULL,
    Book_BookId INTEGER REFERENCES Books (BookId),
    Book_BookId1 INTEGER REFERENCES Books (BookId)
);
