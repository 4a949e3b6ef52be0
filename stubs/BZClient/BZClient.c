/*
 * Stand-in for BZClient.dll, the sandboxing engine's native client library.
 *
 * The real engine is a driver and a service that cannot be had here. This plain stand-in keeps
 * its state under /Virtual so that the program's own code runs:
 *   /Virtual/engine.run    exists while the engine "runs" (BZC_EngineStart / BZC_EngineStop)
 *   /Virtual/Untrusted     folder of the untrusted trust group (id 2); /Virtual/Safe is group 1
 *   /Virtual/processes     "pid group" lines of the programs started by BZC_ShellExecute
 *   /Virtual/statistics    input: fourteen whitespace-separated counters for BZC_QueryStatistics
 * Built by the program's build into its output folder as an ELF shared object named BZClient.dll.
 * Return codes are BZAPI's: 0 success, 1 failure, 2 invalid params, 8 service down.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <pthread.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/types.h>
#include <sys/wait.h>
#include <unistd.h>

#define ERR_SUCCESS        0u
#define ERR_FAILURE        1u
#define ERR_INVALID_PARAMS 2u
#define ERR_SERVICE_DOWN   8u

#define EVENT_PROCESS_STARTED 1u
#define EVENT_PROCESS_ENDED   2u

#define ROOT       "/Virtual"
#define RUN_FLAG   ROOT "/engine.run"
#define PROCESSES  ROOT "/processes"
#define STATISTICS ROOT "/statistics"

/* A C# bool is a 4-byte int; a CharSet.Unicode string is UTF-16. */
typedef int32_t bzbool;
typedef void (*bz_callback)(uint32_t event, uint32_t pid, uint32_t group, const uint16_t *fileName);

static bz_callback session_callback;
static int session_open;

static int engine_running(void)
{
    return access(RUN_FLAG, F_OK) == 0;
}

static const char *group_dir(uint32_t group)
{
    if (group == 1) return ROOT "/Safe";
    if (group == 2) return ROOT "/Untrusted";
    return NULL;
}

