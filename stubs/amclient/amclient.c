/*
 * libamclient stand-in: an in-process stand-in of the service monitor (see amstate.h). It keeps
 * the configurations in memory while they are open or loaded and reads and writes them as files
 * at the paths the viewer gives.
 */
#include "amstate.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>
#include <unistd.h>
#include <netdb.h>

typedef struct {
    char *host;
    unsigned port;
    char **uuids;                   /* snapshot of the last identifier list */
    int count, pos;
} am_conn;

static am_config *configs;
static unsigned uuidCounter;

/* ---------- arrays ---------- */

am_array *am_array_new(int size)
{
    am_array *a = malloc(sizeof *a);
    a->size = size;
    a->items = calloc(size > 0 ? size : 1, sizeof(char *));
    return a;
}

void am_array_free(am_array *a)
{
    int i;
    if (a == NULL)
        return;
    for (i = 0; i < a->size; i++)
        free(a->items[i]);
    free(a->items);
    free(a);
}

void am_str_set(char **slot, const char *value)
{
    free(*slot);
    *slot = (value != NULL && *value) ? strdup(value) : NULL;
}

void am_array_set(am_array *a, int index, const char *value)
{
    if (a != NULL && index >= 0 && index < a->size)
        am_str_set(&a->items[index], value);
}

const char *am_array_get(const am_array *a, int index)
{
    if (a == NULL || index < 0 || index >= a->size || a->items[index] == NULL)
        return "";
    return a->items[index];
}

static am_array *record_vector(char **values, int size)
{
    am_array *a = am_array_new(size);
    int i;
    for (i = 0; i < size; i++)
        am_array_set(a, i, values[i]);
    return a;
}

/* ---------- configurations ---------- */

static void set_password(char **slot, const char *password)
{
    free(*slot);
    *slot = password != NULL ? strdup(password) : NULL;
}

am_config *am_find_config(const char *path)
{
    am_config *c;
    for (c = configs; c != NULL; c = c->next)
        if (path != NULL && strcmp(c->path, path) == 0)
            return c;
    return NULL;
}

static void free_record(am_record *r)
{
    int i;
    for (i = 0; i < AM_ATTRS; i++)
        free(r->attr[i]);
    for (i = 0; i < AM_FILEDATAS; i++)
        free(r->file[i]);
    free(r);
}

static void drop_config(am_config *c)
{
    am_config **p;
    for (p = &configs; *p != NULL; p = &(*p)->next)
        if (*p == c) {
            *p = c->next;
            break;
        }
    while (c->records != NULL) {
        am_record *r = c->records;
        c->records = r->next;
        free_record(r);
    }
    free(c->path);
    free(c->password);
    free(c);
}

static am_record *append_record(am_config *c, int broker)
{
    am_record *r = calloc(1, sizeof *r), **p;
    r->broker = broker;
    am_str_set(&r->file[F_FILETYPE], "ENV");
    for (p = &c->records; *p != NULL; p = &(*p)->next)
        ;
    *p = r;
    return r;
}

/* Values are written one a line, so '\' and newlines are escaped. */
static void write_value(FILE *f, char kind, int index, const char *v)
{
    if (v == NULL)
        return;
    fprintf(f, "%c %d ", kind, index);
    for (; *v; v++) {
        if (*v == '\\')
            fputs("\\\\", f);
        else if (*v == '\n')
            fputs("\\n", f);
        else
            fputc(*v, f);
    }
    fputc('\n', f);
}

static void unescape(char *s)
{
    char *d = s;
    for (; *s; s++, d++) {
        if (*s == '\\' && s[1] != '\0') {
            s++;
            *d = *s == 'n' ? '\n' : *s;
        } else
            *d = *s;
    }
    *d = '\0';
}

/*
 * The file format: a first line "AMCONFIG"; "LOCK <password>" when locked; then each record as
 * "BROKER" or "INSTANCE" followed by "A <slot> <value>" and "F <slot> <value>" lines.
 */
