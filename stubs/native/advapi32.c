/*
 * Stand-in for advapi32.dll's LSA and logon calls, built as libadvapi32.so. Accounts are this
 * machine's users (getpwnam; "DOMAIN\user" names the user after the backslash). LogonUser accepts
 * a local user of this machine, whatever the password. LsaAddAccountRights appends
 * "<sid> <right>" to $STANDIN_DIR/lsa-rights. Failures set the Win32 error code in errno, which
 * Mono returns as the last Win32 error.
 */
#include <pwd.h>
#include <strings.h>
#include <unistd.h>
#include "standin.h"

#define ERROR_LOGON_FAILURE 1326
#define ERROR_NO_LOGON_SERVERS 1311
#define ERROR_NONE_MAPPED 1332

static int policy;

unsigned LsaOpenPolicy(const char *systemName, void *attributes, unsigned access, void **handle)
{
    *handle = &policy;
    return 0;
}

unsigned LsaClose(void *handle)
{
    return 0;
}

static const char *user_part(const char *name)
{
    const char *slash = strrchr(name, '\\');
    return slash ? slash + 1 : name;
}

/* A SID S-1-5-21-<uid>: revision 1, two sub-authorities, authority NT (5). */
int LookupAccountName(const char *systemName, const char *accountName, unsigned char *sid, unsigned *cbSid,
    char *domainName, unsigned *cchDomainName, int *use)
{
    struct passwd *pw = getpwnam(user_part(accountName));
    char host[256];
    if (!pw)
    {
        errno = ERROR_NONE_MAPPED;
        return 0;
    }
    gethostname(host, sizeof host);
    unsigned char header[8] = { 1, 2, 0, 0, 0, 0, 0, 5 };
    unsigned sub[2] = { 21, (unsigned)pw->pw_uid };
    memcpy(sid, header, 8);
    memcpy(sid + 8, sub, 8);
    *cbSid = 16;
    strcpy(domainName, host);
    *cchDomainName = strlen(host);
    *use = 1; /* SidTypeUser */
    return 1;
}

unsigned LsaAddAccountRights(void *handle, const unsigned char *sid, const char *rights, long count)
{
    char file[4096];
    unsigned sub[2];
    standin_path(file, sizeof file, "");
    make_dirs(file);
    standin_path(file, sizeof file, "lsa-rights");
    FILE *out = fopen(file, "a");
    if (!out)
        return 0xC0000022; /* STATUS_ACCESS_DENIED */
    memcpy(sub, sid + 8, 8);
    fprintf(out, "S-1-5-%u-%u %s\n", sub[0], sub[1], rights);
    fclose(out);
    return 0;
}

int LogonUser(const char *user, const char *domain, const char *password, int logonType, int provider, void **token)
{
    char host[256];
    gethostname(host, sizeof host);
    if (domain && strcmp(domain, ".") != 0 && strcasecmp(domain, host) != 0)
    {
        errno = ERROR_NO_LOGON_SERVERS;
        return 0;
    }
    struct passwd *pw = getpwnam(user);
    if (!pw)
    {
        errno = ERROR_LOGON_FAILURE;
        return 0;
    }
    *token = pw;
    return 1;
}
