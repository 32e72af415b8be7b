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
CREATE TABLE Label (
    Code TEXT PRIMARY KEY,
    Note TEXT
);
CREATE TABLE Bed (
    Row INTEGER,
    Col TEXT,
    Crop TEXT,
    PRIMARY KEY (Row, Col)
);
