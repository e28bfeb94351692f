#!/usr/bin/env bash
# Starts the local PostgreSQL cluster (Debian's), creates the role and database "sbcc" that the
# connection strings name, and loads database/ into it (tables, then the functions that stand for
# the stored procedures). Run as root: bash scripts/db.sh
set -euo pipefail
cd "$(dirname "$0")/.."
ver=$(ls /usr/lib/postgresql | sort -n | tail -1)
if ! pg_lsclusters -h | grep -q .; then pg_createcluster "$ver" main >/dev/null; fi
cluster=$(pg_lsclusters -h | head -1 | awk '{print $1" "$2}')
pg_lsclusters -h | head -1 | grep -q online || pg_ctlcluster $cluster start
for i in $(seq 1 30); do runuser -u postgres -- psql -qtAc 'select 1' >/dev/null 2>&1 && break; sleep 1; done
psql_pg() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qtA "$@"; }
psql_pg -c "DO \$\$BEGIN IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname='sbcc') THEN CREATE ROLE sbcc LOGIN PASSWORD 'sbcc'; END IF; END\$\$;"
psql_pg -c "DROP DATABASE IF EXISTS sbcc WITH (FORCE);"
psql_pg -c "CREATE DATABASE sbcc OWNER sbcc;"
# database/schema first, then database/<layer>/*.sql in path order: each folder is named after the data-access
# layer that calls it.
{ find database/schema -name '*.sql' | sort; find database -name '*.sql' -not -path 'database/schema/*' | sort; } | while read -r f; do
  PGPASSWORD=sbcc psql -h 127.0.0.1 -U sbcc -d sbcc -v ON_ERROR_STOP=1 -qX -f "$f" >/dev/null
done
echo "database sbcc loaded"
