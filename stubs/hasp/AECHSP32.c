/*
 * Stand-in for AECHSP32.DLL, the HASP protection key library (HaspCheck in ProtectCPP.cs).
 * The key is a device that is not here: the login finds no key (only 1 means logged in).
 * Mapped for Mono by WENKSI.exe.config (dllmap).
 */
#define NO_KEY 0

int HaspLogIn(int seedCode, int programNum, int pass1, int pass2,
	int retValue1, int retValue2, int retValue3, int retValue4)
{
	return NO_KEY;
}

int HaspLogOut(int seedCode, int programNum, int pass1, int pass2,
	int retValue1, int retValue2, int retValue3, int retValue4, int loginMode)
{
	return NO_KEY;
}
