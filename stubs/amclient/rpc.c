/*
 * librpc stand-in: the TCP transport's environment, read from an environment file of
 * "KEY=VALUE" lines: DCE_BROKER (one or more "host,port" entries), DCE_LOG and DCE_DEBUGLEVEL.
 * No transport runs; the brokers it names are what libamclnutl's amUtilGetMonitorList lists.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_BROKERS 64

static char *brokers[MAX_BROKERS][2];
static int brokerCount;
static char logFile[1024], debugLevel[256];
static char lastError[256];

void dce_release(void)
{
    int i;
    for (i = 0; i < brokerCount; i++) {
        free(brokers[i][0]);
        free(brokers[i][1]);
    }
    brokerCount = 0;
    logFile[0] = debugLevel[0] = '\0';
}

static void add_brokers(char *value)
{
    char *entry, *save;
    for (entry = strtok_r(value, " \t;", &save); entry != NULL && brokerCount < MAX_BROKERS;
         entry = strtok_r(NULL, " \t;", &save)) {
        char *comma = strchr(entry, ',');
        if (comma == NULL)
            continue;
        *comma = '\0';
        brokers[brokerCount][0] = strdup(entry);
        brokers[brokerCount][1] = strdup(comma + 1);
        brokerCount++;
    }
}

/* 1 when the file was read and names a broker, else 0 with dce_error's text saying why. */
int dce_setenv(const char *file, const char *login, const char *password)
{
    char line[4096];
    FILE *f = file != NULL ? fopen(file, "r") : NULL;
    dce_release();
    if (f == NULL) {
        snprintf(lastError, sizeof lastError, "Cannot open the environment file %s.",
            file != NULL && *file ? file : "(none)");
        return 0;
    }
    while (fgets(line, sizeof line, f) != NULL) {
        char *eq = strchr(line, '=');
        line[strcspn(line, "\r\n")] = '\0';
        if (line[0] == '#' || eq == NULL)
            continue;
        *eq = '\0';
        if (strcmp(line, "DCE_BROKER") == 0)
            add_brokers(eq + 1);
        else if (strcmp(line, "DCE_LOG") == 0)
            snprintf(logFile, sizeof logFile, "%s", eq + 1);
        else if (strcmp(line, "DCE_DEBUGLEVEL") == 0)
            snprintf(debugLevel, sizeof debugLevel, "%s", eq + 1);
    }
    fclose(f);
    if (brokerCount == 0) {
        snprintf(lastError, sizeof lastError, "No DCE_BROKER in the environment file %s.", file);
        return 0;
    }
    lastError[0] = '\0';
    return 1;
}

int dce_error(char *msg)
{
    strcpy(msg, lastError);
    return (int)strlen(lastError);
}

/* For libamclnutl: the number of brokers, and the host (part 0) or port (part 1) of one. */
int rpc_broker_count(void)
{
    return brokerCount;
}

const char *rpc_broker(int index, int part)
{
    return index >= 0 && index < brokerCount ? brokers[index][part] : "";
}
