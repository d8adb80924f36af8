/* Stand-in for kernel32, which Mono lacks: the two calls that the launcher makes, as a named
   mutex across processes, an flock on a file named after it in the temp folder. */
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <sys/file.h>

void *CreateMutexA(void *attributes, int initialOwner, const char *name)
{
    char path[4096];
    int fd;
    snprintf(path, sizeof path, "%s/%s", P_tmpdir, name);
    fd = open(path, O_RDWR | O_CREAT, 0666);
    if (fd < 0)
        return NULL;
    /* Mono hands errno on as the Win32 error: 183 is ERROR_ALREADY_EXISTS. */
    errno = flock(fd, LOCK_EX | LOCK_NB) == 0 ? 0 : 183;
    return (void *)(intptr_t)(fd + 1);
}

int ReleaseMutex(void *handle)
{
    return flock((int)(intptr_t)handle - 1, LOCK_UN) == 0;
}
