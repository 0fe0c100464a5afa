-- OBNENO seed data: one active local election (two voting steps: mayor of a district, muhtar of a mahalle) in
-- Ankara, ballot boxes 1 and 2. Passwords are stored as their MD5 (Extensions.Security.ConvertToMD5):
-- admin VIN 11111111111 / admin123, voters' accounts / 123qwe, station supervisor TCK 80000000001 / sandik1.
INSERT INTO [dbo].[ElectionType] ([id], [name]) VALUES (1, N'Cumhurbaşkanlığı Seçimi'), (2, N'Referandum'), (3, N'Genel Seçim'), (4, N'Yerel Seçim')
GO
INSERT INTO [dbo].[RegionType] ([id], [name]) VALUES (1, N'Türkiye'), (2, N'İl'), (3, N'İlçe'), (4, N'Belde'), (5, N'Mahalle')
GO
INSERT INTO [dbo].[CandidateType] ([id], [Name], [electionType], [regionTypeID]) VALUES
    (1, N'Milletvekili', 3, 2), (2, N'Belediye Başkanı', 4, 3), (3, N'Muhtar', 4, 5)
GO
INSERT INTO [dbo].[Election] ([id], [electionType], [date], [isActive]) VALUES (1, 4, '2027-03-28 00:00:00', 1), (2, 3, '2027-11-07 00:00:00', 0)
GO
INSERT INTO [dbo].[City] ([id], [name], [isMetropolian], [TurkeyRegion]) VALUES (0, N'-', NULL, 0), (6, N'Ankara', 1, 1)
GO
INSERT INTO [dbo].[District] ([id], [name], [cityID], [isCenter], [isMetropolice]) VALUES
    (0, N'-', 0, 0, 0), (1, N'Çankaya', 6, 1, 1), (2, N'Keçiören', 6, 0, 1)
GO
INSERT INTO [dbo].[Town] ([id], [name], [cityID], [districtID]) VALUES (0, N'-', 0, 0), (1, N'Kazan Beldesi', 6, 2)
GO
INSERT INTO [dbo].[Mahalle] ([id], [name], [cityID], [districtID], [townID]) VALUES
    (0, N'-', 0, 0, 0), (1, N'Kızılay', 6, 1, 0), (2, N'Bahçelievler', 6, 1, 0), (3, N'Etlik', 6, 2, 0), (4, N'Merkez', 6, 2, 1)
GO
INSERT INTO [dbo].[BallotBox] ([id], [cityID], [districtID]) VALUES (1, 6, 1), (2, 6, 2)
GO
INSERT INTO [dbo].[Voter] ([TCK], [name], [surname], [cityID], [districtID], [townID], [mahalleID], [boxID], [voteStatus]) VALUES
    ('10000000001', N'Ali', N'Yılmaz', 6, 1, 0, 1, 1, NULL),
    ('10000000002', N'Ayşe', N'Demir', 6, 1, 0, 2, 1, NULL),
    ('10000000003', N'Mehmet', N'Kaya', 6, 2, 0, 3, 2, NULL),
    ('10000000004', N'Fatma', N'Çelik', 6, 1, 0, 1, 1, NULL),
    ('10000000005', N'Hasan', N'Öztürk', 6, 1, 0, 1, 1, NULL),
    ('10000000006', N'Zeynep', N'Aydın', 6, 2, 0, 3, 2, NULL),
    ('20000000001', N'Emre', N'Şahin', 6, 1, 0, 1, 1, 4),
    ('20000000002', N'Elif', N'Arslan', 6, 1, 0, 1, 1, 2),
    ('20000000003', N'Burak', N'Koç', 6, 1, 0, 2, 1, NULL),
    ('20000000004', N'Selin', N'Kurt', 6, 1, 0, 2, 1, NULL),
    ('20000000005', N'Can', N'Yıldız', 6, 2, 0, 3, 2, NULL),
    ('20000000006', N'Deniz', N'Acar', 6, 1, 0, 1, 1, 6),
    ('20000000007', N'Oya', N'Ekinci', 6, 1, 0, 2, 1, NULL),
    ('20000000008', N'Kemal', N'Tunç', 6, 1, 0, 2, 1, NULL),
    ('20000000009', N'Gül', N'Polat', 6, 1, 0, 1, 1, 4),
    ('20000000010', N'Ece', N'Yurt', 6, 1, 0, 1, 1, 3),
    ('90000000001', N'Sistem', N'Yöneticisi', 6, 1, 0, 1, 1, NULL)
