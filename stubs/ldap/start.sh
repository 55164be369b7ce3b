#!/usr/bin/env bash
# Stand-in for the Active Directory that the Installation Manager's target binding browses
# ("Browse network"): starts Debian's slapd on ldap://localhost:389 (needs root for port 389)
# holding the domain dc=localhost and its computers, from a fresh run folder, and waits until
# it answers. Usage: stubs/ldap/start.sh [run folder, default /tmp/meltator-ldap]
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
run=${1:-/tmp/meltator-ldap}

# A stand-in left running from an earlier start is stopped first.
if [ -f "$run/slapd.pid" ]; then
	pid=$(cat "$run/slapd.pid")
	kill "$pid" 2>/dev/null || true
	for i in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
fi
rm -rf "$run"
mkdir -p "$run/db"
sed -e "s|@HERE@|$here|g" -e "s|@RUN@|$run|g" "$here/slapd.conf" > "$run/slapd.conf"
slapadd -q -f "$run/slapd.conf" -l "$here/data.ldif"
slapd -f "$run/slapd.conf" -h ldap://localhost/

for i in $(seq 50); do
	ldapsearch -x -LLL -H ldap://localhost/ -b dc=localhost -s base dn >/dev/null 2>&1 || { sleep 0.2; continue; }
	echo "stubs/ldap: the directory stand-in answers on ldap://localhost/ (run folder $run)"
	exit 0
done
echo "stubs/ldap: slapd does not answer on ldap://localhost/" >&2
exit 1
