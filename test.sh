#!/usr/bin/env bash
# 编译程序和测试，在虚拟显示里用 Mono 运行 xunit 测试
set -e
cd "$(dirname "$0")"
dotnet build tests/VALVAFEN.Tests.csproj -nologo -v q
export MONO_IOMAP=all
xvfb-run -a mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" bin/VALVAFEN.Tests.dll -noshadow
