#!/usr/bin/env bash
# ./run.sh test   builds the program and runs its tests under Xvfb
# ./run.sh start  builds the program and starts it (on $DISPLAY, else under Xvfb)
# Both install the Debian packages they need when missing, and start the stand-in server in stubs/ on
# 127.0.0.1:8091 when it isn't running (stopping it again at the end).
set -e
cd "$(dirname "$0")"
here=$(pwd)
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null \
    || ! dpkg -s fonts-droid-fallback >/dev/null 2>&1; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth fonts-droid-fallback >/dev/null
fi
dotnet build SYJForm.slnx -v q -nologo

up() { (exec 3<>/dev/tcp/127.0.0.1/8091) 2>/dev/null; }
if ! up; then
  dotnet stubs/server/bin/Debug/net10.0/server.dll --urls http://127.0.0.1:8091 >/dev/null &
  server=$!
  trap 'kill $server' EXIT
  for i in $(seq 100); do up && break; sleep 0.2; done
fi

export MONO_BROWSER_ENGINE=webkit MONO_PATH="$here/stubs/mono-webkit/bin/Debug/net48" PATH="$here/stubs:$PATH"
case "$1" in
  test)
    set +e
    xvfb-run -a dotnet test SYJForm.slnx --no-build 2>&1 | tee /tmp/syjform-test.log
    code=${PIPESTATUS[0]}
    passed=$(grep -o 'Passed: *[0-9]*' /tmp/syjform-test.log | grep -o '[0-9]*$' | tail -1)
    failed=$(grep -o 'Failed: *[0-9]*' /tmp/syjform-test.log | grep -o '[0-9]*$' | tail -1)
    echo "${passed:-0} passed, ${failed:-0} failed"
    exit $code ;;
  start)
    if [ -n "$DISPLAY" ]; then mono src/bin/Debug/net48/SYJForm.exe; else xvfb-run -a mono src/bin/Debug/net48/SYJForm.exe; fi ;;
  *) echo "usage: ./run.sh test|start" >&2; exit 2 ;;
esac
