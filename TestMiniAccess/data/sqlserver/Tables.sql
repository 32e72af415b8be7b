DROP TABLE IF EXISTS Product
GO
DROP TABLE IF EXISTS Note
GO
DROP TABLE IF EXISTS Ticket
GO
CREATE TABLE Product (
    ProductId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(50) NOT NULL,
    Price decimal(10,2) NULL,
    Created datetime NULL,
    Picture varbinary(max) NULL
)
GO
CREATE TABLE Note (
    Code nvarchar(20) NOT NULL,
    Body ntext NULL
)
GO
CREATE TABLE Ticket (
    [Ticket Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Title nvarchar(50) NULL,
    Status nvarchar(20) NULL
)
GO
