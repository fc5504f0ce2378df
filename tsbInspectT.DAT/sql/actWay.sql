CREATE TABLE actWay (acwYear int NOT NULL PRIMARY KEY, acwNo int NOT NULL);