static unsigned write_config(const am_config *c, const char *path)
{
    const am_record *r;
    int i;
    FILE *f = fopen(path, "w");
    if (f == NULL)
        return AM_FWRITE_FAILED;
    fputs("AMCONFIG\n", f);
    if (c->password != NULL)
        fprintf(f, "LOCK %s\n", c->password);
    for (r = c->records; r != NULL; r = r->next) {
        fputs(r->broker ? "BROKER\n" : "INSTANCE\n", f);
        for (i = 0; i < AM_ATTRS; i++)
            write_value(f, 'A', i, r->attr[i]);
        for (i = 1; i < AM_FILEDATAS; i++)
            write_value(f, 'F', i, r->file[i]);
    }
    return fclose(f) == 0 ? AM_OK : AM_FWRITE_FAILED;
}

static unsigned read_config(am_config *c)
{
    char line[8192];
    am_record *r = NULL;
    FILE *f = fopen(c->path, "r");
    if (f == NULL)
        return AM_FILE_NOEXIST;
    if (fgets(line, sizeof line, f) == NULL || strcmp(line, "AMCONFIG\n") != 0) {
        fclose(f);
        return AM_NOT_CONFIG;
    }
    while (fgets(line, sizeof line, f) != NULL) {
        char kind;
        int index, offset = 0;
        line[strcspn(line, "\n")] = '\0';
        if (strncmp(line, "LOCK ", 5) == 0)
            set_password(&c->password, line + 5);
        else if (strcmp(line, "BROKER") == 0 || strcmp(line, "INSTANCE") == 0)
            r = append_record(c, line[0] == 'B');
        else if (r != NULL && sscanf(line, "%c %d %n", &kind, &index, &offset) == 2 && offset > 0) {
            unescape(line + offset);
            if (kind == 'A' && index >= 0 && index < AM_ATTRS)
                am_str_set(&r->attr[index], line + offset);
            else if (kind == 'F' && index > 0 && index < AM_FILEDATAS)
                am_str_set(&r->file[index], line + offset);
        } else if (line[0] != '\0') {
            fclose(f);
            return AM_SYNTAX_ERROR;
        }
    }
    fclose(f);
    return AM_OK;
}

static am_config *new_config(const char *path)
{
    am_config *c = calloc(1, sizeof *c);
    c->path = strdup(path);
    c->next = configs;
    configs = c;
    return c;
}

/* ---------- records ---------- */

am_record *am_find_record(am_config *c, const char *uuid, int broker)
{
    am_record *r;
    for (r = c != NULL ? c->records : NULL; r != NULL; r = r->next)
        if ((broker < 0 || r->broker == broker) && r->attr[A_UUID] != NULL
            && uuid != NULL && strcmp(r->attr[A_UUID], uuid) == 0)
            return r;
    return NULL;
}

static void stamp(char **slot)
{
    char buf[32];
    time_t now = time(NULL);
    strftime(buf, sizeof buf, "%Y/%m/%d %H:%M:%S", localtime(&now));
    am_str_set(slot, buf);
}

static void set_status(am_record *r, int state)
{
    char buf[16];
    snprintf(buf, sizeof buf, "%d", state);
    am_str_set(&r->attr[A_STATUS], buf);
}

/* A relative file name of a service is taken from its start folder. */
void am_service_path(const am_record *r, const char *dir, const char *name, char *out, size_t n)
{
    if (dir == NULL || *dir == '\0')
        dir = r->attr[A_STARTDIR];
    if (name[0] == '/' || dir == NULL || *dir == '\0')
        snprintf(out, n, "%s", name);
    else
        snprintf(out, n, "%s%s%s", dir, dir[strlen(dir) - 1] == '/' ? "" : "/", name);
}

/* Adds a line to the service's log (file data LOG), if it has one. */
static void log_line(const am_record *r, const char *what)
{
    char path[4096], when[32];
    time_t now = time(NULL);
    FILE *f;
    if (r->file[F_LOG] == NULL)
        return;
    am_service_path(r, NULL, r->file[F_LOG], path, sizeof path);
    if ((f = fopen(path, "a")) == NULL)
        return;
    strftime(when, sizeof when, "%Y/%m/%d %H:%M:%S", localtime(&now));
    fprintf(f, "%s %s\n", when, what);
    fclose(f);
}

