-- The database of passages, spans and notes (Data\DB\Stairs.mdb), as an SQLite script.
-- Doc_ID is the document's id in its collection's index (Data\Indexes\...): files in ordinal order,
-- documents in file order, from 1.

-- Each work's passages: Book is the work's file name without .htm.
CREATE TABLE Span (ID INTEGER PRIMARY KEY, Book TEXT, Collection TEXT, First_Passage INTEGER, Last_Passage INTEGER, First_Doc INTEGER, Last_Doc INTEGER);
INSERT INTO Span VALUES (1, 'Divine Love and Wisdom', 'Writings', 1, 3, 1, 3);
INSERT INTO Span VALUES (2, 'Heaven and Hell', 'Writings', 1, 3, 4, 6);
INSERT INTO Span VALUES (3, 'Heaven and its Wonders and Hell', 'Writings', 1, 3, 7, 9);
INSERT INTO Span VALUES (4, 'True Christian Religion', 'Writings', 1, 3, 10, 12);
INSERT INTO Span VALUES (5, 'Caelum et Infernum', 'Latin', 1, 3, 1, 3);
INSERT INTO Span VALUES (6, 'Sapientia Angelica de Divino Amore', 'Latin', 1, 2, 4, 5);
INSERT INTO Span VALUES (7, '1875_HTML', 'NCL', 1, 2, 1, 2);
INSERT INTO Span VALUES (8, '1876_HTML', 'NCL', 1, 2, 3, 4);
INSERT INTO Span VALUES (9, 'Acton_Intro', 'Coll-Books', 1, 2, 1, 2);
INSERT INTO Span VALUES (10, 'Odhner_Spirit', 'Coll-Books', 1, 2, 3, 4);
INSERT INTO Span VALUES (11, 'Journal of Education 1930', 'Coll-Education', 1, 2, 1, 2);
INSERT INTO Span VALUES (12, 'Theta Alpha Journal 1980', 'Coll-Theta', 1, 2, 1, 2);
INSERT INTO Span VALUES (13, 'Genesis', 'Scripture', 1, 2, 1, 2);
INSERT INTO Span VALUES (14, 'Matthew', 'Scripture', 1, 2, 3, 4);
INSERT INTO Span VALUES (15, 'Dream Diary', 'Pre_Theo', 1, 2, 1, 2);
INSERT INTO Span VALUES (16, 'Principia', 'Pre_Theo', 1, 2, 3, 4);

-- Writings - English: Trans_ID is the doc id of the same passage in the other translation, Latin_ID the
-- doc id of the Latin passage (0: none).
CREATE TABLE Notes (ID INTEGER PRIMARY KEY, Doc_ID INTEGER, Notes TEXT, Passage_Key INTEGER, Trans_ID INTEGER, Latin_ID INTEGER);
INSERT INTO Notes VALUES (1, 1, '', 1, 0, 4);
INSERT INTO Notes VALUES (2, 2, '', 2, 0, 5);
INSERT INTO Notes VALUES (3, 3, '', 3, 0, 0);
INSERT INTO Notes VALUES (4, 4, 'Compare Divine Love and Wisdom n. 1.', 1, 7, 1);
INSERT INTO Notes VALUES (5, 5, '', 2, 8, 2);
INSERT INTO Notes VALUES (6, 6, '', 3, 9, 3);
INSERT INTO Notes VALUES (7, 7, '', 1, 4, 1);
INSERT INTO Notes VALUES (8, 8, '', 2, 5, 2);
INSERT INTO Notes VALUES (9, 9, '', 3, 6, 3);
INSERT INTO Notes VALUES (10, 10, '', 1, 0, 0);
INSERT INTO Notes VALUES (11, 11, '', 2, 0, 0);
INSERT INTO Notes VALUES (12, 12, '', 3, 0, 0);

-- Writings - Latin: English_ID is the doc id of the English passage.
CREATE TABLE LatNotes (ID INTEGER PRIMARY KEY, Doc_ID INTEGER, Notes TEXT, Passage_Key INTEGER, English_ID INTEGER);
INSERT INTO LatNotes VALUES (1, 1, '', 1, 4);
INSERT INTO LatNotes VALUES (2, 2, '', 2, 5);
INSERT INTO LatNotes VALUES (3, 3, '', 3, 6);
INSERT INTO LatNotes VALUES (4, 4, '', 1, 1);
INSERT INTO LatNotes VALUES (5, 5, '', 2, 2);

CREATE TABLE NCLNotes (ID INTEGER PRIMARY KEY, Doc_ID INTEGER, Notes TEXT, Passage_Key INTEGER);
INSERT INTO NCLNotes VALUES (1, 1, '', 1);
INSERT INTO NCLNotes VALUES (2, 2, '', 2);
INSERT INTO NCLNotes VALUES (3, 3, '', 1);
INSERT INTO NCLNotes VALUES (4, 4, '', 2);

CREATE TABLE CollBooksNotes (ID INTEGER PRIMARY KEY, Doc_ID INTEGER, Notes TEXT, Passage_Key INTEGER);
INSERT INTO CollBooksNotes VALUES (1, 1, '', 1);
INSERT INTO CollBooksNotes VALUES (2, 2, '', 2);
INSERT INTO CollBooksNotes VALUES (3, 3, '', 1);
INSERT INTO CollBooksNotes VALUES (4, 4, '', 2);

CREATE TABLE CollEducationNotes (ID INTEGER PRIMARY KEY, Doc_ID INTEGER, Notes TEXT, Passage_Key INTEGER);
INSERT INTO CollEducationNotes VALUES (1, 1, '', 1);
INSERT INTO CollEducationNotes VALUES (2, 2, '', 2);

CREATE TABLE CollThetaNotes (ID INTEGER PRIMARY KEY, Doc_ID INTEGER, Notes TEXT, Passage_Key INTEGER);
INSERT INTO CollThetaNotes VALUES (1, 1, '', 1);
INSERT INTO CollThetaNotes VALUES (2, 2, '', 2);

-- NC Translations: ScripNotes holds the notes shown, NCTransNotes the passage numbers of the list's boxes.
CREATE TABLE ScripNotes (ID INTEGER PRIMARY KEY, Doc_ID INTEGER, Notes TEXT, Passage_Key INTEGER);
INSERT INTO ScripNotes VALUES (1, 1, '', 1);
INSERT INTO ScripNotes VALUES (2, 2, '', 2);
INSERT INTO ScripNotes VALUES (3, 3, '', 1);
INSERT INTO ScripNotes VALUES (4, 4, '', 2);

CREATE TABLE NCTransNotes (ID INTEGER PRIMARY KEY, Doc_ID INTEGER, Notes TEXT, Passage_Key INTEGER);
INSERT INTO NCTransNotes VALUES (1, 1, '', 1);
INSERT INTO NCTransNotes VALUES (2, 2, '', 2);
INSERT INTO NCTransNotes VALUES (3, 3, '', 1);
INSERT INTO NCTransNotes VALUES (4, 4, '', 2);

CREATE TABLE PreTheoNotes (ID INTEGER PRIMARY KEY, Doc_ID INTEGER, Notes TEXT, Passage_Key INTEGER);
INSERT INTO PreTheoNotes VALUES (1, 1, '', 1);
INSERT INTO PreTheoNotes VALUES (2, 2, '', 2);
INSERT INTO PreTheoNotes VALUES (3, 3, 'The first work on the principles of nature.', 1);
INSERT INTO PreTheoNotes VALUES (4, 4, '', 2);
