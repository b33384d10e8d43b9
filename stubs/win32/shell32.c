/* Stand-in of the shell32 functions the project P/Invokes, for Mono on Linux. It answers as
   Windows does for a file it has no information about: no icon, no associated program.
   Built to libshell32.so. */
#include <stdint.h>
#include <string.h>

intptr_t SHGetFileInfo(const char *pszPath, unsigned int attributes, void *psfi, unsigned int cbFileInfo, unsigned int uFlags)
{
    (void)pszPath; (void)attributes; (void)uFlags;
    if (psfi && cbFileInfo) memset(psfi, 0, cbFileInfo);
    return 0;
}

/* SE_ERR_NOASSOC: no program is associated with the file. */
long FindExecutable(const char *lpFile, const char *lpDirectory, char *lpResult)
{
    (void)lpFile; (void)lpDirectory;
    if (lpResult) lpResult[0] = 0;
    return 31;
}
long FindExecutableA(const char *lpFile, const char *lpDirectory, char *lpResult) { return FindExecutable(lpFile, lpDirectory, lpResult); }
