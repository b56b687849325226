#!/usr/bin/env bash
# Builds and runs every test under a fresh HOME, so that Mono's registry starts empty and no test
# reads or leaves the user's settings, with the bug-report stand-in running, on an X display
# (xvfb-run makes one where there is none). The NuGet cache stays where it was.
set -u
cd "$(dirname "$0")"
export NUGET_PACKAGES="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
export HOME="$(mktemp -d)"
mkdir -p "$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run"
export BUGREPORT_LOG="$HOME/bugreports.log"
python3 stubs/bugreport_service.py "$BUGREPORT_LOG" > "$HOME/bugreport_service.out" 2>&1 &
stub=$!
if [ -n "${DISPLAY:-}" ]; then
    dotnet test norviTia.slnx
else
    xvfb-run -a dotnet test norviTia.slnx
fi
rc=$?
kill "$stub"
exit "$rc"
