# Sourced by the scripts: installs the Debian packages that are missing and sets the environment.
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb)
command -v mariadbd >/dev/null || [ -x /usr/sbin/mariadbd ] || need+=(mariadb-server)
command -v gcc >/dev/null || need+=(gcc)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
export MONO_IOMAP=all

# MariaDB stands in for SQL Server: MSSQL mode (so [name] quoting works), backslashes taken as they
# stand in strings (Windows paths) and table names that match in any case, as the given SQL writes
# them; started where it is not running (restarted once where it runs without those settings), with
# the login that the program's settings (DBMain/App.config) name.
printf '[mariadbd]\nsql_mode=MSSQL,NO_BACKSLASH_ESCAPES\nlower_case_table_names=1\n' > /etc/mysql/mariadb.conf.d/60-dbmain.cnf
if ! mariadb-admin ping --silent >/dev/null 2>&1; then
  service mariadb start >/dev/null
elif [ "$(mariadb -N -e 'SELECT @@lower_case_table_names')" != 1 ]; then
  service mariadb restart >/dev/null
fi
dbsetting() { sed -n "s/.*key=\"$1\" value=\"\([^\"]*\)\".*/\1/p" DBMain/App.config; }
mariadb -e "SET GLOBAL sql_mode = 'MSSQL,NO_BACKSLASH_ESCAPES';
  CREATE USER IF NOT EXISTS '$(dbsetting DatabaseLogin)'@'%' IDENTIFIED BY '$(dbsetting DatabasePassword)';
  ALTER USER '$(dbsetting DatabaseLogin)'@'%' IDENTIFIED BY '$(dbsetting DatabasePassword)';
  GRANT ALL PRIVILEGES ON *.* TO '$(dbsetting DatabaseLogin)'@'%';"
