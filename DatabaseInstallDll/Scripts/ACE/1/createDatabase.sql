-- Creates the database: {0} name, {1} data folder, {2} file name, {3} size in MB, {4} log size in MB,
-- {5} collation. MariaDB keeps a database's files in its own data directory, so the data folder and
-- sizes chosen for it are kept in the database's comment.
CREATE DATABASE [{0}] CHARACTER SET utf8mb4 COLLATE {5}
  COMMENT 'data file {1}{2}, size {3} MB, log {4} MB'
