#!/bin/bash
# Starts the site as start.sh does and checks both jobs of the page over HTTP
export TWITTER_TIMELINE=$(mktemp -u)
bash start.sh &
trap "kill $!" EXIT
for i in {1..99}; do pg=$(curl -sf localhost:8080/Default.aspx) && break; sleep 2; done
p=0 f=0
check() { if grep -qF "$2" <<<"$3"; then p=$((p+1)); else f=$((f+1)); echo "FAILED: $1"; fi; }
field() { sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" <<<"$pg"; }
tweet() { curl -s localhost:8080/Default.aspx --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE)" --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION)" --data-urlencode "ctlConsumerKeyFile=$1" --data-urlencode 'ctlAccessKeyFile=stubs/Samples\Access.key' --data-urlencode "ctlMessage=$2" -d ctlTweet=Tweet; }
check "build and module" "Build: 1.0.0.0; Module: /" "$pg"
check "consumer key file" 'value="stubs/Samples\Consumer.key"' "$pg"
check "access key file" 'value="stubs/Samples\Access.key"' "$pg"
check "key file outside the samples folder" 'value="1: Cannot read key file"' "$(tweet README.md hi)"
check "tweet" 'value="0: Success"' "$(tweet 'stubs/Samples\Consumer.key' 'Hello there')"
check "timeline" "sample-access-key Hello there" "$(cat $TWITTER_TIMELINE)"
rm -f $TWITTER_TIMELINE
echo "$p passed, $f failed"
[ $f = 0 ]
