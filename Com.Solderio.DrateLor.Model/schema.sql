-- 创建数据库、UserInfo 表和应用程序的数据库用户（以 root 运行：mysql < schema.sql）
CREATE DATABASE IF NOT EXISTS BookManage CHARACTER SET utf8mb4;
CREATE TABLE IF NOT EXISTS BookManage.UserInfo (
  ID varchar(50) NOT NULL PRIMARY KEY,
  UserName varchar(50) NULL,
  UserPwd varchar(50) NULL,
  RealName varchar(50) NULL,
  DepartName varchar(50) NULL,
  TelNO varchar(50) NULL
) CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'bookmanage'@'localhost' IDENTIFIED BY 'bookmanage';
GRANT ALL ON BookManage.* TO 'bookmanage'@'localhost';
