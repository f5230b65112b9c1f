/* Shared helpers of the native stand-ins: the state folder ($STANDIN_DIR, default ~/.standin). */
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

static void standin_path(char *out, size_t size, const char *name)
{
    const char *dir = getenv("STANDIN_DIR");
    if (dir)
        snprintf(out, size, "%s/%s", dir, name);
    else
        snprintf(out, size, "%s/.standin/%s", getenv("HOME") ? getenv("HOME") : "/tmp", name);
}

/* mkdir -p */
static void make_dirs(const char *path)
{
    char buf[4096];
    snprintf(buf, sizeof buf, "%s", path);
    for (char *p = buf + 1; *p; p++)
        if (*p == '/') { *p = 0; mkdir(buf, 0755); *p = '/'; }
    mkdir(buf, 0755);
}
