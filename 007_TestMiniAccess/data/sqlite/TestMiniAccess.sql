CREATE TABLE Item (
    Id INTEGER PRIMARY KEY,
    Name TEXT NOT NULL,
    Amount INTEGER,
    Note TEXT
);
CREATE TABLE Tag (
    Name TEXT,
    Weight INTEGER
);
