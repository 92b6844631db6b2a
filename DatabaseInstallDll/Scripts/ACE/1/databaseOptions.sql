-- Database options: {0} database, {1} collation, the default of every table created in it.
ALTER DATABASE [{0}] CHARACTER SET utf8mb4 COLLATE {1}
