#!/usr/bin/env bash
# 编译程序和测试，启动远程服务的替身 stubs/ServerFace，在虚拟显示里用 Mono 运行 xunit 测试
set -e
cd "$(dirname "$0")"
dotnet build tests/VALVAFEN.Tests.csproj -nologo -v q
dotnet build stubs/ServerFace/ServerFace.csproj -nologo -v q
# 每次用新的数据目录，经 SERVERFACE_DATA 告诉 OnlineTests（它往其中 Images 放局部效果图）
export SERVERFACE_DATA="$(mktemp -d)"
# Mono 在 $HOME 里记文件对话框上次的目录（~/.mono/mwf_config），那个目录不在了就从 ~/Desktop 开始，
# 而 ~/Desktop 也不在时，对话框按“打开/保存”只弹出自己的提示框：测试用新的 HOME，里面有 Desktop，不沿用上一次运行留下的东西
home="$(mktemp -d)"
mkdir "$home/Desktop"
mono stubs/ServerFace/bin/ServerFace.exe 8181 "$SERVERFACE_DATA" > "$home/serverface.log" 2>&1 &
server_pid=$!
run=testrun/$$
trap 'kill $server_pid 2>/dev/null; rm -rf $run "$SERVERFACE_DATA" "$home"' EXIT
# 等服务开始监听（机器忙时 Mono 启动得慢）；端口已被别的 ServerFace 占用时它打不开而退出
for i in $(seq 120); do
    grep -q listening "$home/serverface.log" || ! kill -0 $server_pid 2>/dev/null && break
    sleep 0.5
done
grep -q listening "$home/serverface.log" || { echo "ServerFace did not start (port 8181 taken by another ServerFace?):" >&2; cat "$home/serverface.log" >&2; exit 1; }
# 测试会改写程序旁边的 xml、数据库等文件：在 bin/ 的副本 testrun/<pid> 里运行，bin/ 保持原样
# 运行器也放进该目录，Application.StartupPath 即程序目录（程序从那里读图片等文件）
mkdir -p testrun && cp -r bin $run && cp -n "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/"* $run/
export MONO_IOMAP=all
# 卡住的测试由应答模态窗口的计时器在期限后关掉窗口而失败；万一整个运行仍不结束，30 分钟后停下（.ci/run 随之报告失败）
HOME="$home" xvfb-run -a timeout 1800 mono $run/xunit.console.exe $run/VALVAFEN.Tests.dll -noshadow
