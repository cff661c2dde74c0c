#!/usr/bin/env bash
# Builds the program and runs its tests under Mono with the xunit console runner (on Xvfb when
# there is no display: the spooler printer builds a print-preview form).
. "$(dirname "$0")/setup.sh"
runner=$(find "$(dotnet nuget locals global-packages -l | sed 's/^[^/]*//')" -path '*xunit.runner.console/2.9.3/tools/net48/xunit.console.exe')
cd tests/bin/Debug/net48
run_mono "$runner" Tests.dll -noshadow
