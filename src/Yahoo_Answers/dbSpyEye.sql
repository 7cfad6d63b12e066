CREATE TABLE tblKeyword (ID INTEGER, Keyword TEXT(255));
CREATE TABLE tblSearchAfter (ID INTEGER, SearchAfter TEXT(50));