static void start_record(am_record *r)
{
    char pid[16];
    snprintf(pid, sizeof pid, "%u", (unsigned)getpid() + ++uuidCounter);
    set_status(r, ST_STARTED);
    am_str_set(&r->attr[A_PID], pid);
    stamp(&r->attr[A_STARTTIME]);
    stamp(&r->attr[A_TIMELASTPINGED]);
    log_line(r, "STARTED");
}

/* Slots that the monitor owns and an edit leaves as they are. */
static int monitor_owned(int slot)
{
    switch (slot) {
    case 4: case 11: case 13: case 14: case 15: case 16: case 17:
    case 18: case 19: case 20: case 22: case 23: case 30:
        return 1;
    }
    return 0;
}

/*
 * An empty uuid creates a record and writes its new UUID back; otherwise the record it names
 * gets the slots the viewer edits.
 */
void am_set_record(am_config *c, char *uuid, int broker,
    const am_array *attrs, const am_array *files, unsigned *status)
{
    am_record *r;
    int i;
    if (c == NULL) {
        *status = AM_NO_CONFIG;
        return;
    }
    if (uuid == NULL || *uuid == '\0') {
        char id[40];
        r = append_record(c, broker);
        for (i = 0; i < AM_ATTRS; i++)
            am_str_set(&r->attr[i], am_array_get(attrs, i));
        snprintf(id, sizeof id, "%08lx-%04x-%04x-%04x-%012lx", (unsigned long)time(NULL),
            (unsigned)getpid() & 0xffff, ++uuidCounter & 0xffff, (unsigned)rand() & 0xffff,
            (unsigned long)rand());
        am_str_set(&r->attr[A_UUID], id);
        am_str_set(&r->attr[17], "0");
        am_str_set(&r->attr[18], "0");
        am_str_set(&r->attr[19], "0");
        set_status(r, ST_NEW);
        if (c->loaded)
            start_record(r);
        if (uuid != NULL)
            strcpy(uuid, id);
    } else if ((r = am_find_record(c, uuid, broker)) == NULL) {
        *status = broker ? AM_NO_BROKER : AM_NO_INSTANCE;
        return;
    } else {
        for (i = 0; i < AM_ATTRS; i++)
            if (!monitor_owned(i))
                am_str_set(&r->attr[i], am_array_get(attrs, i));
    }
    for (i = 1; i < AM_FILEDATAS; i++)
        am_str_set(&r->file[i], am_array_get(files, i));
    *status = AM_OK;
}

/* ---------- connection ---------- */

void amClientConnectToMonitor(unsigned rpcType, const char *hostname, unsigned port,
    const char *username, const char *clientHost, const char *monPasswd,
    void **clientHandle, unsigned *status)
{
    struct addrinfo *info = NULL;
    am_conn *conn;
    *clientHandle = NULL;
    if (port == 0 || port > 65535) {
        *status = AM_INVALID_PORT;
        return;
    }
    if (hostname == NULL || getaddrinfo(hostname, NULL, NULL, &info) != 0) {
        *status = AM_HOST_NOT_FOUND;
        return;
    }
    freeaddrinfo(info);
    conn = calloc(1, sizeof *conn);
    conn->host = strdup(hostname);
    conn->port = port;
    *clientHandle = conn;
    *status = AM_OK;
}

/* Called by libamclnutl's amUtilClientDisconnectFromMonitor. */
void am_disconnect(void *clientHandle)
{
    am_conn *conn = clientHandle;
    int i;
    for (i = 0; i < conn->count; i++)
        free(conn->uuids[i]);
    free(conn->uuids);
    free(conn->host);
    free(conn);
}

/* ---------- configuration commands ---------- */