GO
INSERT INTO [dbo].[UserType] ([id], [name]) VALUES (1, N'Seçmen'), (2, N'Aday'), (3, N'Yönetici')
GO
INSERT INTO [dbo].[UserStatus] ([id], [name]) VALUES (0, N'Onay Bekliyor'), (1, N'Onaylandı'), (2, N'Reddedildi')
GO
INSERT INTO [dbo].[User] ([TCK], [voterIdentityNumber], [password], [userType], [telNo], [email], [address], [Status]) VALUES
    ('90000000001', '11111111111', '0192023a7bbd73250516f069df18b500', 3, NULL, N'admin@obneno.local', NULL, 1),
    ('20000000001', '30000000001', '46f94c8de14fb36680850768ff1b7f2a', 1, '5550000001', N'emre@obneno.local', N'Kızılay, Ankara', 1),
    ('20000000003', '30000000003', '46f94c8de14fb36680850768ff1b7f2a', 1, '5550000003', N'burak@obneno.local', N'Bahçelievler, Ankara', 1),
    ('20000000006', '30000000006', '46f94c8de14fb36680850768ff1b7f2a', 1, '5550000006', N'deniz@obneno.local', N'Kızılay, Ankara', 1),
    ('20000000009', '30000000009', '46f94c8de14fb36680850768ff1b7f2a', 1, '5550000009', N'gul@obneno.local', N'Kızılay, Ankara', 1),
    ('20000000007', '', '', 1, '5550000007', N'oya@obneno.local', N'Bahçelievler, Ankara', 0),
    ('20000000008', '', '', 1, '5550000008', N'kemal@obneno.local', N'Bahçelievler, Ankara', 0)
GO
INSERT INTO [dbo].[PoliticalParty] ([id], [name], [rowNo], [emblem], [emblemName], [emblemContentType]) VALUES
    (1, N'Adalet', 1, 0x89504e470d0a1a0a0000000d4948445200000001000000010802000000907753de0000000c49444154789c63382127070002b6010534a675aa0000000049454e44ae426082, N'adalet.png', N'image/png'),
    (2, N'Birlik', 2, 0x89504e470d0a1a0a0000000d4948445200000001000000010802000000907753de0000000c49444154789c63382127070002b6010534a675aa0000000049454e44ae426082, N'birlik.png', N'image/png')
GO
INSERT INTO [dbo].[Candidate] ([TCK], [candidateType], [partyID], [partyCandidateRowNo], [electionID], [cityID], [districtID], [townID], [mahalleID],
    [vaatler], [ozgecmis], [image], [imageName], [imageContentType]) VALUES
    ('10000000001', 2, 1, 1, 1, 6, 1, 0, 0, N'Temiz sokaklar', N'Mühendis', 0x89504e470d0a1a0a0000000d4948445200000001000000010802000000907753de0000000c49444154789c63382127070002b6010534a675aa0000000049454e44ae426082, N'ali.png', N'image/png'),
    ('10000000002', 2, 2, 1, 1, 6, 1, 0, 0, N'Yeşil parklar', N'Öğretmen', 0x89504e470d0a1a0a0000000d4948445200000001000000010802000000907753de0000000c49444154789c63382127070002b6010534a675aa0000000049454e44ae426082, N'ayse.png', N'image/png'),
    ('10000000003', 2, 1, 1, 1, 6, 2, 0, 0, N'Yeni yollar', N'Avukat', 0x89504e470d0a1a0a0000000d4948445200000001000000010802000000907753de0000000c49444154789c63382127070002b6010534a675aa0000000049454e44ae426082, N'mehmet.png', N'image/png'),
    ('10000000004', 2, NULL, NULL, 1, 6, 1, 0, 0, N'Bağımsız yönetim', N'Doktor', 0x89504e470d0a1a0a0000000d4948445200000001000000010802000000907753de0000000c49444154789c63382127070002b6010534a675aa0000000049454e44ae426082, N'fatma.png', N'image/png'),
    ('10000000005', 3, NULL, NULL, 1, 6, 1, 0, 1, N'Mahalle kütüphanesi', N'Esnaf', 0x89504e470d0a1a0a0000000d4948445200000001000000010802000000907753de0000000c49444154789c63382127070002b6010534a675aa0000000049454e44ae426082, N'hasan.png', N'image/png'),
    ('10000000006', 3, NULL, NULL, 1, 6, 2, 0, 3, N'Mahalle parkı', N'Emekli', 0x89504e470d0a1a0a0000000d4948445200000001000000010802000000907753de0000000c49444154789c63382127070002b6010534a675aa0000000049454e44ae426082, N'zeynep.png', N'image/png')
GO
INSERT INTO [dbo].[StationSupervisor] ([supervisorID], [TCK], [password], [boxid]) VALUES (1, '80000000001', '053dba722c89b81cfe247412bede760f', 1)
GO
