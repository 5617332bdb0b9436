# Builds the program, the stand-ins in stubs/ and the tests; runs the tests or the program under Mono.
SHELL := /bin/bash
.SHELLFLAGS := -o pipefail -c
CONFIG := Release
IPHLPAPI := stubs/iphlpapi/libIpHlpApi.so
TESTS := tests/PelbeLix.Tests/bin/$(CONFIG)/net48
# Mono finds the IpHlpApi.dll stand-in as libIpHlpApi.so on this path.
export LD_LIBRARY_PATH := $(CURDIR)/stubs/iphlpapi
# The designer's "Microsoft Sans Serif" is drawn in Liberation Sans, whose metrics fit its buttons.
export FONTCONFIG_FILE := $(CURDIR)/fonts.conf

.PHONY: build test run

build: $(IPHLPAPI)
	dotnet build PelbeLix.slnx -c $(CONFIG)

$(IPHLPAPI): stubs/iphlpapi/iphlpapi.c
	gcc -shared -fPIC -O2 -Wall -o $@ $<

test: build
	cd $(TESTS) && xvfb-run -a -s "-screen 0 1280x800x24" mono xunit.console.exe PelbeLix.Tests.dll -noappdomain \
	| awk '{ print } /Total: / { gsub(",", ""); for (i = 1; i < NF; i++) n[$$i] = $$(i + 1) } \
	  END { printf "%d passed, %d failed, %d skipped\n", n["Total:"] - n["Failed:"] - n["Errors:"] - n["Skipped:"], n["Failed:"] + n["Errors:"], n["Skipped:"] }'

run: build
	mono src/bin/$(CONFIG)/net48/PelbeLix.exe