/* UTF-16 from the managed side to a malloc'ed UTF-8 string. */
static char *utf8(const uint16_t *w)
{
    size_t n = 0, o = 0;
    if (!w) return strdup("");
    while (w[n]) n++;
    char *s = malloc(n * 3 + 1);
    for (size_t i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80) s[o++] = (char)c;
        else if (c < 0x800) { s[o++] = 0xC0 | (c >> 6); s[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { s[o++] = 0xE0 | (c >> 12); s[o++] = 0x80 | ((c >> 6) & 0x3F); s[o++] = 0x80 | (c & 0x3F); }
        else { s[o++] = 0xF0 | (c >> 18); s[o++] = 0x80 | ((c >> 12) & 0x3F); s[o++] = 0x80 | ((c >> 6) & 0x3F); s[o++] = 0x80 | (c & 0x3F); }
    }
    s[o] = 0;
    return s;
}

/*
 * Starts argv[0] (searched on PATH) with argv, its output dropped when quiet. Returns the pid, or -1 when the program cannot be
 * started: the child reports a failed exec through a pipe that closes on a successful one.
 */
static pid_t spawn(char *const argv[], int quiet)
{
    int fds[2], err = 0;
    if (pipe2(fds, O_CLOEXEC) != 0) return -1;
    pid_t pid = fork();
    if (pid < 0) { close(fds[0]); close(fds[1]); return -1; }
    if (pid == 0) {
        close(fds[0]);
        if (quiet) dup2(open("/dev/null", O_WRONLY), STDOUT_FILENO);
        execvp(argv[0], argv);
        err = errno;
        if (write(fds[1], &err, sizeof err) < 0) _exit(127);
        _exit(127);
    }
    close(fds[1]);
    ssize_t got = read(fds[0], &err, sizeof err);
    close(fds[0]);
    if (got > 0) { waitpid(pid, NULL, 0); return -1; }
    return pid;
}

/* Runs a helper program such as tar to its end; 1 when it exits with 0. */
static int run(char *const argv[])
{
    int status;
    pid_t pid = spawn(argv, 1);
    if (pid < 0 || waitpid(pid, &status, 0) != pid) return 0;
    return WIFEXITED(status) && WEXITSTATUS(status) == 0;
}

static void raise_event(uint32_t event, uint32_t pid, uint32_t group, const uint16_t *fileName)
{
    bz_callback cb = session_callback;
    if (session_open && cb) cb(event, pid, group, fileName);
}

/* The group of a pid listed in /Virtual/processes, or 0. */
static uint32_t listed_group(uint32_t pid)
{
    unsigned long p, g;
    uint32_t group = 0;
    FILE *f = fopen(PROCESSES, "r");
    if (!f) return 0;
    while (fscanf(f, "%lu %lu", &p, &g) == 2)
        if (p == pid) group = (uint32_t)g;
    fclose(f);
    return group;
}

static int alive(uint32_t pid)
{
    char path[64];
    snprintf(path, sizeof path, "/proc/%u/exe", pid);
    return kill((pid_t)pid, 0) == 0 && access(path, F_OK) == 0;
}

uint32_t BZC_IsBzActive(bzbool *bService, bzbool *bHelperModules, bzbool *bUserModule)
{
    *bService = *bHelperModules = engine_running();
    *bUserModule = session_open;
    return (*bService && *bHelperModules && *bUserModule) ? ERR_SUCCESS : ERR_FAILURE;
}

uint32_t BZC_EngineStart(void)
{
    mkdir(ROOT, 0755);
    mkdir(ROOT "/Untrusted", 0755);
    FILE *f = fopen(RUN_FLAG, "w");
    if (!f) return ERR_FAILURE;
    fclose(f);
    return ERR_SUCCESS;
}

uint32_t BZC_EngineStop(bzbool bBypassPassword)
{
    (void)bBypassPassword;
    if (unlink(RUN_FLAG) != 0 && errno != ENOENT) return ERR_FAILURE;
    return ERR_SUCCESS;
}

uint32_t BZC_UserSessionStartEx(bzbool bDoVirtAutorun, bz_callback callback)
{
    (void)bDoVirtAutorun;
    if (!engine_running()) return ERR_SERVICE_DOWN;
    session_callback = callback;
    session_open = 1;
    return ERR_SUCCESS;
}

uint32_t BZC_UserSessionStop(void)
{
    session_open = 0;
    session_callback = NULL;
    return ERR_SUCCESS;
}

uint32_t BZC_RefreshEngine(void)
{
    return engine_running() ? ERR_SUCCESS : ERR_SERVICE_DOWN;
}

uint32_t BZC_CreateSnapshot(uint32_t group, const uint16_t *wstrSnapshotFileName)
{
    const char *dir = group_dir(group);
    if (!dir || !wstrSnapshotFileName) return ERR_INVALID_PARAMS;
    char *file = utf8(wstrSnapshotFileName);
    char *argv[] = { "tar", "-cf", file, "-C", (char *)dir, ".", NULL };
    int ok = run(argv);
    free(file);
    return ok ? ERR_SUCCESS : ERR_FAILURE;
}

uint32_t BZC_RestoreSnapshot(uint32_t group, const uint16_t *wstrSnapshotFileName)
{
    const char *dir = group_dir(group);
    if (!dir || !wstrSnapshotFileName) return ERR_INVALID_PARAMS;
    char *file = utf8(wstrSnapshotFileName);
    if (access(file, R_OK) != 0) { free(file); return ERR_INVALID_PARAMS; }
    /* A file that tar cannot read is refused before the group's folder is emptied. */
    char *list[] = { "tar", "-tf", file, NULL };
    char *empty[] = { "find", (char *)dir, "-mindepth", "1", "-delete", NULL };
    char *unpack[] = { "tar", "-xf", file, "-C", (char *)dir, NULL };
    mkdir(ROOT, 0755);
    mkdir(dir, 0755);
    int ok = run(list) && run(empty) && run(unpack);
    free(file);
    return ok ? ERR_SUCCESS : ERR_FAILURE;
}

struct started {
    pid_t pid;
    uint32_t group;
    uint16_t *fileName;
};

static void *wait_for_end(void *arg)
{
    struct started *s = arg;
    waitpid(s->pid, NULL, 0);
    raise_event(EVENT_PROCESS_ENDED, (uint32_t)s->pid, s->group, s->fileName);
    free(s->fileName);
    free(s);
    return NULL;
}

uint32_t BZC_ShellExecute(const uint16_t *fileName, const uint16_t *strParams, uint32_t dwTrustGroupId,
                          uint32_t dwProcessFlags)
{
    (void)dwProcessFlags;
    if (!group_dir(dwTrustGroupId) || !fileName) return ERR_INVALID_PARAMS;

    /* The parameters are split on blanks into the program's arguments. */
    char *file = utf8(fileName), *params = utf8(strParams);
    char *argv[64];
    int argc = 0;
    argv[argc++] = file;
    for (char *tok = strtok(params, " \t"); tok && argc < 63; tok = strtok(NULL, " \t"))
        argv[argc++] = tok;
    argv[argc] = NULL;
    pid_t pid = spawn(argv, 0);
    free(file);
    free(params);
    if (pid < 0) return ERR_FAILURE;

    FILE *f = fopen(PROCESSES, "a");
    if (f) { fprintf(f, "%d %u\n", (int)pid, dwTrustGroupId); fclose(f); }
    raise_event(EVENT_PROCESS_STARTED, (uint32_t)pid, dwTrustGroupId, fileName);

    size_t n = 0;
    while (fileName[n]) n++;
    struct started *s = malloc(sizeof *s);
    s->pid = pid;
    s->group = dwTrustGroupId;
    s->fileName = malloc((n + 1) * sizeof(uint16_t));
    memcpy(s->fileName, fileName, (n + 1) * sizeof(uint16_t));
    pthread_t thread;
    if (pthread_create(&thread, NULL, wait_for_end, s) == 0)
        pthread_detach(thread);
    return ERR_SUCCESS;
}

uint32_t BZC_Processes_EnumVirt(uint32_t *PidList, uint32_t dwPidListCount)
{
    unsigned long p, g;
    uint32_t n = 0;
    if (!PidList || dwPidListCount == 0) return ERR_INVALID_PARAMS;
    FILE *f = fopen(PROCESSES, "r");
    if (f) {
        while (n + 1 < dwPidListCount && fscanf(f, "%lu %lu", &p, &g) == 2)
            if (alive((uint32_t)p)) PidList[++n] = (uint32_t)p;
        fclose(f);
    }
    PidList[0] = n;
    return ERR_SUCCESS;
}

uint32_t BZC_Processes_QueryFullInfoA(uint32_t dwPid, uint32_t *TrustGroupId, uint32_t *CodeInterpretor,
                                      uint32_t *ProcessFlags, char *szFileName)
{
    char path[64];
    uint32_t group = listed_group(dwPid);
    if (group == 0 || !alive(dwPid)) return ERR_FAILURE;
    snprintf(path, sizeof path, "/proc/%u/exe", dwPid);
    ssize_t len = readlink(path, szFileName, 4095);
    if (len < 0) return ERR_FAILURE;
    szFileName[len] = 0;
    *TrustGroupId = group;
    *CodeInterpretor = 0;
    *ProcessFlags = 0;
    return ERR_SUCCESS;
}

uint32_t BZC_QueryStatistics(uint32_t *c0, uint32_t *c1, uint32_t *c2, uint32_t *c3, uint32_t *c4, uint32_t *c5,
                             uint32_t *c6, uint32_t *t0, uint32_t *t1, uint32_t *t2, uint32_t *t3, uint32_t *t4,
                             uint32_t *t5, uint32_t *t6)
{
    uint32_t *counters[14] = { c0, c1, c2, c3, c4, c5, c6, t0, t1, t2, t3, t4, t5, t6 };
    unsigned long value;
    int i = 0;
    FILE *f = fopen(STATISTICS, "r");
    if (f) {
        for (; i < 14 && fscanf(f, "%lu", &value) == 1; i++)
            *counters[i] = (uint32_t)value;
        fclose(f);
    }
    for (; i < 14; i++)
        *counters[i] = 0;
    return ERR_SUCCESS;
}

uint32_t BZC_SaveStatistics(void)
{
    return ERR_SUCCESS;
}

uint32_t BZC_GetUninstallPrograms(uint32_t dwTrustGroupId, const uint16_t *hkcuRegPath)
{
    /* The entries themselves are the stand-in's input: HKCU\<hkcuRegPath>\BzUninstallers. */
    (void)hkcuRegPath;
    return group_dir(dwTrustGroupId) ? ERR_SUCCESS : ERR_INVALID_PARAMS;
}

uint32_t BZC_SurfOutsideBZ(void)
{
    char *browser = getenv("BROWSER");
    if (!browser || !*browser) return ERR_FAILURE;
    char *argv[] = { browser, NULL };
    return spawn(argv, 0) < 0 ? ERR_FAILURE : ERR_SUCCESS;
}