void amClientNewConfiguration(void *clientHandle, unsigned configType, const char *cfgFile,
    unsigned *status)
{
    am_config *c;
    if (am_find_config(cfgFile) != NULL || access(cfgFile, F_OK) == 0) {
        *status = AM_FILE_EXISTS;
        return;
    }
    c = new_config(cfgFile);
    if ((*status = write_config(c, cfgFile)) != AM_OK)
        drop_config(c);
}

void amClientOpenConfiguration(void *clientHandle, const char *cfgFile, unsigned *configType,
    int *isActive, int *isLocked, void **pEvtCmdList, void **pBindings, unsigned *status)
{
    am_config *c = am_find_config(cfgFile);
    *configType = 1;                /* FileType.ENV */
    *isActive = *isLocked = 0;
    *pEvtCmdList = *pBindings = NULL;
    if (c == NULL) {
        c = new_config(cfgFile);
        if ((*status = read_config(c)) != AM_OK) {
            drop_config(c);
            return;
        }
    }
    *isActive = c->loaded;
    *isLocked = c->password != NULL;
    *status = AM_OK;
}

/* A loaded configuration stays with the monitor: CONFIG_ACTIVE, then released. */
void amClientCloseConfiguration(void *clientHandle, const char *cfgFile, int forceClose,
    unsigned *status)
{
    am_config *c = am_find_config(cfgFile);
    if (c == NULL)
        *status = AM_NO_CONFIG;
    else if (c->loaded && !forceClose)
        *status = AM_CONFIG_ACTIVE;
    else {
        drop_config(c);
        *status = AM_OK;
    }
}

void amClientReleaseActiveConfiguration(void *clientHandle, const char *cfgFile, unsigned *status)
{
    *status = am_find_config(cfgFile) != NULL ? AM_OK : AM_NO_CONFIG;
}

void amClientSaveConfiguration(void *clientHandle, const char *cfgFile, unsigned *status)
{
    am_config *c = am_find_config(cfgFile);
    *status = c == NULL ? AM_NO_CONFIG : write_config(c, cfgFile);
}

void amClientSaveConfigurationAs(void *clientHandle, const char *oldCfgFile,
    const char *newCfgFile, unsigned *status)
{
    am_config *c = am_find_config(oldCfgFile);
    if (c == NULL) {
        *status = AM_NO_CONFIG;
        return;
    }
    if ((*status = write_config(c, newCfgFile)) == AM_OK) {
        free(c->path);
        c->path = strdup(newCfgFile);
    }
}

void amClientGetActiveConfigurations(void *clientHandle, void **pConfigs, unsigned *status)
{
    am_config *c;
    am_array *a;
    int n = 0;
    for (c = configs; c != NULL; c = c->next)
        n += c->loaded;
    a = am_array_new(n);
    n = 0;
    for (c = configs; c != NULL; c = c->next)
        if (c->loaded)
            am_array_set(a, n++, c->path);
    *pConfigs = a;
    *status = AM_OK;
}

void amClientLoadConfiguration(void *clientHandle, const char *cfgFile, unsigned *status)
{
    am_config *c = am_find_config(cfgFile);
    am_record *r;
    if (c == NULL) {
        *status = AM_NO_CONFIG;
        return;
    }
    if (c->loaded) {
        *status = AM_FILE_ALREADY_ACTIVE;
        return;
    }
    c->loaded = 1;
    for (r = c->records; r != NULL; r = r->next)
        start_record(r);
    *status = AM_OK;
}

void amClientUnloadConfiguration(void *clientHandle, const char *cfgFile, unsigned *status)
{
    am_config *c = am_find_config(cfgFile);
    am_record *r;
    if (c == NULL) {
        *status = AM_NO_CONFIG;
        return;
    }
    if (!c->loaded) {
        *status = AM_FILE_NOT_ACTIVE;
        return;
    }
    c->loaded = 0;
    for (r = c->records; r != NULL; r = r->next) {
        set_status(r, ST_UNMANAGED);
        am_str_set(&r->attr[A_PID], NULL);
        log_line(r, "UNMANAGED");
    }
    *status = AM_OK;
}

/*
 * Lock (lock 1) or unlock with the password; the lock is kept in the file at once, so that a
 * locked file opens locked.
 */
