#!/usr/bin/env bash
# Builds everything and runs all tests on a clean checkout. The tests need a PostgreSQL server
# (installed with apt-get when missing, which needs root) and the local S3 stand-in in stubs/s3;
# this script starts both.
set -euo pipefail
cd "$(dirname "$0")"

# PostgreSQL, with a test login and database
command -v pg_ctlcluster >/dev/null || { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql; }
# a socket lock whose server was killed (gone, or a zombie not yet reaped) would stop the start
for lock in /var/run/postgresql/.s.PGSQL.*.lock; do
    if [ -e "$lock" ] && ! grep -qs postgres "/proc/$(head -n1 "$lock")/cmdline"; then rm -f "$lock"; fi
done
service postgresql start
psql_admin() { runuser -u postgres -- psql -qtAc "$1"; }
for _ in $(seq 30); do psql_admin 'select 1' >/dev/null 2>&1 && break; sleep 1; done
psql_admin "select 1 from pg_roles where rolname = 'huxley'" | grep -q 1 || psql_admin "create role huxley login password 'huxley'"
psql_admin "select 1 from pg_database where datname = 'huxley_test'" | grep -q 1 || psql_admin "create database huxley_test owner huxley"
export HUXLEY_TEST_POSTGRES="Host=127.0.0.1;Username=huxley;Password=huxley;Database=huxley_test"

# The local S3 stand-in; the SDK is pointed at it by settings alone
(cd stubs/s3 && npm ci --silent --no-audit --no-fund)
s3_dir=$(mktemp -d)
node stubs/s3/start.js -d "$s3_dir" -a 127.0.0.1 -p 4569 -s --configure-bucket huxley-uploads &
s3_pid=$!
trap 'kill "$s3_pid" 2>/dev/null; rm -rf "$s3_dir"' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/4569) 2>/dev/null; do
    kill -0 "$s3_pid" || { echo "the S3 stand-in did not start" >&2; exit 1; }
    sleep 0.5
done
export AWS_ENDPOINT_URL_S3=http://127.0.0.1:4569 AWS_REQUEST_CHECKSUM_CALCULATION=when_required

dotnet build Huxley.slnx
dotnet test tests/Tests.csproj --no-build
