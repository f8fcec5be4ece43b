/* Stand-in for the Windows service control manager as reached through advapi32.dll (and kernel32's
 * GetLastError), for runs and tests on Linux. Built as libadvapi32.so next to the assemblies, where Mono
 * finds it for [DllImport("advapi32.dll")]; Valrovio.Framework.dll.config sends GetLastError here.
 * It serves the calls 002's ServiceConfiguration makes: OpenSCManager, OpenService, CreateService,
 * ChangeServiceConfig, CloseServiceHandle, GetLastError (ANSI strings; a handle is a pointer, as Windows'
 * SC_HANDLE is: the address of the slot that names what it opens). The services
 * are kept in $WINDOWS_HOSTS_STATE/services.tsv (default ~/.windows-hosts), one a line: name, display
 * name, type, start type, error control, binary path, account. A failed call returns 0 and sets the
 * Win32 error code that GetLastError returns. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stdint.h>
#include <sys/stat.h>

#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_PARAMETER 87
#define ERROR_SERVICE_DOES_NOT_EXIST 1060
#define ERROR_SERVICE_EXISTS 1073
#define NO_CHANGE 0xffffffffu
#define MAX_SERVICES 256
#define MAX_HANDLES 1024
#define FIELDS 7

typedef char *SC_HANDLE;
typedef struct { char f[FIELDS][512]; } service; /* name, display, type, start, error, path, account */

static __thread int last_error;
static service list[MAX_SERVICES]; /* the file's services, read again by each call */
static char handles[MAX_HANDLES][256]; /* "" = free; "\1" = the manager; else a service name */

static int fail(int error) { last_error = error; return 0; }
static SC_HANDLE fail_handle(int error) { last_error = error; return NULL; }

static const char *state_file(const char *name, char *buf, size_t size)
{
    const char *dir = getenv("WINDOWS_HOSTS_STATE");
    char home[4096];
    if (!dir || !*dir) { snprintf(home, sizeof home, "%s/.windows-hosts", getenv("HOME") ? getenv("HOME") : "."); dir = home; }
    mkdir(dir, 0777);
    snprintf(buf, size, "%s/%s", dir, name);
    return buf;
}

static int load(void)
{
    char path[4200], line[FIELDS * 512];
    int n = 0;
    FILE *f = fopen(state_file("services.tsv", path, sizeof path), "r");
    if (!f) return 0;
    while (n < MAX_SERVICES && fgets(line, sizeof line, f)) {
        char *p = line;
        line[strcspn(line, "\n")] = 0;
        memset(&list[n], 0, sizeof list[n]);
        for (int i = 0; i < FIELDS && p; i++) {
            char *tab = strchr(p, '\t');
            if (tab) *tab = 0;
            snprintf(list[n].f[i], 512, "%s", p);
            p = tab ? tab + 1 : NULL;
        }
        n++;
    }
    fclose(f);
    return n;
}

static void save(int n)
{
    char path[4200];
    FILE *f = fopen(state_file("services.tsv", path, sizeof path), "w");
    if (!f) return;
    for (int i = 0; i < n; i++)
        for (int j = 0; j < FIELDS; j++) fprintf(f, "%s%c", list[i].f[j], j < FIELDS - 1 ? '\t' : '\n');
    fclose(f);
}

static int find(int n, const char *name)
{
    for (int i = 0; i < n; i++) if (!strcasecmp(list[i].f[0], name)) return i;
    return -1;
}

static SC_HANDLE new_handle(const char *name)
{
    for (int i = 0; i < MAX_HANDLES; i++)
        if (!handles[i][0]) { snprintf(handles[i], sizeof handles[i], "%s", name); return handles[i]; }
    return NULL;
}

static const char *handle_name(SC_HANDLE h)
{
    uintptr_t at = (uintptr_t)h - (uintptr_t)handles[0];
    return at < sizeof handles && at % sizeof handles[0] == 0 && *h ? h : NULL;
}
static int is_manager(SC_HANDLE h) { const char *s = handle_name(h); return s && !strcmp(s, "\1"); }

/* Boot and system start are for drivers only (service types 1 and 2); start types run 0..4, error 0..3. */
static int valid(unsigned type, unsigned start, unsigned error)
{
    if (start > 4 || error > 3 || !(type & 0x33)) return 0;
    return start > 1 || (type & 0x3);
}

static void set(char *field, const char *value) { if (value) snprintf(field, 512, "%s", value); }
static void set_number(char *field, unsigned value) { if (value != NO_CHANGE) snprintf(field, 512, "%u", value); }

int GetLastError(void) { return last_error; }

SC_HANDLE OpenSCManager(const char *machine, const char *database, int access)
{
    SC_HANDLE h = new_handle("\1");
    return h ? h : fail_handle(ERROR_INVALID_HANDLE);
}

SC_HANDLE OpenService(SC_HANDLE manager, const char *name, int access)
{
    if (!is_manager(manager)) return fail_handle(ERROR_INVALID_HANDLE);
    if (!name || find(load(), name) < 0) return fail_handle(ERROR_SERVICE_DOES_NOT_EXIST);
    return new_handle(name);
}

SC_HANDLE CreateService(SC_HANDLE manager, const char *name, const char *display, int access, int type, int start, int error,
                  const char *path, const char *group, const char *tag, const char *dependencies,
                  const char *account, const char *password)
{
    int n = load();
    if (!is_manager(manager)) return fail_handle(ERROR_INVALID_HANDLE);
    if (!name || !*name || !path || !*path || !valid(type, start, error) || n == MAX_SERVICES)
        return fail_handle(ERROR_INVALID_PARAMETER);
    if (find(n, name) >= 0) return fail_handle(ERROR_SERVICE_EXISTS);
    memset(&list[n], 0, sizeof list[n]);
    set(list[n].f[0], name);
    set(list[n].f[1], display ? display : name);
    set_number(list[n].f[2], type);
    set_number(list[n].f[3], start);
    set_number(list[n].f[4], error);
    set(list[n].f[5], path);
    set(list[n].f[6], account ? account : "LocalSystem");
    save(n + 1);
    return new_handle(name);
}

int ChangeServiceConfig(SC_HANDLE handle, unsigned type, unsigned start, unsigned error, const char *path,
                        const char *group, void *tag, const char *dependencies, const char *account,
                        const char *password, const char *display)
{
    int n = load(), i;
    const char *name = handle_name(handle);
    if (!name || is_manager(handle)) return fail(ERROR_INVALID_HANDLE);
    if ((i = find(n, name)) < 0) return fail(ERROR_SERVICE_DOES_NOT_EXIST);
    if (!valid(type != NO_CHANGE ? type : (unsigned)atoi(list[i].f[2]), start != NO_CHANGE ? start : (unsigned)atoi(list[i].f[3]),
               error != NO_CHANGE ? error : (unsigned)atoi(list[i].f[4])))
        return fail(ERROR_INVALID_PARAMETER);
    set_number(list[i].f[2], type);
    set_number(list[i].f[3], start);
    set_number(list[i].f[4], error);
    set(list[i].f[5], path);
    set(list[i].f[6], account);
    set(list[i].f[1], display);
    save(n);
    return 1;
}

int CloseServiceHandle(SC_HANDLE handle)
{
    if (!handle_name(handle)) return fail(ERROR_INVALID_HANDLE);
    handle[0] = 0;
    return 1;
}
