' The script TestDriver launches: it prints one line and ends with exit code 3.
WScript.Echo "Hello from TestCScript.vbs"
WScript.Quit 3
