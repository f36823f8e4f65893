#!/bin/bash
# Builds every project and runs every test assembly under Mono in a virtual X display.
# Exits non-zero when a build or a test fails.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Ixrotra.sln -nologo -v q
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
status=0; passed=0; failed=0
out=$(mktemp -d)
for dll in tests/*/bin/Debug/net48/*.Tests.dll; do
  name=$(basename "$dll" .dll)
  xvfb-run -a mono "$runner" "$dll" -parallel none -noappdomain -xml "$out/$name.xml" || status=$?
  if [ -f "$out/$name.xml" ]; then
    t=$(grep -o '<assembly [^>]*' "$out/$name.xml" | grep -o ' total="[0-9]*"' | grep -o '[0-9]*')
    f=$(grep -o '<assembly [^>]*' "$out/$name.xml" | grep -o ' failed="[0-9]*"' | grep -o '[0-9]*')
    passed=$((passed + t - f)); failed=$((failed + f))
  fi
done
echo "$passed passed, $failed failed"
exit $status
