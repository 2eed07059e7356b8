#!/usr/bin/env bash
# Builds everything, then runs the tests under Mono and Xvfb with the pty ioctl shim; the last
# line is "N passed, N failed".
set -u
top="$(cd "$(dirname "$0")/.." && pwd)"
cd "$top"
dotnet build UI01.slnx -nologo -v q || exit 1
gcc -shared -fPIC -O2 -o stubs/libptyshim.so stubs/ptyshim.c -ldl || exit 1
# The runner gets the program's unhandled exception policy (see src/App.config).
runner=tests/UI01.Tests/bin/runner
rm -rf "$runner" && cp -r "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48 "$runner" || exit 1
sed -i 's#<runtime>#&<legacyUnhandledExceptionPolicy enabled="1" />#' "$runner/xunit.console.exe.config"
out=$(mktemp)
xvfb-run -a env LD_PRELOAD="$top/stubs/libptyshim.so" MONO_IOMAP=all \
    mono "$runner/xunit.console.exe" tests/UI01.Tests/bin/Debug/net48/UI01.Tests.dll -noshadow -parallel none 2>&1 | tee "$out"
total=$(grep -oE "Total: [0-9]+" "$out" | tail -1 | grep -oE "[0-9]+")
failed=$(grep -oE "Failed: [0-9]+" "$out" | tail -1 | grep -oE "[0-9]+")
rm -f "$out"
[ -n "$total" ] || { echo "0 passed, 1 failed"; exit 1; }
echo "$((total - failed)) passed, $failed failed"
[ "$failed" -eq 0 ]
