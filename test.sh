#!/bin/bash
# Builds everything and runs the tests. Starts PostgreSQL, creates a fresh database and
# loads the schema (PrivobexPostgres/sql/*.sql, in name order) first. Run as root.
set -euo pipefail
cd "$(dirname "$0")"
DB=${PRIVOBEX_TEST_DB:-proget_test}
pg_lsclusters -h | grep -q online || pg_ctlcluster 15 main start
su postgres -c "psql -q -v ON_ERROR_STOP=1" <<SQL
DROP DATABASE IF EXISTS $DB;
DO \$\$ BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'proget') THEN
  CREATE ROLE proget LOGIN PASSWORD 'proget'; END IF; END \$\$;
CREATE DATABASE $DB OWNER proget;
SQL
for f in PrivobexPostgres/sql/*.sql; do
  [ -e "$f" ] || continue
  PGPASSWORD=proget psql -q -h localhost -U proget -d "$DB" -v ON_ERROR_STOP=1 -f "$f" >/dev/null
done
export PRIVOBEX_CONNECTION_STRING="Host=localhost;Database=$DB;Username=proget;Password=proget"
dotnet build PrivobexProGet.slnx -v q -nologo
xvfb-run -a dotnet test PrivobexProGet.slnx --no-build -v q -nologo
