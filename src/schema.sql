CREATE TABLE CS (num int NOT NULL PRIMARY KEY, AutoUpLoad int, cs_data int, DateType nvarchar(50), TimeType nvarchar(50));
INSERT INTO CS (num, AutoUpLoad, cs_data, DateType, TimeType) VALUES (1, 0, 0, 'yyyy-MM-dd', 'HH:mm:ss');
CREATE TABLE EmailT (smtp nvarchar(100), sendemail nvarchar(100), pwd nvarchar(100), topic nvarchar(200), chk1 bit, chk2 bit, chk3 bit, chk4 bit, chk5 bit, chk6 bit);
INSERT INTO EmailT (smtp, sendemail, pwd, topic, chk1, chk2, chk3, chk4, chk5, chk6) VALUES ('', '', '', '', 0, 0, 0, 0, 0, 0);
CREATE TABLE ReceiveT (ReceiveMail nvarchar(100), Chk bit);
