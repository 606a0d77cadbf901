CREATE TABLE [dbo].[MTest] (
	[GUID] uniqueidentifier NOT NULL DEFAULT (newid()) PRIMARY KEY,
	[UserName] nvarchar(50) NOT NULL,
	[UserFullName] nvarchar(100) NULL,
	[Birthday] datetime NULL,
	[Number] int NULL
)
