#!/bin/sh
# stubs/Cmd/cmd.sh: stand-in for the Windows command console cmd.exe, as the program drives it through its input
# (EtherNetHelper.PcPingTargetIp: `chcp 437`, `ping -n <count> -w <ms> -S <local IP> <drive IP>`, `exit`;
# MacAddressHelper: `chcp 437&&ipconfig/all&exit`). Copied beside the program as cmd.exe by the build. Commands
# run in turn (`a&b`; `a&&b` runs b only when a succeeded) until `exit` or the input ends. `ping` really probes
# the address with the system's ping (iputils-ping) and answers in the console's form: a reply line per answer,
# then the packets sent, received and lost `(<n>% loss)`. Only this machine's loopback addresses (127.0.0.0/8)
# are probed; any other is answered as unreachable and no packet leaves the machine. Other programs
# (`ipconfig`) are not on this machine.
export LC_ALL=C
set -f

ping_() {
  count=4 wait=4000 source="" target=""
  while [ $# -gt 0 ]; do
    case "$1" in
      -n) count=$2; shift ;;
      -w) wait=$2; shift ;;
      -S) source=$2; shift ;;
      *) target=$1 ;;
    esac
    shift
  done
  echo "Pinging $target with 32 bytes of data:"
  if printf '%s' "$target" | grep -Eq '^127\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}$'; then
    out=$(ping -n -c "$count" -W "$(awk -v ms="$wait" 'BEGIN { print ms / 1000 }')" ${source:+-I "$source"} "$target" 2>&1)
  else
    out="Destination Host Unreachable"
  fi
  printf '%s\n' "$out" | awk -v count="$count" -v target="$target" '
    / bytes from / { sub(":", "", $4); sub("ttl=", "", $6); sub("time=", "", $7); print "Reply from " $4 ": bytes=32 time=" $7 "ms TTL=" $6; received++; next }
    /Unreachable/ { print "Reply from " target ": Destination host unreachable."; unreachable++; next }
    END {
      for (i = received + unreachable; i < count; i++) print "Request timed out."
      print ""
      print "Ping statistics for " target ":"
      printf "    Packets: Sent = %d, Received = %d, Lost = %d (%d%% loss),\n", count, received, count - received, (count - received) * 100 / count
      exit received == 0
    }'
}

run() {
  [ $# -eq 0 ] && return 0
  name=$1
  shift
  case "$name" in
    chcp) echo "Active code page: $1" ;;
    exit) exit 0 ;;
    ping) ping_ "$@" ;;
    *) echo "'${name%%/*}' is not recognized as an internal or external command,"; echo "operable program or batch file."; return 1 ;;
  esac
}

while IFS= read -r line; do
  line=$(printf '%s' "$line" | tr -d '\r')
  status=0 skip=""
  while :; do
    part=${line%%&*}
    if [ -z "$skip" ]; then run $part; status=$?; fi
    [ "$part" = "$line" ] && break
    line=${line#*&}
    skip=""
    case "$line" in '&'*) line=${line#&}; [ $status -ne 0 ] && skip=1 ;; esac
  done
done
