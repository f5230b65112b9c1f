/*
 * Stand-in for Windows Installer (msi.dll), built as libmsi.so beside the installer's exe.
 * A package file holds "Name=Value" lines (ProductCode, UpgradeCode, ProductVersion, ProductName).
 * Installing records the product in $STANDIN_DIR/msi/<product code> (its version, name, package,
 * the command line's properties, InstallLocation = TARGETDIR), so that
 * MsiEnumRelatedProducts and MsiGetProductInfo see it; removing deletes the record. Each action
 * is written to the log MsiEnableLog names.
 */
#include <ctype.h>
#include <dirent.h>
#include <stdarg.h>
#include <strings.h>
#include <unistd.h>
#include "standin.h"

#define ERROR_MORE_DATA 234
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_UNKNOWN_PRODUCT 1605
#define ERROR_UNKNOWN_PROPERTY 1608
#define ERROR_INSTALL_PACKAGE_OPEN_FAILED 1619
#define INSTALLSTATE_ABSENT 2

static char log_file[4096];
static FILE *log_out;

static void log_line(const char *format, ...)
{
    if (!log_out)
        return;
    va_list args;
    va_start(args, format);
    vfprintf(log_out, format, args);
    va_end(args);
    fputc('\n', log_out);
}

static void log_open(const char *action)
{
    log_out = log_file[0] ? fopen(log_file, "w") : NULL;
    log_line("=== Logging started: %s ===", action);
}

static unsigned log_close(unsigned result)
{
    log_line("=== Logging stopped: result %u ===", result);
    if (log_out)
        fclose(log_out);
    log_out = NULL;
    return result;
}

static void record_path(char *out, size_t size, const char *product)
{
    char name[256];
    size_t i;
    for (i = 0; product[i] && i < sizeof name - 1; i++)
        name[i] = tolower((unsigned char)product[i]);
    name[i] = 0;
    char rel[300];
    snprintf(rel, sizeof rel, "msi/%s", name);
    standin_path(out, size, rel);
}

/* Finds "name=" in a file of Name=Value lines; returns 1 and the value when found. */
static int read_value(const char *file, const char *name, char *value, size_t size)
{
    FILE *f = fopen(file, "r");
    char line[8192];
    int found = 0;
    if (!f)
        return -1;
    while (!found && fgets(line, sizeof line, f))
    {
        line[strcspn(line, "\r\n")] = 0;
        char *eq = strchr(line, '=');
        if (eq && (size_t)(eq - line) == strlen(name) && strncasecmp(line, name, eq - line) == 0)
        {
            snprintf(value, size, "%s", eq + 1);
            found = 1;
        }
    }
    fclose(f);
    return found;
}

unsigned MsiEnableLog(unsigned mode, const char *file, unsigned attributes)
{
    snprintf(log_file, sizeof log_file, "%s", (file && mode) ? file : "");
    return 0;
}

unsigned MsiEnumRelatedProducts(const char *upgradeCode, unsigned reserved, unsigned index, char *productCode)
{
    char dir[4096], file[4400], value[256];
    standin_path(dir, sizeof dir, "msi");
    DIR *d = opendir(dir);
    struct dirent *e;
    unsigned n = 0;
    if (!d)
        return ERROR_NO_MORE_ITEMS;
    while ((e = readdir(d)))
    {
        snprintf(file, sizeof file, "%s/%s", dir, e->d_name);
        if (e->d_name[0] != '.' && read_value(file, "UpgradeCode", value, sizeof value) == 1
            && strcasecmp(value, upgradeCode) == 0 && n++ == index)
        {
            strcpy(productCode, e->d_name); /* a product code is 38 characters, the buffer 39 */
            closedir(d);
            return 0;
        }
    }
    closedir(d);
    return ERROR_NO_MORE_ITEMS;
}

unsigned MsiGetProductInfo(const char *product, const char *property, char *buffer, unsigned *length)
{
    char file[4096], value[8192];
    record_path(file, sizeof file, product);
    int found = read_value(file, property, value, sizeof value);
    if (found < 0)
        return ERROR_UNKNOWN_PRODUCT;
    if (!found)
        return ERROR_UNKNOWN_PROPERTY;
    unsigned needed = strlen(value);
    if (needed >= *length)
    {
        *length = needed;
        return ERROR_MORE_DATA;
    }
    strcpy(buffer, value);
    *length = needed;
    return 0;
}

unsigned MsiInstallProduct(const char *package, const char *commandLine)
{
    char productCode[256], file[4096], value[4096];
    log_open(package);
    log_line("Command line: %s", commandLine ? commandLine : "");
    if (read_value(package, "ProductCode", productCode, sizeof productCode) != 1)
    {
        log_line("Error 1619. This installation package could not be opened: %s", package);
        return log_close(ERROR_INSTALL_PACKAGE_OPEN_FAILED);
    }

    standin_path(file, sizeof file, "msi");
    make_dirs(file);
    record_path(file, sizeof file, productCode);
    FILE *out = fopen(file, "w");
    if (!out)
    {
        log_line("Error 1603. Cannot write %s: %s", file, strerror(errno));
        return log_close(1603);
    }
    static const char *copied[] = { "UpgradeCode", "ProductName", "ProductVersion" };
    for (int i = 0; i < 3; i++)
        if (read_value(package, copied[i], value, sizeof value) == 1)
            fprintf(out, "%s=%s\n", i == 2 ? "VersionString" : copied[i], value);
    fprintf(out, "LocalPackage=%s\n", package);

    /* Properties: NAME=value or NAME="value with ""quotes""" separated by spaces. */
    const char *p = commandLine ? commandLine : "";
    while (*p)
    {
        while (*p == ' ')
            p++;
        const char *eq = strchr(p, '=');
        if (!*p || !eq)
            break;
        char name[256];
        snprintf(name, sizeof name, "%.*s", (int)(eq - p), p);
        size_t n = 0;
        p = eq + 1;
        if (*p == '"')
        {
            for (p++; *p && !(*p == '"' && p[1] != '"'); p++)
            {
                if (*p == '"')
                    p++;
                if (n < sizeof value - 1)
                    value[n++] = *p;
            }
            if (*p)
                p++;
        }
        else
            while (*p && *p != ' ' && n < sizeof value - 1)
                value[n++] = *p++;
        value[n] = 0;
        fprintf(out, "%s=%s\n", name, value);
        if (strcmp(name, "TARGETDIR") == 0)
            fprintf(out, "InstallLocation=%s\n", value);
        log_line("Property(S): %s = %s", name, strstr(name, "PASSWORD") ? "**********" : value);
    }
    fclose(out);
    log_line("Product: %s -- Installation completed successfully.", productCode);
    return log_close(0);
}

unsigned MsiConfigureProductEx(const char *product, int installLevel, int installState, const char *commandLine)
{
    char file[4096];
    log_open(product);
    record_path(file, sizeof file, product);
    if (access(file, F_OK) != 0)
    {
        log_line("Error 1605. This action is only valid for products that are currently installed.");
        return log_close(ERROR_UNKNOWN_PRODUCT);
    }
    if (installState == INSTALLSTATE_ABSENT)
    {
        unlink(file);
        log_line("Product: %s -- Removal completed successfully.", product);
    }
    return log_close(0);
}
