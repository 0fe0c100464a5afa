-- OBNENO database schema (SQL Server). Every id 0 row of City, District, Town and Mahalle stands for "none":
-- a candidate's region ids are NOT NULL and 0 where the candidate type's region does not reach.
CREATE TABLE [dbo].[ElectionType] ([id] INT NOT NULL PRIMARY KEY, [name] NVARCHAR(50) NOT NULL)
GO
CREATE TABLE [dbo].[RegionType] ([id] INT NOT NULL PRIMARY KEY, [name] NVARCHAR(50) NOT NULL)
GO
CREATE TABLE [dbo].[CandidateType] ([id] INT NOT NULL PRIMARY KEY, [Name] NVARCHAR(50) NOT NULL,
    [electionType] INT NOT NULL REFERENCES [dbo].[ElectionType]([id]), [regionTypeID] INT NOT NULL REFERENCES [dbo].[RegionType]([id]))
GO
CREATE TABLE [dbo].[Election] ([id] INT NOT NULL PRIMARY KEY, [electionType] INT NOT NULL REFERENCES [dbo].[ElectionType]([id]),
    [date] DATETIME NOT NULL, [isActive] BIT NOT NULL)
GO
CREATE TABLE [dbo].[City] ([id] INT NOT NULL PRIMARY KEY, [name] NVARCHAR(50) NOT NULL, [isMetropolian] BIT NULL, [TurkeyRegion] INT NOT NULL)
GO
CREATE TABLE [dbo].[District] ([id] INT NOT NULL PRIMARY KEY, [name] NVARCHAR(50) NOT NULL, [cityID] INT NOT NULL REFERENCES [dbo].[City]([id]),
    [isCenter] BIT NOT NULL, [isMetropolice] BIT NOT NULL)
GO
CREATE TABLE [dbo].[Town] ([id] INT NOT NULL PRIMARY KEY, [name] NVARCHAR(50) NOT NULL, [cityID] INT NOT NULL REFERENCES [dbo].[City]([id]),
    [districtID] INT NOT NULL REFERENCES [dbo].[District]([id]))
GO
CREATE TABLE [dbo].[Mahalle] ([id] INT NOT NULL PRIMARY KEY, [name] NVARCHAR(50) NOT NULL, [cityID] INT NOT NULL REFERENCES [dbo].[City]([id]),
    [districtID] INT NOT NULL REFERENCES [dbo].[District]([id]), [townID] INT NOT NULL REFERENCES [dbo].[Town]([id]))
GO
CREATE TABLE [dbo].[BallotBox] ([id] INT NOT NULL PRIMARY KEY, [cityID] INT NOT NULL REFERENCES [dbo].[City]([id]),
    [districtID] INT NOT NULL REFERENCES [dbo].[District]([id]))
GO
CREATE TABLE [dbo].[Voter] ([TCK] NCHAR(11) NOT NULL PRIMARY KEY, [name] NVARCHAR(50) NOT NULL, [surname] NVARCHAR(50) NOT NULL,
    [cityID] INT NOT NULL REFERENCES [dbo].[City]([id]), [districtID] INT NOT NULL REFERENCES [dbo].[District]([id]),
    [townID] INT NOT NULL REFERENCES [dbo].[Town]([id]), [mahalleID] INT NOT NULL REFERENCES [dbo].[Mahalle]([id]),
    [boxID] INT NOT NULL REFERENCES [dbo].[BallotBox]([id]), [voteStatus] INT NULL)
GO
CREATE TABLE [dbo].[UserType] ([id] INT NOT NULL PRIMARY KEY, [name] NVARCHAR(50) NOT NULL)
GO
CREATE TABLE [dbo].[UserStatus] ([id] INT NOT NULL PRIMARY KEY, [name] NVARCHAR(50) NOT NULL)
GO
CREATE TABLE [dbo].[User] ([TCK] NCHAR(11) NOT NULL PRIMARY KEY REFERENCES [dbo].[Voter]([TCK]), [voterIdentityNumber] NCHAR(11) NOT NULL,
    [password] NVARCHAR(50) NOT NULL, [userType] INT NOT NULL REFERENCES [dbo].[UserType]([id]), [telNo] NCHAR(10) NULL,
    [email] NVARCHAR(30) NULL, [address] NVARCHAR(500) NULL, [Status] INT NOT NULL REFERENCES [dbo].[UserStatus]([id]))
GO
CREATE TABLE [dbo].[PoliticalParty] ([id] INT NOT NULL PRIMARY KEY, [name] NVARCHAR(50) NOT NULL, [rowNo] INT NOT NULL,
    [emblem] IMAGE NULL, [emblemName] NVARCHAR(400) NULL, [emblemContentType] NVARCHAR(50) NULL)
GO
CREATE TABLE [dbo].[Candidate] ([id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [TCK] NCHAR(11) NOT NULL REFERENCES [dbo].[Voter]([TCK]),
    [candidateType] INT NOT NULL REFERENCES [dbo].[CandidateType]([id]), [partyID] INT NULL REFERENCES [dbo].[PoliticalParty]([id]),
    [partyCandidateRowNo] INT NULL, [electionID] INT NOT NULL REFERENCES [dbo].[Election]([id]),
    [cityID] INT NOT NULL REFERENCES [dbo].[City]([id]), [districtID] INT NOT NULL REFERENCES [dbo].[District]([id]),
    [townID] INT NOT NULL REFERENCES [dbo].[Town]([id]), [mahalleID] INT NOT NULL REFERENCES [dbo].[Mahalle]([id]),
    [vaatler] TEXT NULL, [ozgecmis] TEXT NULL, [image] IMAGE NOT NULL, [imageName] NVARCHAR(400) NULL, [imageContentType] NVARCHAR(50) NULL)
GO
CREATE TABLE [dbo].[CollectedVote] ([id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [boxID] INT NOT NULL REFERENCES [dbo].[BallotBox]([id]),
    [candidateID] INT NULL REFERENCES [dbo].[Candidate]([id]), [partyID] INT NULL REFERENCES [dbo].[PoliticalParty]([id]),
    [candidateType] INT NOT NULL REFERENCES [dbo].[CandidateType]([id]), [voteCount] INT NOT NULL, [isOffline] BIT NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[StationSupervisor] ([supervisorID] INT NOT NULL PRIMARY KEY, [TCK] NCHAR(11) NOT NULL,
    [password] NVARCHAR(50) NOT NULL, [boxid] INT NOT NULL REFERENCES [dbo].[BallotBox]([id]))
GO
CREATE TABLE [dbo].[SupervisorHash] ([id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [supervisorID] INT NOT NULL REFERENCES [dbo].[StationSupervisor]([supervisorID]), [hashcode] NVARCHAR(10) NOT NULL,
    [starttime] DATETIME NOT NULL, [endtime] DATETIME NOT NULL)
GO
CREATE TABLE [dbo].[VoteLog] ([id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [TCK] NCHAR(11) NOT NULL REFERENCES [dbo].[Voter]([TCK]),
    [candidateType] INT NOT NULL REFERENCES [dbo].[CandidateType]([id]), [electionID] INT NOT NULL REFERENCES [dbo].[Election]([id]))
GO
