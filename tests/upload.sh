#!/usr/bin/env bash
# The upload job: the client sends src/cat.png to the stand-in, which must save the same bytes.
cd "$(dirname "$0")/.."
fail() { echo '0 passed, 1 failed'; exit 1; }
trap 'kill $pid 2>/dev/null; dotnet build-server shutdown >/dev/null' EXIT
dotnet build src && dotnet build stubs/FileStreamServer || fail
rm -rf stubs/FileStreamServer/uploads
(cd stubs/FileStreamServer && exec bin/Debug/net10.0/FileStreamServer >server.log 2>&1) &
pid=$!
for i in $(seq 60); do (exec 3<>/dev/tcp/localhost/80) 2>/dev/null && break; sleep 0.5; done
(cd src && dotnet run --no-build) || fail
cmp src/cat.png stubs/FileStreamServer/uploads/1/cat.png || fail
echo '1 passed, 0 failed'
