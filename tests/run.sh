#!/usr/bin/env bash
# Builds the program, then runs it as a user would; ends with "N passed, N failed".
cd "$(dirname "$0")/.." && dotnet build -nologo -v q >/dev/null || exit 1
pass=0 fail=0 dir=$(mktemp -d)
run() { ASPNET_WEBADMINFILES=$dir dotnet bin/Debug/net10.0/aspnet_regwebadmin.dll "$@"; }
check() { if "$@"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }

usage() {
	local text=$'Utility program to register a "AspNetAdoProvider" with the ASP.NET Web Admin Tool\n\nSwitches: \n\n -r   register\n\n -u   unregister'
	for switch in "" -x; do out=$(run $switch) && [ "$out" = "$text" ] || return 1; done
}
register() {
	cp stubs/ASP.NETWebAdminFiles/web.config "$dir" && run -r && run -r && [ "$(grep -c '<add name="AspNetAdoProvider" membershipProvider="AspNetAdoMembershipProvider" roleProvider="AspNetAdoRoleProvider" />' "$dir/web.config")" = 1 ]
}
unregister() {
	echo '<configuration><groupedProviders><add name="AspNetAdoProvider" /><add name="Other" /></groupedProviders></configuration>' > "$dir/web.config"
	run -u && ! grep -q AspNetAdoProvider "$dir/web.config" && grep -q '"Other"' "$dir/web.config"
}
error() { rm "$dir/web.config" && [[ $(run -r) == "FileNotFoundException: "* ]]; }

check usage; check register; check unregister; check error
echo "$pass passed, $fail failed"
[ $fail = 0 ]
