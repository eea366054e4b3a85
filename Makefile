# Builds the exe, the tests and the KERNEL32 stand-in into bin/.
build:
	xbuild /nologo /verbosity:quiet tests/DK2BananaEditor.Tests.csproj
	gcc -shared -fPIC -O2 -o bin/libkernel32.so stubs/kernel32.c

test: build
	cd bin && xvfb-run -a nunit-console -noshadow -nologo DK2BananaEditor.Tests.dll

run: build
	cd bin && mono DK2BananaEditor.exe

.PHONY: build test run
