/*
 * libamclnutl stand-in: the viewer's utility calls (arrays, messages, folders, service records
 * and logs) over the in-process monitor stand-in that libamclient holds (see amstate.h).
 */
#include "amstate.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>
#include <dirent.h>
#include <fnmatch.h>
#include <limits.h>
#include <sys/stat.h>
#include <unistd.h>

void am_disconnect(void *clientHandle);                /* libamclient */
int rpc_broker_count(void);                            /* librpc */
const char *rpc_broker(int index, int part);

/* Texts for every AMLibStatus code; %s takes the caller's argument (a file path or folder). */
static const struct { unsigned code; const char *text; } messages[] = {
    { 218107904u, "The operation completed successfully." },
    { 218107905u, "The file %s could not be read." },
    { 218107906u, "The file %s could not be written." },
    { 218107907u, "No permission to access the file %s." },
    { 218107908u, "The file %s does not exist." },
    { 218107909u, "The file %s has a syntax error." },
    { 218107910u, "A configuration record is not valid." },
    { 218107911u, "An invalid argument was given." },
    { 218107912u, "Out of memory." },
    { 218107913u, "The file %s could not be opened." },
    { 218107914u, "An undefined error occurred." },
    { 218107915u, "The server type is not valid." },
    { 218107916u, "An invalid option was given." },
    { 218107917u, "Logging started." },
    { 218107918u, "Logging stopped." },
    { 218107919u, "The service is in an invalid state." },
    { 218107920u, "An invalid port was specified." },
    { 218107921u, "The log file %s is not valid." },
    { 218107922u, "The password is not valid." },
    { 218107923u, "The configuration file %s is not valid." },
    { 218107924u, "The connection failed." },
    { 218107925u, "Authentication failed." },
    { 218107926u, "The network is not initialized." },
    { 218107927u, "The network is down." },
    { 218107928u, "A network failure occurred." },
    { 218107929u, "The network could not be initialized." },
    { 218107930u, "The current folder could not be read." },
    { 218107931u, "A temporary file could not be created." },
    { 218107932u, "The port is not available." },
    { 218107933u, "The TCP environment could not be set." },
    { 218107934u, "A DCE session could not be opened." },
    { 218107935u, "A signal was received." },
    { 218107936u, "The monitor is shutting down." },
    { 218107937u, "The file %s could not be closed." },
    { 218107938u, "A pipe could not be created." },
    { 218107939u, "The folder %s could not be opened." },
    { 218107940u, "A TCP transport error occurred." },
    { 218107941u, "A DCE transport error occurred." },
    { 218107942u, "The node type is not valid." },
    { 218107943u, "Illegal assignment." },
    { 218107944u, "Warning: invalid pointer." },
    { 218107945u, "DCE is not supported." },
    { 218107946u, "A DCE runtime error occurred." },
    { 218107947u, "The DAP file buffer is not valid." },
    { 218107948u, "The host was not found." },
    { 218107949u, "The service cannot reregister." },
    { 218107950u, "Reregistration failed." },
    { 218107951u, "The node was not found." },
    { 218107952u, "No log is available for this service." },
    { 218107953u, "The TCP library version is not supported." },
    { 218107954u, "The TCP library was not found." },
    { 218107955u, "A thread could not be created." },
    { 218107956u, "The ODE library was not found." },
    { 218107957u, "The ODE library version is not supported." },
    { 218107958u, "The DCE library was not found." },
    { 218107959u, "The RPC type is not valid." },
    { 218107960u, "The connection to the monitor failed." },
    { 218107961u, "The node information is incomplete." },
    { 218107962u, "The start time is not valid." },
    { 218107963u, "Memory tracking: %s" },
    { 218107964u, "The integrity check failed." },
    { 218107965u, "Encryption failed." },
    { 218107966u, "Decryption failed." },
    { 218107967u, "The name service is not active." },
    { 218107968u, "The DCE login failed." },
    { 218107969u, "The server principal could not be read." },
    { 218107970u, "The authentication information could not be set." },
    { 218169350u, "The password is too short." },
    { 218238976u, "No path was given." },
    { 218238977u, "No resource is allocated." },
    { 218238978u, "The configuration %s has not been saved." },
    { 218238979u, "The configuration %s is already open." },
    { 218238980u, "The file %s is not a configuration." },
    { 218238981u, "The file %s already exists." },
    { 218238982u, "The configuration %s is loaded." },
    { 218238983u, "The configuration %s is of the wrong type." },
    { 218238984u, "The password for %s is wrong." },
    { 218238985u, "The configuration %s is locked." },
    { 218238986u, "There is no session for %s." },
    { 218238987u, "A resource is allocated." },
    { 218238988u, "The broker was not found." },
    { 218238989u, "The service was not found." },
    { 218238990u, "The server instance was not found." },
    { 218238991u, "A database error occurred." },
    { 218238992u, "The service already exists." },
    { 218238993u, "The broker already exists." },
    { 218238994u, "The server is not registered." },
    { 218238995u, "The server is already registered." },
    { 218238996u, "The configuration %s is not open." },
    { 218238997u, "The search key is not valid." },
    { 218238998u, "Data for the search key is missing." },
    { 218238999u, "The server is active." },
    { 218239000u, "No match in the configuration." },
    { 218239001u, "The configuration %s is not loaded." },
    { 218239002u, "The configuration %s is already loaded." },
    { 218239003u, "The agent command failed." },
    { 218239004u, "The time last verified is not valid." },
    { 218239005u, "No agent is in the list." },
    { 218239006u, "The agent failed to add the instance record." },
    { 218239007u, "The instance record was not found in the agent." },
    { 218239008u, "The service is active." },
    { 218239009u, "The instance is active." },
    { 218234914u, "The configuration %s is unloading." },
    { 218239011u, "The configuration %s is active." },
    { 218239012u, "The ping failed." },
    { 218239013u, "The ping failed: the service is busy." },
    { 218239014u, "The ping failed: the dedicated server is at its maximum." },
    { 218239015u, "The ping failed: the service is not bound." },
    { 218239016u, "A program error occurred." },
    { 218234921u, "No password file is set." },
    { 218234922u, "The password file does not exist." },
    { 218234923u, "The password file cannot be read." },
    { 218234924u, "The password file cannot be written." },
    { 218234925u, "The password could not be changed." },
    { 218234926u, "No user name is set." },
    { 218234927u, "The broker could not be updated." },
    { 218234928u, "The DCE password could not be updated." },
    { 218234929u, "The broker key is not valid." },
    { 218234930u, "The RPC mode is not valid." },
    { 218234931u, "The server arguments are not valid." },
    { 218234932u, "The event command failed to run." },
    { 218234933u, "No DCE user name is set." },
};

