#!/bin/bash
# The program's job end to end: build, start the site's stand-in as the proxy, run the program
# and compare its whole output with the 王小明 rows of stubs/keywords.tsv.
cd "$(dirname "$0")/.."
port=18080
dotnet build src -nologo -v q || { echo "0 passed, 1 failed"; exit 1; }
python3 stubs/aizhan.py $port 2>/dev/null &
server=$!
for i in $(seq 50); do (echo > /dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.1; done
actual=$(http_proxy=http://127.0.0.1:$port dotnet run --no-build --project src < /dev/null)
kill $server
expected="1: 王小明:12000:5830000
2: 王小明是谁:3400:1270000
3: 王小明的故事:150:36000"
if [ "$actual" == "$expected" ]; then
    echo "1 passed, 0 failed"
else
    diff <(echo "$expected") <(echo "$actual")
    echo "0 passed, 1 failed"
    exit 1
fi
