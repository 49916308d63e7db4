#!/usr/bin/env bash
# sauna.sh test  - installs what is missing, starts MariaDB and the SQL Server stand-in, builds and runs all tests
# sauna.sh start - starts MariaDB and the stand-in when they are not running, then the program under Mono
# sauna.sh services - only (re)creates the database and starts the services
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
PORT=14330

install() {
  command -v mono >/dev/null && command -v mariadbd >/dev/null && command -v xvfb-run >/dev/null && return
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel libmono-system-windows-forms4.0-cil libmono-system-data4.0-cil \
    libmono-system-web4.0-cil libmono-system-configuration4.0-cil mariadb-server xvfb xauth >/dev/null
}

mariadb_up() {
  mysqladmin ping >/dev/null 2>&1 && return
  service mariadb start >/dev/null || { mkdir -p /run/mysqld; chown mysql /run/mysqld; (mysqld_safe >/dev/null 2>&1 &); }
  for _ in $(seq 30); do mysqladmin ping >/dev/null 2>&1 && return; sleep 1; done
}

standin_up() {
  (echo > /dev/tcp/127.0.0.1/$PORT) 2>/dev/null && return
  dotnet build -v q -nologo stubs/SqlServer/SqlServer.csproj >/dev/null
  nohup dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll $PORT >/tmp/sauna-sqlserver.log 2>&1 &
  for _ in $(seq 30); do (echo > /dev/tcp/127.0.0.1/$PORT) 2>/dev/null && return; sleep 1; done
}

services() {
  install
  mariadb_up
  mysql --default-character-set=utf8mb4 < db/schema.sql
  standin_up
}

case "${1:-test}" in
  services) services ;;
  test)
    services
    dotnet build -nologo -v q Sauna.slnx
    xvfb-run -a mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
      tests/Sauna.Tests/bin/Debug/net48/Sauna.Tests.dll -parallel none -noshadow
    ;;
  start)
    install
    mariadb_up
    mysql -e "USE sauna" 2>/dev/null || mysql --default-character-set=utf8mb4 < db/schema.sql
    standin_up
    dotnet build -nologo -v q SaunaManagement/SaunaManagement.csproj
    if [ -n "${DISPLAY:-}" ]; then mono SaunaManagement/bin/Debug/net48/SaunaManagement.exe
    else xvfb-run -a mono SaunaManagement/bin/Debug/net48/SaunaManagement.exe; fi
    ;;
esac