static void lock_config(const char *cfgFile, int lock, const char *password, unsigned *status)
{
    am_config *c = am_find_config(cfgFile), file = { 0 };
    if (password == NULL)
        password = "";
    if (c == NULL) {
        *status = AM_NO_CONFIG;
        return;
    }
    if (lock && c->password != NULL) {
        *status = AM_RESOURCES_LOCKED;
        return;
    }
    if (!lock && c->password != NULL && strcmp(c->password, password) != 0) {
        *status = AM_BAD_PASSWORD;
        return;
    }
    set_password(&c->password, lock ? password : NULL);
    file.path = c->path;
    if (read_config(&file) == AM_OK) {
        set_password(&file.password, c->password);
        write_config(&file, file.path);
    }
    while (file.records != NULL) {
        am_record *r = file.records;
        file.records = r->next;
        free_record(r);
    }
    free(file.password);
    *status = AM_OK;
}

void amClientLockConfiguration(void *clientHandle, const char *cfgFile, const char *password,
    unsigned *status)
{
    lock_config(cfgFile, 1, password, status);
}

void amClientUnlockConfiguration(void *clientHandle, const char *cfgFile, const char *password,
    unsigned *status)
{
    lock_config(cfgFile, 0, password, status);
}

/* ---------- vectors ---------- */

void amClientNewClientInstanceVector(void **newVector, unsigned *status)
{
    *newVector = am_array_new(AM_ATTRS);
    *status = AM_OK;
}

void amClientFreeClientInstanceVector(void *vector)
{
    am_array_free(vector);
}

void amClientNewClientFileVector(int vectorType, void **newVector, unsigned *status)
{
    am_array *a = am_array_new(AM_FILEDATAS);
    am_array_set(a, F_FILETYPE, "ENV");
    *newVector = a;
    *status = AM_OK;
}

void amClientFreeClientFileVector(void *vector, unsigned *status)
{
    am_array_free(vector);
    *status = AM_OK;
}

/* ---------- services ---------- */

static void snapshot(void *clientHandle, const char *cfgFile, int broker, unsigned *count,
    unsigned *status)
{
    am_conn *conn = clientHandle;
    am_config *c = am_find_config(cfgFile);
    am_record *r;
    int i;
    *count = 0;
    if (c == NULL) {
        *status = AM_NO_CONFIG;
        return;
    }
    for (i = 0; i < conn->count; i++)
        free(conn->uuids[i]);
    conn->count = conn->pos = 0;
    for (r = c->records; r != NULL; r = r->next)
        if (r->broker == broker) {
            conn->uuids = realloc(conn->uuids, (conn->count + 1) * sizeof(char *));
            conn->uuids[conn->count++] = strdup(r->attr[A_UUID]);
        }
    *count = conn->count;
    *status = conn->count > 0 ? AM_OK : AM_NO_MATCH_IN_CFG;
}

static void next_identifier(void *clientHandle, void **serviceVector, unsigned *status)
{
    am_conn *conn = clientHandle;
    *serviceVector = NULL;
    if (conn->pos >= conn->count) {
        *status = AM_NO_MATCH_IN_CFG;
        return;
    }
    *serviceVector = am_array_new(AM_ATTRS);
    am_array_set(*serviceVector, A_UUID, conn->uuids[conn->pos++]);
    *status = AM_OK;
}

static void get_data(const char *cfgFile, const char *uuid, int broker,
    void **serviceVector, void **fileVector, unsigned *status)
{
    am_record *r = am_find_record(am_find_config(cfgFile), uuid, broker);
    *serviceVector = *fileVector = NULL;
    if (r == NULL) {
        *status = broker ? AM_NO_BROKER : AM_NO_INSTANCE;
        return;
    }
    *serviceVector = record_vector(r->attr, AM_ATTRS);
    *fileVector = record_vector(r->file, AM_FILEDATAS);
    *status = AM_OK;
}

void amClientGetServiceIdentifierList(void *clientHandle, const char *cfgFile, unsigned searchKey,
    void *searchData, unsigned *instanceCount, unsigned *status)
{
    snapshot(clientHandle, cfgFile, 1, instanceCount, status);
}

