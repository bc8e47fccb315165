#!/usr/bin/env bash
# 编译程序和测试，启动远程服务的替身 stubs/ServerFace，在虚拟显示里用 Mono 运行 xunit 测试
set -e
cd "$(dirname "$0")"
dotnet build tests/VALVAFEN.Tests.csproj -nologo -v q
dotnet build stubs/ServerFace/ServerFace.csproj -nologo -v q
# 每次用新的数据目录，经 SERVERFACE_DATA 告诉 OnlineTests（它往其中 Images 放局部效果图）
export SERVERFACE_DATA="$(mktemp -d)"
mono stubs/ServerFace/bin/ServerFace.exe 8181 "$SERVERFACE_DATA" > /dev/null 2>&1 &
server_pid=$!
run=testrun/$$
trap 'kill $server_pid 2>/dev/null; rm -rf $run "$SERVERFACE_DATA"' EXIT
sleep 3
kill -0 $server_pid 2>/dev/null || { echo "port 8181 is taken: another ServerFace is running" >&2; exit 1; }
# 测试会改写程序旁边的 xml、数据库等文件：在 bin/ 的副本 testrun/<pid> 里运行，bin/ 保持原样
# 运行器也放进该目录，Application.StartupPath 即程序目录（程序从那里读图片等文件）
mkdir -p testrun && cp -r bin $run && cp -n "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/"* $run/
export MONO_IOMAP=all
xvfb-run -a mono $run/xunit.console.exe $run/VALVAFEN.Tests.dll -noshadow
