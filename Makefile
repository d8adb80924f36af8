all:
	xbuild /nologo /verbosity:quiet src/Launcher.csproj
	gcc -shared -fPIC -o bin/libkernel32.so stubs/kernel32.c
	cp stubs/Launcher.exe.config bin/
	mcs -out:bin/Game.exe stubs/Game.cs

test: all
	bash tests/launcher_test.sh

run: all
	mono bin/Launcher.exe

.PHONY: all test run
