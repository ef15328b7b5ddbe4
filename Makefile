APP = src/RF002_Manage_Client/RD002
XBUILD = xbuild /nologo /verbosity:quiet
# Mono finds the reader's stand-in for [DllImport("RF002Reader.dll")] here
export LD_LIBRARY_PATH := $(CURDIR)/stubs

stubs/libRF002Reader.so: stubs/RF002Reader.c
	gcc -Wall -shared -fPIC -o $@ $<

test: stubs/libRF002Reader.so
	$(XBUILD) tests/RD002.Tests.csproj
	xvfb-run -a nunit-console -nologo -noresult tests/bin/Debug/RD002.Tests.dll

run: stubs/libRF002Reader.so
	$(XBUILD) $(APP)/RD002.csproj
	mono $(APP)/bin/Debug/RD002.exe

.PHONY: test run
