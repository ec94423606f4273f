#!/usr/bin/env bash
# 构建并运行测试：先启动后台替身 (stubs/iCargo_WebService)，测试结束后停止它
set -eu
cd "$(dirname "$0")"
bash stubs/iCargo_WebService/start.sh
trap 'bash stubs/iCargo_WebService/start.sh stop' EXIT
xvfb-run -a dotnet test tests/RENRILIA.Special.Base.Tests
