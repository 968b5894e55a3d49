#!/usr/bin/env bash
# Starts the SQL Server stand-in on 127.0.0.1:1433 (login sa, password easyTrack1, databases in
# ./data) and a local SMTP receiver on 127.0.0.1:2525 (mail in ./data/mail/new), then easyTrack
# under Mono on the display (a virtual one when there is none).
set -e
cd "$(dirname "$0")"
dotnet build -v q -nologo easyTrack.slnx >/dev/null
mkdir -p data
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --port 1433 --data data --login sa --password easyTrack1 > data/server.log 2>&1 &
server=$!
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox data/mail > data/smtp.log 2>&1 &
smtp=$!
trap 'kill $server $smtp 2>/dev/null' EXIT
until grep -q listening data/server.log; do kill -0 $server || exit 1; sleep 0.2; done
cd src/bin/Debug/net48
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then mono easyTrack.exe; else xvfb-run -a mono easyTrack.exe; fi
