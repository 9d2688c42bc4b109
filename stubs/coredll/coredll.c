/* Stand-in for the device's coredll.dll: only ExitWindowsEx, which on the device restarts it.
   Built into libcoredll.so beside the exe, which Mono loads for "coredll.dll". */
#include <stdio.h>

int ExitWindowsEx(unsigned int flags, unsigned int reserved)
{
    printf("coredll stand-in: ExitWindowsEx(%u, %u): the device restarts now\n", flags, reserved);
    fflush(stdout);
    return 1;
}
