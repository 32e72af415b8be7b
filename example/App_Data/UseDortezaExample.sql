CREATE DATABASE DortezaExample
GO
USE DortezaExample
GO