/* The viewer's message buffers hold 256 characters. */
#define MESSAGE_SIZE 256

void amUtilGetErrorMessage(unsigned code, char *message)
{
    size_t i;
    for (i = 0; i < sizeof messages / sizeof messages[0]; i++)
        if (messages[i].code == code) {
            snprintf(message, MESSAGE_SIZE, "%s", messages[i].text);
            return;
        }
    snprintf(message, MESSAGE_SIZE, "Unknown status %u.", code);
}

/* ---------- arrays ---------- */

int amUtilGetArraySize(am_array *a)
{
    return a != NULL ? a->size : 0;
}

int amUtilGetElementWidth(am_array *a, int index)
{
    size_t n = strlen(am_array_get(a, index));
    return n > 0 ? (int)n + 1 : 0;
}

void amUtilGetArrayElement(am_array *a, int index, char *output)
{
    strcpy(output, am_array_get(a, index));
}

void amUtilSetArrayElement(const char *data, am_array *a, int index)
{
    am_array_set(a, index, data);
}

void amUtilReleaseArray(am_array *a, int count)
{
    am_array_free(a);
}

/* ---------- monitor ---------- */

void amUtilClientDisconnectFromMonitor(void *clientHandle, int forceClose, unsigned *status)
{
    if (clientHandle == NULL) {
        *status = AM_NO_SESSION;
        return;
    }
    am_disconnect(clientHandle);
    *status = AM_OK;
}

/* One monitor per DCE_BROKER entry of the environment that dce_setenv read. */
int amUtilGetMonitorList(void **pHosts, void **pPorts, unsigned mode)
{
    int i, n = rpc_broker_count();
    am_array *hosts = am_array_new(n), *ports = am_array_new(n);
    for (i = 0; i < n; i++) {
        am_array_set(hosts, i, rpc_broker(i, 0));
        am_array_set(ports, i, rpc_broker(i, 1));
    }
    *pHosts = hosts;
    *pPorts = ports;
    return n;
}

/*
 * Where the user's own options begin in a start command "name -e env [-p port] options": after
 * the command name and its -e / -p pairs; the length when there are none.
 */
int amUtilFindExtraArgs(const char *cmdLine)
{
    const char *p = cmdLine;
    int first = 1;
    for (;;) {
        const char *word;
        while (isspace((unsigned char)*p))
            p++;
        word = p;
        if (*p == '\0' || (!first && !(p[0] == '-' && (p[1] == 'e' || p[1] == 'p')
                && (p[2] == '\0' || isspace((unsigned char)p[2])))))
            return (int)(word - cmdLine);
        while (*p != '\0' && !isspace((unsigned char)*p))
            p++;
        if (!first) {               /* the option's value */
            while (isspace((unsigned char)*p))
                p++;
            while (*p != '\0' && !isspace((unsigned char)*p))
                p++;
        }
        first = 0;
    }
}

