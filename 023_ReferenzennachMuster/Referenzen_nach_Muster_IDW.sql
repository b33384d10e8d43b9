-- Table tPfad of Referenzen nach Muster: the export folders of the drawings (cIDWExportEintrag.Exportpfad).
-- ID: "IDW_Relativ<TYP>PATH" (True: the files of that type lie in a folder of their own) and
-- "IDW_Absolut<TYP>PATH" (that folder; "." starts a path relative to the current folder); TYP is DWG, DXF, DWF ...
-- Without a row the export files lie beside the drawing. Build the database with:
--   sqlite3 Referenzen_nach_Muster_IDW.db < Referenzen_nach_Muster_IDW.sql
CREATE TABLE tPfad (ID TEXT PRIMARY KEY, Pfad TEXT);
INSERT INTO tPfad VALUES ('IDW_RelativDXFPATH', 'True');
INSERT INTO tPfad VALUES ('IDW_AbsolutDXFPATH', '.\DXF');
