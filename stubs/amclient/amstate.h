/*
 * Stand-in for the service monitor's native client libraries (libamclient, libamclnutl,
 * librpc, libmemtrak), which can't be had. The monitor itself, a server that starts and stops
 * services on other machines, is not rebuilt: libamclient holds a plain in-process stand-in of
 * it. Configurations are files on this machine in a plain text format of this stand-in's own;
 * service commands only change the recorded state and write a line to the service's log.
 *
 * This header is what libamclient shares with libamclnutl; the state itself lives in
 * libamclient.
 */
#ifndef AMSTATE_H
#define AMSTATE_H

#include <stddef.h>

/* AMLibStatus codes (AMConsts.cs) */
#define AM_OK                   218107904u
#define AM_FREAD_FAILED         218107905u
#define AM_FWRITE_FAILED        218107906u
#define AM_FILE_NOEXIST         218107908u
#define AM_SYNTAX_ERROR         218107909u
#define AM_BAD_ARGUMENT         218107911u
#define AM_INVALID_PORT         218107920u
#define AM_HOST_NOT_FOUND       218107948u
#define AM_NO_LOG_AVAIL         218107952u
#define AM_NOT_CONFIG           218238980u
#define AM_FILE_EXISTS          218238981u
#define AM_BAD_PASSWORD         218238984u
#define AM_RESOURCES_LOCKED     218238985u
#define AM_NO_SESSION           218238986u
#define AM_NO_BROKER            218238988u
#define AM_NO_INSTANCE          218238990u
#define AM_NO_CONFIG            218238996u
#define AM_NO_MATCH_IN_CFG      218239000u
#define AM_FILE_NOT_ACTIVE      218239001u
#define AM_FILE_ALREADY_ACTIVE  218239002u
#define AM_CONFIG_ACTIVE        218239011u

/* vector sizes and slots (ServiceAttributes, EnvFileAttributes) */
#define AM_ATTRS        32
#define AM_FILEDATAS    43
#define A_HOST           0
#define A_STARTDIR       2
#define A_STARTTIME      4
#define A_TIMELASTPINGED 11
#define A_PORT          12
#define A_PID           13
#define A_UUID          14
#define A_STATUS        16
#define A_ERRFILENAME   28
#define A_ERRFILEDIR    29
#define A_SVCGROUPNAME  31
#define F_FILETYPE       0
#define F_LOG           14

/* ServiceState values */
#define ST_NEW        1
#define ST_STARTED    4
#define ST_UNMANAGED  64
#define ST_PINGED     512
#define ST_STOP       524288

/* One type serves every vector and list: a count and that many strings (NULL = empty). */
typedef struct {
    int size;
    char **items;
} am_array;

typedef struct am_record {
    int broker;                     /* 1: a broker, 0: a server instance */
    char *attr[AM_ATTRS];
    char *file[AM_FILEDATAS];
    struct am_record *next;
} am_record;

typedef struct am_config {
    char *path;
    int loaded;
    char *password;                 /* NULL: not locked */
    am_record *records;
    struct am_config *next;
} am_config;

am_array *am_array_new(int size);
void am_array_free(am_array *a);
void am_array_set(am_array *a, int index, const char *value);
const char *am_array_get(const am_array *a, int index);   /* "" for an empty slot */

void am_str_set(char **slot, const char *value);
am_config *am_find_config(const char *path);
am_record *am_find_record(am_config *c, const char *uuid, int broker);  /* broker -1: either */
void am_set_record(am_config *c, char *uuid, int broker,
    const am_array *attrs, const am_array *files, unsigned *status);
void am_service_path(const am_record *r, const char *dir, const char *name, char *out, size_t n);

#endif