void amClientGetNextServiceIdentifierFromList(void *clientHandle, void **serviceVector,
    unsigned *status)
{
    next_identifier(clientHandle, serviceVector, status);
}

void amClientGetServiceData(void *clientHandle, const char *cfgFile, const char *uuid,
    void **serviceVector, void **fileVector, unsigned *status)
{
    get_data(cfgFile, uuid, 1, serviceVector, fileVector, status);
}

void amClientGetServerIdentifierList(void *clientHandle, const char *cfgFile, unsigned searchKey,
    void *searchData, unsigned *instanceCount, unsigned *status)
{
    snapshot(clientHandle, cfgFile, 0, instanceCount, status);
}

void amClientGetNextServerIdentifierFromList(void *clientHandle, void **serviceVector,
    unsigned *status)
{
    next_identifier(clientHandle, serviceVector, status);
}

void amClientGetServerInstanceData(void *clientHandle, const char *cfgFile, const char *uuid,
    void **serviceVector, void **fileVector, unsigned *status)
{
    get_data(cfgFile, uuid, 0, serviceVector, fileVector, status);
}

/* "host,port" (or "host^port") as the "HOST:PORT" key of the broker it names. */
static int placed_under(const am_record *child, const am_record *broker)
{
    char key[1024];
    const char *group = child->attr[A_SVCGROUPNAME];
    size_t n;
    if (group == NULL || broker->attr[A_HOST] == NULL)
        return 0;
    snprintf(key, sizeof key, "%s,%s", broker->attr[A_HOST],
        broker->attr[A_PORT] != NULL ? broker->attr[A_PORT] : "");
    n = strcspn(group, ",^");
    return strlen(group) == strlen(key) && strncasecmp(group, key, n) == 0
        && group[n] != '\0' && strcasecmp(group + n + 1, key + n + 1) == 0;
}

/* Unlinks a record, then everything placed under it. */
static void remove_record(am_config *c, am_record *gone)
{
    am_record **p, *child;
    for (p = &c->records; *p != NULL; p = &(*p)->next)
        if (*p == gone) {
            *p = gone->next;
            break;
        }
    while (gone->broker) {
        for (child = c->records; child != NULL && !placed_under(child, gone); child = child->next)
            ;
        if (child == NULL)
            break;
        remove_record(c, child);
    }
    free_record(gone);
}

void amClientDeleteService(void *clientHandle, const char *cfgFile, const char *uuid,
    int forceDelete, unsigned *status)
{
    am_config *c = am_find_config(cfgFile);
    am_record *r = am_find_record(c, uuid, 1);
    if (r == NULL) {
        *status = c == NULL ? AM_NO_CONFIG : AM_NO_BROKER;
        return;
    }
    remove_record(c, r);
    *status = AM_OK;
}

void amClientSendSrvcInstCmd(void *clientHandle, const char *cfgFile, const char *svcUuid,
    const char *instCmd, unsigned *status)
{
    am_config *c = am_find_config(cfgFile);
    am_record *r = am_find_record(c, svcUuid, -1);
    if (r == NULL) {
        *status = c == NULL ? AM_NO_CONFIG : AM_NO_INSTANCE;
        return;
    }
    *status = AM_OK;
    if (strcmp(instCmd, "ICmd_Delete") == 0)
        remove_record(c, r);
    else if (strcmp(instCmd, "ICmd_Start") == 0)
        start_record(r);
    else if (strcmp(instCmd, "ICmd_Stop") == 0) {
        set_status(r, ST_STOP);
        am_str_set(&r->attr[A_PID], NULL);
        stamp(&r->attr[A_TIMELASTPINGED]);
        log_line(r, "STOPPED");
    } else if (strcmp(instCmd, "ICmd_Ping") == 0) {
        set_status(r, ST_PINGED);
        stamp(&r->attr[A_TIMELASTPINGED]);
        log_line(r, "PINGED");
    } else
        *status = AM_BAD_ARGUMENT;
}
