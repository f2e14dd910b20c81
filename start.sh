#!/bin/sh
# 启动程序：先启动它要连接的替身（stubs/ 中的天气服务和 SMTP 接收器），再在输出目录中用 Mono 运行 Fitness.exe。
# 先构建：dotnet build Fitness.slnx。秤的插拔见 README（环境变量 FITNESS_SCALE）。
cd "$(dirname "$0")" || exit 1
root=$(pwd)
[ -f bin/Fitness.exe ] || { echo "bin/Fitness.exe not found: run 'dotnet build Fitness.slnx' first" >&2; exit 1; }
python3 stubs/weather_server.py 8731 &
weather=$!
python3 -m smtpd -n -c DebuggingServer 127.0.0.1:2525 > "$root/bin/smtp.log" 2>&1 &
smtp=$!
trap 'kill $weather $smtp 2>/dev/null' EXIT INT TERM
sh Fitness/link-paths.sh bin
cd bin && MONO_IOMAP=all mono Fitness.exe
