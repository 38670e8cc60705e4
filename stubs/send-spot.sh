#!/usr/bin/env bash
# Stand-in for the radio program (JS8Call), which needs a radio and can't run here: sends one
# spot packet in the shape of its UDP API to the listener on 127.0.0.1.
# Usage: bash stubs/send-spot.sh CALL GRID [PORT]   (PORT defaults to 2242)
set -eu
call=$1 grid=$2 port=${3:-2242}
printf '{"type":"RX.SPOT","value":"","params":{"CALL":"%s","GRID":"%s"}}' "$call" "$grid" > "/dev/udp/127.0.0.1/$port"
