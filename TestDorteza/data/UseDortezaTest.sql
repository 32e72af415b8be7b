CREATE DATABASE DortezaTest
GO
USE DortezaTest
GO
