bin/CTestBitmapFunctionality.exe: src/*.cs
	mkdir -p bin
	mcs -r:System.Drawing -out:$@ src/*.cs

test: bin/CTestBitmapFunctionality.exe
	mcs -r:System.Drawing -r:$< -out:bin/Tests.exe tests/Tests.cs
	cd bin && mono Tests.exe

.PHONY: test
