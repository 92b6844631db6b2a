# Sourced by the scripts: installs the Debian packages that are missing and sets the environment.
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
export MONO_IOMAP=all

# The ACE pages' SQL names the same tables in different letter cases, as SQL Server allows:
# MariaDB compares table names without case.
if [ ! -f /etc/mysql/mariadb.conf.d/61-ace.cnf ]; then
  printf '[mariadbd]\nlower_case_table_names=1\n' > /etc/mysql/mariadb.conf.d/61-ace.cnf
  service mariadb restart >/dev/null 2>&1 || true
fi
