/*
 * Stand-in for the kernel32.dll calls the installer makes, built as libkernel32.so (reached
 * through the <dllmap> in ProGetSetup.exe.config). Handles from LogonUser need no closing here,
 * and a 64-bit Linux process runs under no WOW64.
 */
int CloseHandle(void *handle)
{
    return 1;
}

int IsWow64Process(void *process, int *wow64)
{
    *wow64 = 0;
    return 1;
}
