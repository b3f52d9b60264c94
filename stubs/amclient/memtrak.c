/*
 * libmemtrak stand-in: reports this process's own heap as glibc's mallinfo2 sees it. glibc
 * keeps no count of live pointers, so the count given is the number of heap chunks it lists
 * (free chunks and separately mapped blocks); the size is the bytes in use.
 */
#include <stdio.h>
#include <malloc.h>

static int tracking;

void memSetTrackStatus(int status)
{
    tracking = status;
}

int memGetTotals(int *heapPtrCount, int *heapSize)
{
    struct mallinfo2 mi = mallinfo2();
    *heapPtrCount = (int)(mi.ordblks + mi.hblks);
    *heapSize = (int)(mi.uordblks + mi.hblkhd);
    return tracking;
}

void memDumpStatus(const char *filename, int bAppend)
{
    int count, size;
    FILE *f = fopen(filename, bAppend ? "a" : "w");
    if (f == NULL)
        return;
    memGetTotals(&count, &size);
    fprintf(f, "tracking: %s\npointer count: %d\nheap size: %d\n", tracking ? "on" : "off", count, size);
    fclose(f);
}