/* ---------- folders ---------- */

static int by_name(const void *a, const void *b)
{
    return strcmp(*(char *const *)a, *(char *const *)b);
}

static am_array *sorted(char **names, int n)
{
    am_array *a = am_array_new(n);
    int i;
    qsort(names, n, sizeof(char *), by_name);
    for (i = 0; i < n; i++) {
        am_array_set(a, i, names[i]);
        free(names[i]);
    }
    free(names);
    return a;
}

/*
 * Lists a folder of this machine: the directory given, else the drive's root, else the current
 * folder. path gets its absolute path (the viewer's buffer holds 256 characters), pDirList its
 * folders (with ".." below the root) and pFileList its files that match the filter.
 */
void amUtilClientGetFiles(void *clientHandle, const char *driveLetter, const char *directory,
    const char *fileFilter, char *path, void **pDrives, void **pDirList, void **pFileList,
    unsigned *status)
{
    char real[PATH_MAX], full[PATH_MAX + 256];
    const char *dir = directory != NULL && *directory ? directory
        : driveLetter != NULL && *driveLetter ? "/" : ".";
    char **dirs = NULL, **files = NULL;
    int ndirs = 0, nfiles = 0;
    struct dirent *e;
    struct stat st;
    DIR *d;
    *pDrives = *pDirList = *pFileList = NULL;
    if (realpath(dir, real) == NULL || (d = opendir(real)) == NULL) {
        *status = AM_FILE_NOEXIST;
        return;
    }
    while ((e = readdir(d)) != NULL) {
        if (strcmp(e->d_name, ".") == 0 || (strcmp(e->d_name, "..") == 0 && strcmp(real, "/") == 0))
            continue;
        snprintf(full, sizeof full, "%s/%s", real, e->d_name);
        if (stat(full, &st) != 0)
            continue;
        if (S_ISDIR(st.st_mode)) {
            dirs = realloc(dirs, (ndirs + 1) * sizeof(char *));
            dirs[ndirs++] = strdup(e->d_name);
        } else if (fileFilter == NULL || *fileFilter == '\0' || fnmatch(fileFilter, e->d_name, 0) == 0) {
            files = realloc(files, (nfiles + 1) * sizeof(char *));
            files[nfiles++] = strdup(e->d_name);
        }
    }
    closedir(d);
    snprintf(path, 256, "%s", real);
    *pDrives = am_array_new(1);
    am_array_set(*pDrives, 0, "/");
    *pDirList = sorted(dirs, ndirs);
    *pFileList = sorted(files, nfiles);
    *status = AM_OK;
}

/* ---------- service records ---------- */

void amUtilClientSetServiceData(void *clientHandle, const char *cfgFile, char *uuid,
    am_array *instVector, am_array *instFileVector, unsigned *status)
{
    am_set_record(am_find_config(cfgFile), uuid, 1, instVector, instFileVector, status);
}

void amUtilClientSetServerInstanceData(void *clientHandle, const char *cfgFile, char *uuid,
    am_array *instVector, am_array *instFileVector, unsigned *status)
{
    am_set_record(am_find_config(cfgFile), uuid, 0, instVector, instFileVector, status);
}

/* ServerFile.MAXSIZE: the size of the viewer's log buffer. */
#define LOG_SIZE 29000

/* The text of the service's log (LOG, 0) or error file (ERR, 1); its last part when longer. */
void amUtilClientGetServerFile(void *clientHandle, const char *cfgFile, const char *uuid,
    int logType, char *logOutput, unsigned *status)
{
    am_record *r = am_find_record(am_find_config(cfgFile), uuid, -1);
    char path[PATH_MAX];
    const char *name;
    FILE *f;
    long size;
    size_t n;
    *logOutput = '\0';
    if (r == NULL) {
        *status = AM_NO_INSTANCE;
        return;
    }
    name = logType == 0 ? r->file[F_LOG] : r->attr[A_ERRFILENAME];
    if (name == NULL) {
        *status = AM_NO_LOG_AVAIL;
        return;
    }
    am_service_path(r, logType == 0 ? NULL : r->attr[A_ERRFILEDIR], name, path, sizeof path);
    if ((f = fopen(path, "r")) == NULL) {
        *status = AM_NO_LOG_AVAIL;
        return;
    }
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    fseek(f, size >= LOG_SIZE ? size - (LOG_SIZE - 1) : 0, SEEK_SET);
    n = fread(logOutput, 1, LOG_SIZE - 1, f);
    logOutput[n] = '\0';
    fclose(f);
    *status = AM_OK;
}
