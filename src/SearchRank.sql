-- The program's SQLite schema. Run on every start: tables are created when missing and seed
-- rows are added only when absent.
CREATE TABLE IF NOT EXISTS tblProject (
    intProjectID INTEGER PRIMARY KEY AUTOINCREMENT,
    strProjectName TEXT,
    strDomainName TEXT,
    isActive TEXT DEFAULT 'TRUE'
);
CREATE TABLE IF NOT EXISTS tblProjectKeywordGroups (
    intProjectKeywordGroupID INTEGER PRIMARY KEY AUTOINCREMENT,
    intProjectID INTEGER,
    groupName TEXT
);
CREATE TABLE IF NOT EXISTS tblProjectKeywords (
    intProjectKeywordID INTEGER PRIMARY KEY AUTOINCREMENT,
    intProjectID INTEGER,
    intProjectKeywordGroupID INTEGER,
    strKeyword TEXT,
    strLocalSearchVolume NUMERIC,
    strCompetition NUMERIC,
    isActive TEXT DEFAULT 'TRUE'
);
CREATE TABLE IF NOT EXISTS tblProjectResult (
    intProjectResultID INTEGER PRIMARY KEY AUTOINCREMENT,
    intProjectID INTEGER,
    intProjectKeywordID INTEGER,
    intSearchEngineID INTEGER,
    intRank INTEGER,
    intUniqueRank INTEGER,
    strProjectUrl TEXT,
    dtDateParsed TEXT DEFAULT (date('now', 'localtime'))
);
CREATE TABLE IF NOT EXISTS tblBestRank (
    intProjectKeywordID INTEGER,
    intSearchEngineID INTEGER,
    intBestRank INTEGER,
    intUniqueBestRank INTEGER
);
CREATE TABLE IF NOT EXISTS tblSearchEngine (
    intSearchEngineID INTEGER PRIMARY KEY AUTOINCREMENT,
    strName TEXT,
    strIcon TEXT,
    strURL TEXT,
    intParserType INTEGER,
    strDomain TEXT,
    strQuerystring TEXT
);
CREATE TABLE IF NOT EXISTS tblProjectSearchEngine (
    intProjectSearchEngineId INTEGER PRIMARY KEY AUTOINCREMENT,
    intProjectID INTEGER,
    intSearchEngineID INTEGER
);
CREATE TABLE IF NOT EXISTS tblPreference (
    intPageSize INTEGER,
    intMaxPagesToSearch INTEGER,
    intDelaybetweenRequest INTEGER
);
CREATE TABLE IF NOT EXISTS tblMailSettings (
    intMailSettingsId INTEGER PRIMARY KEY AUTOINCREMENT,
    strHost TEXT,
    strPort TEXT,
    strUserName TEXT,
    strPassword TEXT,
    strFromEmail TEXT,
    strFromEmailName TEXT,
    strToEmail TEXT
);
CREATE TABLE IF NOT EXISTS tblGoogleDomains (
    strDomain TEXT PRIMARY KEY
);
INSERT INTO tblPreference (intPageSize, intMaxPagesToSearch, intDelaybetweenRequest)
    SELECT 10, 5, 1 WHERE NOT EXISTS (SELECT 1 FROM tblPreference);
INSERT OR IGNORE INTO tblGoogleDomains (strDomain) VALUES
    ('www.google.com'), ('www.google.co.uk'), ('www.google.ca'), ('www.google.com.au'),
    ('www.google.co.in'), ('www.google.de'), ('www.google.fr'), ('www.google.es'),
    ('www.google.it'), ('www.google.nl'), ('www.google.co.jp'), ('www.google.com.br'),
    ('www.google.ie'), ('www.google.co.nz');
