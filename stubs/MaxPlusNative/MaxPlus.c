/*
 * Stand-in for the host's native scripting library "MaxPlus" (the native side of 023's
 * MaxPlusPINVOKE), for running the bridge's (025) script generation on Linux without the host.
 * Only the entry points that generating a plug-in script (Wrapper.Compile without evaluation)
 * reaches are exported: the two name checks ViperToMAXScript.ToMAXScriptIdentifier asks the host,
 * and the file mutex Wrapper.Compile holds while it writes the script. Names arrive as UTF-16
 * (LPWStr); the script language ignores case. The reserved words are the documented keywords of
 * the host's scripting language; the read-only globals are a few of its constants. The file mutex
 * is a name derived from the file's path, held by binding it as an abstract socket address, so
 * writers of one path wait for each other across threads and processes, and a dead process leaves
 * no lock and no file behind.
 * Not the host's code. Built into libMaxPlus.so, which .NET loads for [DllImport("MaxPlus")].
 */
#include <errno.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/un.h>
#include <time.h>
#include <unistd.h>

static const char *const keywords[] = {
    "about", "and", "animate", "as", "at", "by", "case", "catch", "collect", "continue",
    "coordsys", "do", "else", "exit", "fn", "for", "from", "function", "global", "if", "in",
    "local", "macroscript", "mapped", "max", "not", "of", "off", "on", "or", "parameters",
    "persistent", "plugin", "rcmenu", "return", "rollout", "set", "struct", "then", "throw",
    "to", "tool", "try", "undo", "utility", "when", "where", "while", "with", NULL
};

static const char *const read_only_globals[] = {
    "true", "false", "undefined", "unsupplied", "ok", "pi", "e", NULL
};

/* Compares a UTF-16 name with an ASCII word, ignoring ASCII case. */
static int name_equals(const uint16_t *name, const char *word)
{
    for (; *name && *word; ++name, ++word)
    {
        uint16_t c = *name;
        if (c >= 'A' && c <= 'Z')
            c += 'a' - 'A';
        if (c != (uint16_t)(unsigned char)*word)
            return 0;
    }
    return *name == 0 && *word == 0;
}

static int in_list(const uint16_t *name, const char *const *list)
{
    if (name == NULL)
        return 0;
    for (; *list; ++list)
        if (name_equals(name, *list))
            return 1;
    return 0;
}

/* bool results are marshalled as 4-byte BOOL. */
int CSharp_Core_IsMAXScriptParserKeyword(const uint16_t *var_name)
{
    return in_list(var_name, keywords);
}

/* A global can be assigned unless it is empty, a reserved word or a read-only constant. */
int CSharp_Core_IsGlobalVariableNameSettable(const uint16_t *var_name)
{
    if (var_name == NULL || *var_name == 0)
        return 0;
    return !in_list(var_name, keywords) && !in_list(var_name, read_only_globals);
}

/* ---- FileMutexObject ---- */

#define INFINITE_TIME 0xFFFFFFFFu

typedef struct
{
    int fd;
    int acquired;
} FileMutex;

unsigned int CSharp_FileMutexObject_INFINITE_TIME_get(void)
{
    return INFINITE_TIME;
}

static FileMutex *file_mutex_new(const uint16_t *file_name, unsigned int time_out)
{
    FileMutex *m = calloc(1, sizeof *m);
    if (m == NULL)
        return NULL;

    /* The mutex's name is FNV-1a of the UTF-16 path, bound as an abstract socket address:
       only one socket holds a name at a time, and closing it (or the process ending) frees it. */
    uint64_t hash = 14695981039346656037ull;
    for (const uint16_t *c = file_name; c && *c; ++c)
    {
        hash = (hash ^ (*c & 0xFF)) * 1099511628211ull;
        hash = (hash ^ (*c >> 8)) * 1099511628211ull;
    }
    struct sockaddr_un addr;
    memset(&addr, 0, sizeof addr);
    addr.sun_family = AF_UNIX;
    int n = snprintf(addr.sun_path + 1, sizeof addr.sun_path - 1, "MaxPlusFileMutex-%016llx", (unsigned long long)hash);
    socklen_t len = (socklen_t)(offsetof(struct sockaddr_un, sun_path) + 1 + n);

    m->fd = socket(AF_UNIX, SOCK_STREAM | SOCK_CLOEXEC, 0);
    if (m->fd < 0)
        return m;

    /* Waits in 10 ms steps; INFINITE_TIME waits until the name is free. */
    for (unsigned int waited = 0;; waited += 10)
    {
        if (bind(m->fd, (struct sockaddr *)&addr, len) == 0)
        {
            m->acquired = 1;
            break;
        }
        if (errno != EADDRINUSE || (time_out != INFINITE_TIME && waited >= time_out))
            break;
        struct timespec step = { 0, 10 * 1000 * 1000 };
        nanosleep(&step, NULL);
    }
    return m;
}

/* The one-argument constructor waits without a time limit. */
void *CSharp_new_FileMutexObject__SWIG_1(const uint16_t *file_name)
{
    return file_mutex_new(file_name, INFINITE_TIME);
}

/* The mutex is the whole object, so its base (Wrapper) pointer is the same pointer. */
void *CSharp_FileMutexObject_SWIGUpcast(void *p)
{
    return p;
}

/* Deleting releases the mutex if it is still held. */
void CSharp_delete_FileMutexObject(FileMutex *m)
{
    if (m == NULL)
        return;
    if (m->fd >= 0)
        close(m->fd);
    free(m);
}
